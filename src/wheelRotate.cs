using UnityEngine;

public class wheelRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	   // Clears the shared spin flag when the scene starts.
	   mainController.wheelRotate=false;
	}
	
	// Update is called once per frame
	void Update () {  
	    if(mainController.wheelRotate){
	   // Turns opposite to wheelRotate2, 100 degrees per second.
	   transform.Rotate(-Vector3.up * Time.deltaTime*100);}
	}
}
