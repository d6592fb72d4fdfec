using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Restart button for a level. A click on a "refresh" or "refreshClearFailed" collider swaps the
/// icon for its glow, may play the click sound, and reloads the current level.
/// </summary>
[Serializable]
public class refresh : MonoBehaviour
{

	//Replay Object
	public GameObject replayObject; //game object that will be attached to the replay icon
	public GameObject replayGlowObject; //the glow of the replay object for when it is clicked/hovered over
	public GameObject refreshObject; //same but with refresh button
	public GameObject refreshGlowObject;   //^

	public GameObject isMusicOn;
	public object sndPlay;
	public AudioClip RefreshSound;



	public void Update()
	{
		if (mainController.isPausePressed)
		{ //when paused do nothing (can't reset the game while paused because the timer is still running)
			return;
		}
		if (mainController.isLevelClear || mainController.isLevelFailed) //when the game is cleared or failed hide the refresh icon
		{
			this.renderer.enabled = false;
		}
		
		// The replay glow is hidden again every frame, so it only shows between the click and the
		// scene reload.
		replayGlowObject = GameObject.Find("replayGlow");
		replayGlowObject.renderer.enabled = false;

		if (Input.GetMouseButtonDown(0))//if mouse button is pressed shoot a ray into that position
		{
			var hit = default(RaycastHit);
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				// After a clear or fail, a hit on the in-game "refresh" icon shows it again and
				// returns without reloading; only the end-screen button restarts the level.
				if (mainController.isLevelClear || mainController.isLevelFailed) //this is state when the game has finished and the refresh or credit icon appears
				{
					this.renderer.enabled = false; //hide the refresh icon when the game has finished
					
					if (hit.collider.tag == "refresh")
					{
						this.renderer.enabled = true;
						return;
					}
				}

				//if player clicks the replay icon
				if (hit.collider.tag == "refresh" || hit.collider.tag == "refreshClearFailed")
				{
					//turn off the icon and turn on the glow effect
					if (hit.collider.tag == "refresh")
					{
	 					hit.collider.renderer.enabled = false; //the replay icon
						replayGlowObject = GameObject.Find("replayGlow"); //the replay glow
						replayGlowObject.renderer.enabled = true;
						PlaySound();
					}
					if (hit.collider.tag == "refreshClearFailed")
					{
						hit.collider.renderer.enabled = false;
						refreshGlowObject = GameObject.Find("refreshGlow");
						refreshGlowObject.renderer.enabled = true;
						PlaySound();
					}
					
					if (hit.collider.name == "levelrefresh")
					{
						hit.collider.renderer.enabled = false;
						refreshGlowObject = GameObject.Find("levelrefreshGlow");
						refreshGlowObject.renderer.enabled = true;
					}

					
					  
					ho.soundPlay = true;
					// The scene name is "Level" plus the level number, so level 3 loads "Level3".
					Application.LoadLevel("Level" + mainController.levelNumber); //restart game

				}//end of IF hit collider tag = "refresh"
			}
		}
	}//end of UPDATE
	
	
	
	// Sound FX for the levelfailed refresh icon
	public void PlaySound() {

		sndPlay		  = PlayerPrefs.GetString("sound");
		// Sound plays only when the "sound" pref is exactly "True"; a second call while the clip
		// is playing pauses it instead.
		if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, "True") && !this.audio.isPlaying)
		{
			this.audio.clip	= RefreshSound;
			this.audio.Play();
			this.audio.loop  = true;
		}
		else if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, "True") && this.audio.isPlaying){
			this.audio.clip	= RefreshSound;
			this.audio.Pause();	
		}
	}
}
