using UnityEngine;

public class wheelRotate2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Resets the shared flag so wheels start still on scene load.
	mainController.wheelRotate=false;
	}
	
	// Update is called once per frame
	void Update () {
	    if(mainController.wheelRotate){
	   // Spins 100 degrees per second about the up axis while the flag is set.
	   transform.Rotate(Vector3.up * Time.deltaTime*100);}
				
	}
}
