/*
 * Plays the story animation from the first Update, turns on skipping, and loads the splash scene
 * once the clip's length has passed.
 */
using UnityEngine;
using System.Collections;

public class autoload : MonoBehaviour 
{
	static public bool isPlay = false;
	void Awake()
	{
		animation.Stop("story");	
	}
	IEnumerator Start () 
	{
		isPlay=true;
		print("anuimation Length : "+animation.clip.length);
		yield return new WaitForSeconds(animation.clip.length);
		Application.LoadLevel("splash");
	}
	void Update () 
	{
		if(isPlay)
		{
			skip.isSkipEnable = true ;
			print("Play Animation");
			animation.Play("story");
			isPlay = false;
		}
	}
}
