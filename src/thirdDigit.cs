using UnityEngine;

public class thirdDigit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  var thirdFloor = GameObject.Find("thirdDigit"); 
      thirdFloor.GetComponent<TextMesh>().text = "" + rollingScore.thirdDigit ;
      	
	}
}
