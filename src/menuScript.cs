/*
 * Runs the main menu, settings, level-select and in-level overlay buttons as one click handler
 * that maps the object under the mouse to a scene load, a link, a settings toggle or a popup.
 * Start looks up the button, popup and level-page objects by name and sets which ones are visible.
 * Each frame, Update casts a ray from the main camera on a left click and matches the hit
 * collider's tag or name against every button in turn. Sound effects are gated by the "sound"
 * PlayerPrefs string, and the coroutines swap glow and base sprites back after a delay or slide
 * the two level pages. Static fields on mainController, levelDouble and musicManager carry the
 * pause, page and music state between scenes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuScript : MonoBehaviour {
	
	/// <summary>
	/// Click sounds used by playSound: unLockSound when its lockLevel argument is true, lockSound
	/// when it is false. Several handlers also play unLockSound directly, without checking the
	/// sound setting.
	/// </summary>
	public AudioClip lockSound;
	public AudioClip unLockSound;
	/// <summary>
	/// The two level pages. Start and both slide coroutines replace these with the result of
	/// GameObject.Find, so values set in the Inspector are overwritten.
	/// </summary>
	public GameObject lStage;
	public GameObject lStage2;
	public GameObject lStage3;
	
	public int screenWidth = 250;
	
	/// <summary>
	/// Holds the string read from the "sound" PlayerPrefs key and is cast back to string at each
	/// use. Only the exact value "True" counts as sound on.
	/// </summary>
	public object sndPlay;
	/// <summary>
	/// Static, so every instance of this script shares it. Start sets it to the scene object named
	/// "BGSound".
	/// </summary>
	[System.NonSerialized]
	static public GameObject  isMusicOn;
	/// <summary>
	/// Each button is a pair: a base sprite and a "Glow" sprite. A press hides the base and shows
	/// the glow, and most handlers look both objects up by name at click time.
	/// </summary>
	public GameObject settingObject;
	public GameObject settingGlowObject;
	
	public GameObject playObject;
	public GameObject playGlowObject;
	
	public GameObject moreObject;
	public GameObject moreGlowObject;
	
	public GameObject instObject;
	public GameObject instGlowObject;
	
	
	public GameObject backObject;
	public GameObject backGlowObject;
	
	public GameObject back2Object;
	public GameObject back2GlowObject;
	
	public GameObject back3Object;
	public GameObject back3GlowObject;
	
	public GameObject back4Object;
	public GameObject back4GlowObject;
	
	public GameObject arrowObject;
	public GameObject arrowGlowObject;
	
	public GameObject levelsObject;
	public GameObject levelsGlowObject;
	
	public GameObject levelObject;
	public GameObject levelGlowObject;
	
	public GameObject resumeObject;
	public GameObject resumeGlowObject;
	
	public GameObject levelnextObject;
	public GameObject levelnextGlowObject;
	
	public GameObject levelpreviousObject;
	public GameObject levelpreviousGlowObject;
	
	public GameObject level2nextObject;
	public GameObject level2nextGlowObject;
	
	public GameObject level2previousObject;
	public GameObject level2previousGlowObject;
	
	public GameObject levelfailObject;
	public GameObject levelfailGlowObject;
	
	public GameObject ClearObject;
	public GameObject ClearGlowObject;
	
	public GameObject SkipObject;
	public GameObject SkipGlowObject;
	
	
	public GameObject fullObject;
	public GameObject fullGlowObject;
	
	public GameObject clearfacebookObject;
	public GameObject clearfacebookGlowObject;
	
	public GameObject pausefacebookObject;
	public GameObject pausefacebookGlowObject;
	
	public GameObject failfacebookObject;
	public GameObject failfacebookGlowObject;
	
	public GameObject clearmailObject;
	public GameObject clearmailGlowObject;
	
	public GameObject pausemailObject;
	public GameObject pausemailGlowObject;
	
	public GameObject failmailObject;
	public GameObject failmailGlowObject;
	
	public GameObject pirateSiteObject;
	public GameObject pirateSiteGlowObject;
	
	public GameObject clearWebObject;
	public GameObject clearWebGlowObject;
	
	public GameObject failWebObject;
	public GameObject failWebGlowObject;
	
	public GameObject pauseWebObject;
	public GameObject pauseWebGlowObject;
	
	/// <summary>
	/// Locked-level popup, its close button and that button's glow. Start hides all three, and
	/// popupLockedOn and popupLockedOff show and hide them.
	/// </summary>
	public GameObject levelLockedPopUp;
	public GameObject levelLockedClose;
	public GameObject levelLockedCloseGlow;
	
	/// <summary>
	/// True while the locked popup is up. While it is set, a Level1 click returns at once, and only
	/// a closePopUp click clears it.
	/// </summary>
	public bool popupFlag = false;
	public bool NextFlag =false;
	/// <summary>
	/// Assigned to the clicked level tile's material just before that level's scene is loaded.
	/// </summary>
	public Texture2D texture;
	/// <summary>
	/// Sets the initial visibility of the page arrows, the resume and settings buttons and the
	/// popup, and moves the first level page back to x = 0. Every GameObject.Find name used here
	/// must exist in the scene, or the renderer access that follows throws.
	/// </summary>
	public virtual void Start () {
		
		levelpreviousObject = GameObject.Find("levelprevious");
		levelpreviousObject.renderer.enabled=true;
		levelpreviousGlowObject = GameObject.Find("levelpreviousGlow");
		levelpreviousGlowObject.renderer.enabled=false;
		
		levelnextObject = GameObject.Find("levelnext");
		levelnextObject.renderer.enabled=true;
		levelnextGlowObject = GameObject.Find("levelnextGlow");
		levelnextGlowObject.renderer.enabled=false;
		
		level2previousObject = GameObject.Find("level2previous");
		level2previousObject.renderer.enabled=true;
		level2previousGlowObject = GameObject.Find("level2previousGlow");
		level2previousGlowObject.renderer.enabled=false;
		
		level2nextObject = GameObject.Find("level2next");
		level2nextObject.renderer.enabled=true;
		level2nextGlowObject = GameObject.Find("level2nextGlow");
		level2nextGlowObject.renderer.enabled=false;
		
		// Resets page one to x = 0 so the level select always opens on the first page, whatever
		// position it was saved with.
		lStage = GameObject.Find("levelStage1");
		float newXPos = 0;
		lStage.transform.position = new Vector3(newXPos,lStage.transform.position.y,lStage.transform.position.z);
		
		// The popup starts hidden. popupFlag keeps its serialized value, which defaults to false.
		levelLockedPopUp = GameObject.Find("levelLockPopUp");
		levelLockedClose = GameObject.Find("closePopUp");
		levelLockedCloseGlow = GameObject.Find("closePopUpGlow");
		levelLockedPopUp.renderer.enabled=false;
		levelLockedClose.renderer.enabled=false;
		levelLockedCloseGlow.renderer.enabled=false;
		
		sndPlay = PlayerPrefs.GetString("sound");
		isMusicOn = GameObject.Find("BGSound");
		settingGlowObject = GameObject.Find("settingGlow");
		settingGlowObject.renderer.enabled=false;
		settingObject = GameObject.Find("setting");
		settingObject.renderer.enabled=true;
		
		resumeGlowObject = GameObject.Find("resumeGlow");
		resumeGlowObject.renderer.enabled=false;
		resumeObject = GameObject.Find("resume");
		resumeObject.renderer.enabled=true;
	}
	
	
	/// <summary>
	/// Handles one left click per frame. The blocks are separate ifs, not else-ifs, so a collider
	/// whose tag or name matches several blocks runs each of them in order. The Level1 guard is the
	/// only early return.
	/// </summary>
	public virtual void Update () {
		// Re-read every frame, so a change made by the Sound toggle takes effect on the next
		// click.
		sndPlay = PlayerPrefs.GetString("sound");
		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit ();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only the nearest collider along the ray is tested. A click that misses every
			// collider does nothing.
			if (Physics.Raycast(ray , out hit))	{
				if(hit.collider.tag=="inst") {
					hit.collider.renderer.enabled =false;
					instGlowObject = GameObject.Find("instGlow");
					instGlowObject.renderer.enabled=true;
					// Passing false picks lockSound, and that sound plays only when the stored
					// setting is "True".
					playSound((string)sndPlay,false);
					Application.LoadLevel("instruction");
				}
				
				if(hit.collider.tag=="moregames") {
					hit.collider.renderer.enabled =false;
					moreGlowObject = GameObject.Find("moreGlow");
					moreGlowObject.renderer.enabled=true;
					// Plays through the attached AudioSource directly, so this sound ignores the
					// sound setting.
					audio.PlayOneShot(unLockSound);
					Application.LoadLevel("new level");
				}
				
				if(hit.collider.tag=="setting") {
					hit.collider.renderer.enabled =false;
					settingGlowObject = GameObject.Find("settingGlow");
					settingGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Application.LoadLevel("setting");
				}
				
				// The scene load is requested first, and the glow swap and sound still run in this
				// frame after the call returns.
				if(hit.collider.tag=="play") {
					Application.LoadLevel("stages");
					hit.collider.renderer.enabled =false;
					playGlowObject = GameObject.Find("playGlow");
					playGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
				}
				
				  if(hit.collider.tag=="levels") {
					hit.collider.renderer.enabled =false;
					levelsGlowObject = GameObject.Find("levelsGlow");
					levelsGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					// Static flag read elsewhere: false for the single "level" route and true for
					// the "leveldouble" route.
					levelDouble.levelDoubleStart=false;
					Application.LoadLevel("level");
				}
				// A "levels1" hit also matches the two later "levels1" blocks, so one click runs
				// three blocks that each request "leveldouble". This block enables the renderer of
				// the first object tagged "levels1" instead of hiding the clicked one.
				if(hit.collider.tag=="levels1") {
					GameObject levels1Object = GameObject.FindWithTag("levels1");
					levels1Object.renderer.enabled=true;
					arrowGlowObject = GameObject.Find("arrowGlow");
					arrowGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					levelDouble.levelDoubleStart=true;
					Application.LoadLevel("leveldouble");
				}
				
				if(hit.collider.tag=="all") {
					hit.collider.renderer.enabled =false;
					levelGlowObject = GameObject.Find("levelGlow");
					levelGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Application.LoadLevel("stages");
				}
				
				// Same tag as the earlier "levels" block, so a "levels" click runs both blocks and
				// calls playSound twice, but only the earlier block sets
				// levelDouble.levelDoubleStart to false.
				if(hit.collider.tag=="levels") {
					hit.collider.renderer.enabled =false;
					levelsGlowObject = GameObject.Find("levelsGlow");
					levelsGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Application.LoadLevel("level");
				}
				
				// Matched by object name, not tag. After 0.2 seconds doWait hides the glow and
				// shows the base again, while the link opens at once.
				if (hit.collider.name == "full") {
					hit.collider.renderer.enabled =false;
					fullGlowObject = GameObject.Find("fullGlow");
					fullGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					fullObject = GameObject.Find("full");
					StartCoroutine(doWait(fullGlowObject, fullObject, 0.2f));
					Application.OpenURL("https://store.example/apps/details?id=com.example.fullgame");
				}
				
				
				// The glow is enabled and then disabled again in the same frame, and the base is
				// shown at once. doWait then only repeats that state after 0.5 seconds.
				if (hit.collider.name == "pausefacebook") {
					hit.collider.renderer.enabled =false;
					pausefacebookGlowObject = GameObject.Find("pausefacebookGlow");
					pausefacebookGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					pausefacebookGlowObject.renderer.enabled =false;
					pausefacebookObject = GameObject.Find("pausefacebook");
					pausefacebookObject.renderer.enabled =true;
					StartCoroutine(doWait(pausefacebookGlowObject, pausefacebookObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if(hit.collider.tag=="levels1") {
					hit.collider.renderer.enabled =false;
					ClearGlowObject = GameObject.Find("ClearGlow");
					ClearGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Application.LoadLevel("leveldouble");
				}
				if(hit.collider.tag=="levels1") {
					hit.collider.renderer.enabled =false;
					levelfailGlowObject = GameObject.Find("levelfailGlow");
					levelfailGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Application.LoadLevel("leveldouble");
				}
				
				if (hit.collider.name == "clearfacebook") {
					hit.collider.renderer.enabled =false;
					clearfacebookGlowObject = GameObject.Find("clearfacebookGlow");
					clearfacebookGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					clearfacebookObject = GameObject.Find("clearfacebook");
					StartCoroutine(doWait(clearfacebookGlowObject, clearfacebookObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if (hit.collider.name == "failfacebook") {
					hit.collider.renderer.enabled =false;
					failfacebookGlowObject = GameObject.Find("failfacebookGlow");
					failfacebookGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					failfacebookObject = GameObject.Find("failfacebook");
					StartCoroutine(doWait(failfacebookGlowObject, failfacebookObject, 0.5f));
					Application.OpenURL("http://social.example/game-fans");
				}
				
				if (hit.collider.name == "pirateSite") {
					hit.collider.renderer.enabled =false;
					pirateSiteGlowObject = GameObject.Find("pirateSiteGlow");
					pirateSiteGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					pirateSiteObject = GameObject.Find("pirateSite");
					StartCoroutine(doWait(pirateSiteGlowObject, pirateSiteObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if (hit.collider.name == "clearWeb") {
					hit.collider.renderer.enabled =false;
					clearWebGlowObject = GameObject.Find("clearWebGlow");
					clearWebGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					clearWebObject = GameObject.Find("clearWeb");
					StartCoroutine(doWait(clearWebGlowObject, clearWebObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if (hit.collider.name == "failWeb") {
					hit.collider.renderer.enabled =false;
					failWebGlowObject = GameObject.Find("failWebGlow");
					failWebGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					failWebObject = GameObject.Find("failWeb");
					StartCoroutine(doWait(failWebGlowObject, failWebObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if (hit.collider.name == "pauseWeb") {
					hit.collider.renderer.enabled =false;
					pauseWebGlowObject = GameObject.Find("pauseWebGlow");
					pauseWebGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					pauseWebObject = GameObject.Find("pauseWeb");
					pauseWebObject.renderer.enabled =true;
					StartCoroutine(doWait(pauseWebGlowObject, pauseWebObject, 0.5f));
					Application.OpenURL("https://social.example/pages/game-page");
				}
				
				if (hit.collider.name == "pausemail") {
					hit.collider.renderer.enabled =false;
					pausemailGlowObject = GameObject.Find("pausemailGlow");
					pausemailGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					pausemailGlowObject.renderer.enabled =false;
					pausemailObject = GameObject.Find("pausemail");
					pausemailObject.renderer.enabled =true;
					StartCoroutine(doWait(pausemailGlowObject, pausemailObject, 0.5f));
					// The player's current mainController.totalScore is joined into the prefilled
					// mail body as text.
					Application.OpenURL("mailto:?subject=My%20Score&body=%20I%20just%20got%20a%20treasure%20trove%20of%20"+mainController.totalScore+"%20in%20Pirate%20Physics! %0D %0D Go%20ahead%20and%20try%20your%20luck%20as%20well! %0D %0D sent%20from%20utility%20");
				}
				
				if (hit.collider.name == "clearmail") {
					hit.collider.renderer.enabled =false;
					clearmailGlowObject = GameObject.Find("clearmailGlow");
					clearmailGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					clearmailObject = GameObject.Find("clearmail");
					StartCoroutine(doWait(clearmailGlowObject, clearmailObject, 0.5f));
					Application.OpenURL("mailto:?subject=My%20Score&body=%20I%20just%20got%20a%20treasure%20trove%20of%20"+mainController.totalScore+"%20in%20Pirate%20Physics!%0D %0DGo%20ahead%20and%20try%20your%20luck%20as%20well!%20");
				}
				
				if (hit.collider.name == "failmail") {
					hit.collider.renderer.enabled =false;
					failmailGlowObject = GameObject.Find("failmailGlow");
					failmailGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					failmailObject = GameObject.Find("failmail");
					StartCoroutine(doWait(failmailGlowObject, failmailObject, 0.5f));
					Application.OpenURL("mailto:?subject=My%20Score&body=%20I%20just%20got%20a%20treasure%20trove%20of%20"+mainController.totalScore+"%20in%20Pirate%20Physics!%0D %0D Go%20ahead%20and%20try%20your%20luck%20as%20well!%0D %0D sent%20from%20utility%20");
				}
				
				// Clears the shared pause flag before leaving, so the next scene does not start in
				// the paused state.
				if (hit.collider.name == "levelClear") {
					hit.collider.renderer.enabled =false;
					levelsGlowObject = GameObject.Find("levelsClearGlow");
					levelsGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					mainController.isPausePressed = false;
					Application.LoadLevel("level");
				} 
				
				if (hit.collider.name == "levelpause") {
					hit.collider.renderer.enabled =false;
					levelsGlowObject = GameObject.Find("levelpauseGlow");
					levelsGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					mainController.isPausePressed = false;
					Application.LoadLevel("level");
				} 
				
				// Stays in the current scene. Setting Time.timeScale to 1 restarts scaled time,
				// and clearing isPausePressed lets resumeGlowOff restore the button later.
				if(hit.collider.tag=="resume") {
					hit.collider.renderer.enabled =false;
					resumeGlowObject = GameObject.Find("resumeGlow");
					resumeGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					Time.timeScale=1;
					mainController.isPausePressed = false;
				}
				
				// BackSound may start or pause the click clip, and playSound then adds lockSound
				// when sound is on.
				if(hit.collider.tag=="back") {
					BackSound();
					hit.collider.renderer.enabled =false;
					backGlowObject = GameObject.Find("backGlow");
					backGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					mainController.isPausePressed = false;
					Application.LoadLevel("menu");
				}
				
				// Unlike the "back" block, this one gives no playSound call, so BackSound is the
				// only audio.
				if(hit.collider.tag=="back2") {
					BackSound();
					hit.collider.renderer.enabled =false;
					back2GlowObject = GameObject.Find("back2Glow");
					back2GlowObject.renderer.enabled =true;
					mainController.isPausePressed = false;
					Application.LoadLevel("menu");
				}
				
				if(hit.collider.tag=="back3") {
					BackSound();
					hit.collider.renderer.enabled =false;
					back3GlowObject = GameObject.Find("back3Glow");
					back3GlowObject.renderer.enabled =true;
					mainController.isPausePressed = false;
					Application.LoadLevel("stages");
				}
				
				if(hit.collider.tag=="back4") {
					BackSound();
					hit.collider.renderer.enabled =false;
					back4GlowObject = GameObject.Find("back4Glow");
					back4GlowObject.renderer.enabled =true;
					mainController.isPausePressed = false;
					Application.LoadLevel("stages");
				}
				
				if (hit.collider.name == "menu") {
					hit.collider.renderer.enabled =false;
					back2GlowObject = GameObject.Find("menuGlow");
					back2GlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					mainController.isPausePressed = false;
					Application.LoadLevel("menu");
				}
				
				// The clicked base sprite is not hidden here; only the glow is turned on before
				// "splash" loads.
				if(hit.collider.tag=="skip") {
					SkipGlowObject = GameObject.Find("SkipGlow");
					SkipGlowObject.renderer.enabled =true;
					playSound((string)sndPlay,false);
					mainController.isPausePressed = false;
					Application.LoadLevel("splash");
				}
				
				// Sets the page direction flags before the slide coroutine starts. The coroutine
				// checks isNextStage again after its delay.
				if(hit.collider.tag =="nextLevels"){
					hit.collider.renderer.enabled =false;
					levelnextGlowObject = GameObject.Find("levelnextGlow");
					levelnextGlowObject.renderer.enabled=true;
					BackSound();
					mainController.isNextStage =true;
					mainController.isPreviousStage = false;
					
					StartCoroutine(LevelBoxSlideIn());
				}
				if(hit.collider.tag =="previousLevels"){
					hit.collider.renderer.enabled =false;
					levelpreviousGlowObject = GameObject.Find("levelpreviousGlow");
					levelpreviousGlowObject.renderer.enabled=true;
					BackSound();
					mainController.isNextStage =false;
					mainController.isPreviousStage = true;
					StartCoroutine(LevelBoxSlideOut());
				}
				
				// The only level tile that enforces the lock. A locked level opens the popup
				// instead of loading, and any further Level1 click is ignored until the popup is
				// closed.
				if(hit.collider.tag =="Level1"){
					if(popupFlag){
						return;
					}
					// Convert.ToBoolean turns the stored unlock entry into the sound choice:
					// unLockSound if unlocked, lockSound if locked.
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[0]));
					if(System.Convert.ToBoolean(mainController.levelUnlocked[0]) == true)
					{
						hit.collider.renderer.material.mainTexture = texture;
						Application.LoadLevel("Level1");
					}
					else
					{
						popupFlag = true;
						popupLockedOn();
					}
					// popupFlag is always false when this block is entered, so this call has an
					// effect only on the locked path, where it shows the same objects again.
					popupLockedOn();
				}
				// Levels 2 through 13 load their scene whatever the unlock entry holds. The entry
				// at index n-1 only picks the click sound for LevelN.
				if(hit.collider.tag =="Level2"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[1]));
					hit.collider.renderer.material.mainTexture = texture;
					// Plays a second sound on top of playSound, and this one ignores the sound
					// setting.
					audio.PlayOneShot(unLockSound);
					Application.LoadLevel("Level2");
				}
				if(hit.collider.tag =="Level3"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[2]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level3");
				}
				if(hit.collider.tag =="Level4"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[3]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level4");
				}
				if(hit.collider.tag =="Level5"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[4]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level5");
				}
				if(hit.collider.tag =="Level6"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[5]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level6");
				}
				if(hit.collider.tag =="Level7"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[6]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level7");
				}
				if(hit.collider.tag =="Level8"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[7]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level8");
				}
				if(hit.collider.tag =="Level9"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[8]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level9");
				}
				if(hit.collider.tag =="Level10"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[9]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level10");
				}
				if(hit.collider.tag =="Level11"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[10]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level11");
				}
				if(hit.collider.tag =="Level12"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[11]));
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level12");
				}
				if(hit.collider.tag =="Level13"){
					playSound((string)sndPlay,System.Convert.ToBoolean(mainController.levelUnlocked[12]));
					print("Level number :"+mainController.levelNumber);
					hit.collider.renderer.material.mainTexture = texture;
					Application.LoadLevel("Level13");
				}
				// Does nothing unless the popup is up. It clears the flag, shows the close glow,
				// and popupLockedOff hides everything after one second.
				if (hit.collider.name == "closePopUp")
				{
					if(popupFlag)
					{
						popupFlag = false;
						levelLockedCloseGlow.renderer.enabled = true;
						StartCoroutine(popupLockedOff());
					}
				}
				
				// Scratch references for the toggles below. Each is reused for the "Yes" and "No"
				// sprites in turn.
				GameObject soundOBJON = null;
				GameObject musicOBJON = null;
				GameObject musicOBJOFF = null;
				
				// Flips the stored setting. "True" becomes "False"; any other value, including the
				// empty string GetString returns for a missing key, becomes "True". For example,
				// on first run the key is unset, so one click stores "True" and shows SoundYes.
				if (hit.collider.tag == "Sound") {
					audio.PlayOneShot(unLockSound);
					
					
					var sound = PlayerPrefs.GetString("sound");
					if (sound == "True") {
						soundOBJON = GameObject.Find ("SoundYes");
						soundOBJON.renderer.enabled=false;
						soundOBJON = GameObject.Find("SoundNo");
						soundOBJON.renderer.enabled =true;
						PlayerPrefs.SetString("sound","False");
					} else if (sound != "True") {
						soundOBJON = GameObject.Find ("SoundNo");
						soundOBJON.renderer.enabled=false;
						soundOBJON = GameObject.Find("SoundYes");
						soundOBJON.renderer.enabled =true;
						PlayerPrefs.SetString("sound","True");
					}
				}
				
				// Same flip as the Sound toggle for the "music" key, and it also swaps the shadow
				// sprites. In both directions BGMusicPlay is set to true.
				if (hit.collider.tag == "Music") {
					
					audio.PlayOneShot(unLockSound);
					var music = PlayerPrefs.GetString("music");
					
					if (music == "True") {
						
						musicOBJON = GameObject.Find ("MusicYes");
						musicOBJON.renderer.enabled=false;
						musicOBJOFF = GameObject.Find ("MusicYesShadow");
						musicOBJOFF.renderer.enabled=false;
						
						musicOBJON = GameObject.Find("MusicNo");
						
						musicOBJON.renderer.enabled =true;
						musicOBJOFF = GameObject.Find ("MusicNoShadow");
						musicOBJOFF.renderer.enabled=true;
						
						PlayerPrefs.SetString("music","False");
						
						// Only the music-off path clears musicManager.go.
						musicManager.go = null;
						mainController.BGMusicPlay =true;
						
					} else if (music != "True") {
						musicOBJON = GameObject.Find ("MusicNo");
						musicOBJON.renderer.enabled=false;
						
						musicOBJON = GameObject.Find("MusicYes");
						musicOBJON.renderer.enabled =true;
						
						musicOBJOFF = GameObject.Find ("MusicYesShadow");
						musicOBJOFF.renderer.enabled=true;
						
						
						musicOBJOFF = GameObject.Find ("MusicNoShadow");
						musicOBJOFF.renderer.enabled=false;
						
						PlayerPrefs.SetString("music","True");
						mainController.BGMusicPlay =true;
						
					}
					
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// Plays one click sound only when isSound is exactly "True". lockLevel picks unLockSound when
	/// true and lockSound when false. Any other string, including null, plays nothing.
	/// </summary>
	public virtual void playSound(string isSound, bool lockLevel)
	{
		if(isSound == "True")
		{
			if(lockLevel)
				audio.PlayOneShot(unLockSound);
			else
				audio.PlayOneShot(lockSound);
		}
		
	}
	
	/// <summary>
	/// Shows page two. It waits 0.1 seconds so the arrow glow is visible, then moves the pages only
	/// if isNextStage is still set, because a "previousLevels" click in between clears that flag.
	/// </summary>
	public virtual IEnumerator LevelBoxSlideIn()
	{
		lStage  = GameObject.Find("levelStage1");
		lStage2 = GameObject.Find ("levelStage2");
		print("true");
		yield return new WaitForSeconds(0.1f);
		if(mainController.isNextStage)
		{
			mainController.isPreviousStage = false;
			
			// Moves page one out to x = -400 and places page two at x = -0.5, the same x that
			// LevelBoxSlideOut gives page one when it is shown.
			int newXPos = -400;
			lStage.transform.position = new Vector3(newXPos,lStage.transform.position.y,lStage.transform.position.z);
			
			float newXPos2 = -0.5f;
			lStage2.transform.position = new Vector3(newXPos2,lStage2.transform.position.y,lStage2.transform.position.z);
		}
		// Runs whether or not the pages moved, so both arrows always end up in their base state.
		levelnextGlowObject.renderer.enabled=false;
		levelnextObject.renderer.enabled=true;
		levelpreviousObject.renderer.enabled=true;
		levelpreviousGlowObject.renderer.enabled=false;
	}
	
	/// <summary>
	/// The reverse of LevelBoxSlideIn. After the same 0.1 second delay, and only if isPreviousStage
	/// is still set, it brings page one back to x = -0.5 and moves page two out to x = 366.
	/// </summary>
	public virtual IEnumerator LevelBoxSlideOut()
	{
		lStage  = GameObject.Find("levelStage1");
		lStage2 = GameObject.Find ("levelStage2");
		yield return new WaitForSeconds(0.1f);
		if(mainController.isPreviousStage)
		{
			mainController.isNextStage =false;
			
			float newXPos = -0.5f;
			lStage.transform.position = new Vector3(newXPos,lStage.transform.position.y,lStage.transform.position.z);
			int newXPos2 = 366;
			lStage2.transform.position = new Vector3(newXPos2,lStage2.transform.position.y,lStage2.transform.position.z);
			levelpreviousGlowObject.renderer.enabled=false;
		}
		levelnextGlowObject.renderer.enabled=false;
		levelnextObject.renderer.enabled=true;
		levelpreviousObject.renderer.enabled=true;
		levelpreviousGlowObject.renderer.enabled=false;
	}
	/// <summary>
	/// Restores the resume button to its base sprite, but only once mainController.isPausePressed
	/// is false. A caller must clear that flag first, as the "resume" click does.
	/// </summary>
	public virtual void resumeGlowOff()
	{
		if(!mainController.isPausePressed)
		{
			resumeGlowObject = GameObject.Find("resumeGlow");
			resumeGlowObject.renderer.enabled=false;
			resumeGlowObject = GameObject.Find("resume");
			resumeGlowObject.renderer.enabled=true;
		}
	}
	/// <summary>
	/// Swaps a button back after nWait seconds by hiding obj and showing prevObj. WaitForSeconds
	/// counts scaled time, so while Time.timeScale is 0 the swap waits until time runs again.
	/// </summary>
	public virtual IEnumerator doWait (GameObject obj, GameObject prevObj, float nWait)
	{
		yield return new WaitForSeconds (nWait);
		
		print(".............................................................................");
		// Only obj is checked. If obj has been destroyed, for example by a scene load, both
		// changes are skipped.
		if (obj != null) {
			obj.renderer.enabled = false;
			print(".............................................................................");
			prevObj.renderer.enabled = true;
		}
	}
	
	/// <summary>
	/// Shows the popup and its close button only when popupFlag is set. The close glow stays hidden
	/// until the close button is clicked.
	/// </summary>
	public virtual void popupLockedOn()
	{
		print("......................................."+popupFlag);
		if(popupFlag)
		{
			levelLockedPopUp.renderer.enabled = true;
			levelLockedClose.renderer.enabled = true;
		}
	}
	
	/// <summary>
	/// Clears the flag at once, so Level1 clicks work again before the popup disappears one scaled
	/// second later.
	/// </summary>
	public virtual IEnumerator popupLockedOff()
	{
		popupFlag = false;
		yield return new WaitForSeconds(1);
		levelLockedPopUp.renderer.enabled = false;
		levelLockedClose.renderer.enabled = false;
		levelLockedCloseGlow.renderer.enabled = false;
	}
	/// <summary>
	/// Uses the AudioSource's own clip rather than PlayOneShot. With sound on, it plays unLockSound
	/// when the source is idle and pauses the source when something is playing. With sound off, it
	/// does nothing.
	/// </summary>
	public virtual void BackSound(){
		sndPlay = PlayerPrefs.GetString("sound");
		if((string)sndPlay == "True" && !audio.isPlaying)
		{
			audio.clip = unLockSound;
			audio.Play();
		}
		else if((string)sndPlay == "True" && audio.isPlaying)
		{
			audio.clip = unLockSound;
			audio.Pause();
		}
	}
}
