using UnityEngine;

public class levelanimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 
	// Index 1 is level 2; its animation plays only while that level is unlocked.
	if(object.Equals(mainController.levelUnlocked[1], true)){
	print("level2 Unlocked...........................");
	    animation.Play();
	}else
		animation.Stop();
	 }
	   
}
