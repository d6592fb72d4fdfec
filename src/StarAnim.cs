/*
 * Each collision moves this object toward target; once deltaTime times Speed reaches 1, Lerp lands
 * it exactly there.
 */
using UnityEngine;

public class StarAnim : MonoBehaviour {

	 public GameObject target;
     public int Speed = 100;
	 
	void OnCollisionEnter(Collision collision) {
	
	    transform.position = Vector3.Lerp (transform.position, target.transform.position, Time.deltaTime * Speed);
	}
	
}
