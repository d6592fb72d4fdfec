using UnityEngine;

public class thirdDigit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  var digitObject = GameObject.Find("thirdDigit"); 
      digitObject.GetComponent<TextMesh>().text = "" + rollingScore.thirdDigit ;
      	
	}
}
