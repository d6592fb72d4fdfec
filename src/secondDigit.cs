using UnityEngine;

public class secondDigit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  
	  var digitObject = GameObject.Find("secondDigit"); 
      // Mirrors the static rollingScore digit onto the object named "secondDigit" every frame.
      digitObject.GetComponent<TextMesh>().text = "" + rollingScore.secondDigit ;
      	
	}
}
