using UnityEngine;

public class sixthDigit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  var digitObject = GameObject.Find("sixthDigit"); 
      // Copies rollingScore.sixthDigit into the "sixthDigit" text mesh every frame.
      digitObject.GetComponent<TextMesh>().text = "" + rollingScore.sixthDigit ;
      	
	}
}
