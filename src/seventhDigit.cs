using UnityEngine;

public class seventhDigit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	    var digitObject = GameObject.Find("seventhDigit"); 
      // Copies rollingScore.seventhDigit into the "seventhDigit" text mesh each frame.
      digitObject.GetComponent<TextMesh>().text = "" + rollingScore.seventhDigit ;
      
	}
}
