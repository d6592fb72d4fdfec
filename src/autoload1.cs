/*
 * Waits one second after the scene starts, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

public class autoload1 : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel("menu");		
	}
}
