using UnityEngine;

public class soundSetting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	  // Both settings are written as "True" on every start, so earlier stored values are
	  // overwritten.
	  PlayerPrefs.SetString("music","True");
	   PlayerPrefs.SetString("sound","True");
	    var music= PlayerPrefs.GetString("music");
		
		print("Music>>>>>>>>>>>>>>>>>>> : " + music);
	    
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
