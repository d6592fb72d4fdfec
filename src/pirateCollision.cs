/*
 * Drives one level's outcome for the pirate, using static flags on mainController shared with
 * other scripts. Start resets those flags, parks the failed, cleared and pause panels at x =
 * screenWidth and hides the collected-star icons. OnCollisionEnter decides the result: touching
 * Ground fails the level, and touching Treasure clears it, saves stars and unlocks the next level.
 * Update watches the flags every frame and starts the slide coroutines that move panels between x
 * = screenWidth and the left edge. nextPrevious handles the refresh, back and next buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pirateCollision : MonoBehaviour {
    public RaycastHit hit;
    
    public Texture2D pirateTreasureTexture;
    public Texture2D pirateGroundTexture;
    
    public GameObject slideMoveFailed;
    public GameObject slideMoveCleared;
    public GameObject pauseMenu;
    public GameObject next, previous, refresh;
    
    int Next = 0;
    int Previous = 0;
    
    public int screenWidth;
    
    public int airBlow;
    
    public Transform effect ;
    
    public GameObject starObject;
    
    public AudioClip plankSound,TreasureSound,levelClearsound,levelFailedsound;
    
    public object soundEnable;
    public int prevLevels;
    public int previousScore;
    public object levelScore;
    
    public string levels;
    public bool starCollect;
    public GameObject rollicgScriptObject;
    public bool paused;
                
    void Start(){
        // These statics outlive a scene load, so they must be reset here or a restarted level
        // would begin already failed, cleared or paused.
        mainController.isLevelClear = false;
        mainController.isLevelFailed = false;
        mainController.starCount=0;
        mainController.isPause = false;
        
          
        //all clear and failed menu objects moved to right , out of view
        screenWidth = 350;
        print("Screen Width : "+screenWidth);
        
        
        
        SetPositionX(slideMoveFailed, screenWidth);
        SetPositionX(slideMoveCleared, screenWidth);
        SetPositionX(pauseMenu, screenWidth);
        
        
        
        // Stars are found by the tags collectStar1 to collectStar3, and each one is hidden until
        // the level is cleared.
        for(var i=1;i<=3;i++){
        var starName = "collectStar"+i;
        starObject = GameObject.FindWithTag(starName);
        starObject.renderer.enabled = false;
        }
        
        // The sound setting is cached once here; playSound calls below compare this cached string
        // instead of re-reading PlayerPrefs.
        soundEnable = PlayerPrefs.GetString("sound");
        PlayerPrefs.SetInt("catcheinter",1);
        
        }

    
       
    /// <summary>
    /// Unity runs this collision callback as a coroutine, which lets the win branch wait between
    /// its two sounds.
    /// </summary>
    IEnumerator OnCollisionEnter(Collision collision){
        var sndPlay = PlayerPrefs.GetString("sound");
         
          
            
        // Once either outcome is set, later contacts are ignored, so a pirate that lands on the
        // ground after reaching the treasure cannot also fail.
        if(mainController.isLevelFailed||mainController.isLevelClear){yield break;}
       if(!mainController.isLevelClear && collision.gameObject.tag == "Ground"){
            transform.renderer.material.mainTexture = pirateGroundTexture;
            
            ho.soundPlay = false;
            playSound((string)soundEnable,levelFailedsound);
            
            // Retagging the ground stops the same object from matching "Ground" again.
            collision.gameObject.tag="Untagged";
            mainController.isLevelFailed = true;
            Debug.Log("playerDead");
            PlayerPrefs.SetInt("showinter",1);
            
            // levelScore is held as an object and cast to a string key before being written.
            PlayerPrefs.SetInt((string)levelScore,previousScore);
          

            
            }
       
       
       if(collision.gameObject.tag == "Treasure" && !mainController.isLevelFailed && !mainController.isLevelClear){
               Debug.Log("playerWin");
               PlayerPrefs.SetInt("showinter",1);
               
               // Level 1 has no previous level, so the score lookup runs only for level 2 and
               // above.
               if(mainController.levelNumber > 1){
               prevLevels = (mainController.levelNumber-1);
               levels = "scoreLevel"+prevLevels;
               previousScore = PlayerPrefs.GetInt(levels);
                    
               previousScore = (int)mainController.scoreArray[prevLevels];
               }
               transform.renderer.material.mainTexture = pirateTreasureTexture;
               
       
         mainController.isLevelClear = true;
           ho.soundPlay = false;
    
       
       playSound((string)soundEnable,TreasureSound);
           yield return new WaitForSeconds(0.0001f);
           playSound((string)soundEnable,levelClearsound);
          
         collision.gameObject.tag="Untagged"; 
         // Stars are stored zero-based: on level 3, starCollected[2] and the key "LevelStar2" take
         // the count.
         var lNumber = (mainController.levelNumber-1);
         
       //save star count
        mainController.starCollected[lNumber] = mainController.starCount; //unlock the current played levels stars in array
        PlayerPrefs.SetInt("LevelStar"+lNumber,mainController.starCount);
        print(mainController.starCollected);
       
        // The next level's flag uses the one-based number itself, so clearing level 3 sets
        // levelUnlocked[3] and writes "Level3" = "true".
        mainController.levelUnlocked[mainController.levelNumber] = true; //unlock the next Level i.e., Play Button
            PlayerPrefs.SetString("Level"+mainController.levelNumber,"true");
        
       var hitPosition = collision.gameObject.transform.position;
       Instantiate(effect, hitPosition, Quaternion.identity);
       // The treasure is removed after the effect is spawned at its position.
       Destroy(collision.gameObject);
               
       
       }
        
    // Plank hits check a freshly read sound setting and play directly, while box hits below go
    // through playSound with the cached setting.
    if(collision.gameObject.tag == "plank" && sndPlay=="True"){
            audio.PlayOneShot(plankSound);
    }
    if(collision.gameObject.tag == "box"){
            playSound((string)soundEnable,plankSound);
    }
    
    // A fan pickup is used once: it is destroyed and gives a single push along the pirate's right
    // axis, scaled by airBlow.
    if(collision.gameObject.tag == "Fan"){
            mainController.fanEnabled = true;
            Destroy(collision.gameObject);
            print("Fan Enabled");
            gameObject.rigidbody.AddForce(transform.right * airBlow); //pirate jump instantly
    }
    
}

/// <summary>
/// Each frame starts one coroutine from each pair. A coroutine only moves a panel when that panel
/// sits exactly at its start position, so repeated starts while the panel is still moving do
/// nothing.
/// </summary>
void Update () {
        if((mainController.isLevelFailed)) this.StartCoroutine(AnimateBoxSlideIn());
        if((!mainController.isLevelFailed)) this.StartCoroutine(AnimateBoxSlideOut());
        
        if((mainController.isLevelClear)) LevelClearSlideIn();
        if((!mainController.isLevelClear)) this.StartCoroutine(LevelClearSlideOut());
        
        if((mainController.isPausePressed==true)) this.StartCoroutine(LevelPauseSlideIn()); 
        if((mainController.isPausePressed==false)) this.StartCoroutine(LevelPauseSlideOut()); 
         
        
}



IEnumerator AnimateBoxSlideIn(){
    // Marking the level failed here also clears the cleared flag, so only the failed panel can
    // slide in.
    if(mainController.isLevelFailed)  mainController.isLevelClear=false;
    mainController.isLevelFailed=true;
    
    
    if((slideMoveFailed.transform.position.x == screenWidth)){
   
    // With screenWidth 350 and 45-unit steps the panel moves 350, 305, …, 35, -10 and stops after
    // eight frames at -10.
    while(slideMoveFailed.transform.position.x >=0){
    SetPositionX(slideMoveFailed, slideMoveFailed.transform.position.x - 45f);
    // Button clicks are checked only on frames while the panel is sliding.
    nextPrevious();
        yield return null;
    }
    mainController.showLevelFailedScore= true;
    }
    
    }
    
IEnumerator AnimateBoxSlideOut(){
    if(mainController.isLevelFailed)
    if((slideMoveFailed.transform.position.x == 0)){
    
     while(slideMoveFailed.transform.position.x <=screenWidth){
        SetPositionX(slideMoveFailed, slideMoveFailed.transform.position.x + 45f);
     
        yield return null;
    }
    mainController.showLevelFailedScore = false;
    
    }
    
    }




void LevelClearSlideIn(){


// Only the first starCount star icons are shown; with starCount 2, collectStar1 and collectStar2
// appear.
if((mainController.isLevelClear==true)){
    for(var i=1;i<=mainController.starCount;i++){
        var starName = "collectStar"+i;
        starObject = GameObject.FindWithTag(starName);
        starObject.renderer.enabled = true;
    }
}

    if((slideMoveCleared.transform.position.x == screenWidth)){
        // This loop has no yield, so the cleared panel jumps from 350 to -10 in 60-unit steps
        // within one frame.
        while(slideMoveCleared.transform.position.x >=0){
         SetPositionX(slideMoveCleared, slideMoveCleared.transform.position.x - 60f);
         nextPrevious();
    }
    mainController.showScore = true;
    mainController.starScoreShow = true;
    }
     
      
}


IEnumerator LevelClearSlideOut(){
   if(mainController.isLevelClear)
    if((slideMoveCleared.transform.position.x == 0)){
        
        mainController.showScore = false;
        
        while(slideMoveCleared.transform.position.x <= screenWidth){
        SetPositionX(slideMoveCleared, slideMoveCleared.transform.position.x + 60f);
        
            yield return null;
        }
    }
    }
    
    
IEnumerator LevelPauseSlideIn(){
    if((pauseMenu.transform.position.x == screenWidth)){
        while(pauseMenu.transform.position.x >=0){
        SetPositionX(pauseMenu, pauseMenu.transform.position.x - 45f);
        yield return null;
    }
  
    // Setting Time.timeScale to 0 freezes physics and scaled time once the pause panel is fully
    // in.
    Time.timeScale = 0;
    
    GameObject PauseGlowObject;
    PauseGlowObject = GameObject.Find("PauseGlow");
    PauseGlowObject.renderer.enabled = false;  
    
    GameObject Pause;
    Pause = GameObject.Find("Pause");
    Pause.renderer.enabled = true;
    
    }

}

IEnumerator LevelPauseSlideOut(){
    // A panel at -10 after sliding in passes this check. Starting from -10, the 45-unit steps give
    // 35, 80, …, 305 and then 350, which restores the position the slide-in test expects.
    if(pauseMenu.transform.position.x <=0)
    {
    // With timeScale at 0 this scaled wait can finish only once time runs again.
    yield return new WaitForSeconds(0.001f);
        while(pauseMenu.transform.position.x <= screenWidth-30){  
        SetPositionX(pauseMenu, pauseMenu.transform.position.x + 45f);
            yield return null;
        }
        Time.timeScale = 1;
        mainController.isPausePressed = false;
    }
    // The resume glow is swapped back to the plain resume graphic every time this runs, even when
    // the panel does not move.
    GameObject resumeGlowObject;
    resumeGlowObject = GameObject.Find("resumeGlow");
    resumeGlowObject.renderer.enabled = false;  
    
    resumeGlowObject = GameObject.Find("resume");
    resumeGlowObject.renderer.enabled = true;
    
}




public void nextPrevious(){
        // A left mouse press is ray-cast into the scene and the tag of the hit collider picks the
        // action.
        if(Input.GetMouseButtonDown(0)){ //refresh
        RaycastHit hit;
        var ray = Camera.main.ScreenPointToRay( Input.mousePosition );
        if(Physics.Raycast (ray, out hit)){
            if(hit.collider.tag == "refresh"){
                mainController.isLevelClear = false;
                mainController.isLevelFailed = false;
                // The flags are cleared before reloading so the same level restarts without an
                // outcome.
                Application.LoadLevel("Level"+mainController.levelNumber);
            }
        //previous
         if(hit.collider.tag == "back")
            if(mainController.levelNumber >1){
                // On level 1 the back button's collider is disabled and no scene loads.
                hit.collider.enabled = false;
                Application.LoadLevel("Level"+(mainController.levelNumber-1));
            }
            else
            hit.collider.enabled = false;
       //next
        if(hit.collider.tag == "nextLevel"){ 
            Application.LoadLevel("Level"+(mainController.levelNumber+1));
        }
        }
        
        }
        }
        
        
        /// <summary>
        /// The clip plays only when the given setting is exactly the string "True".
        /// </summary>
        public void playSound(string isSound, AudioClip pSound){
  if(isSound == "True")
   audio.PlayOneShot(pSound);
  
  }
        
        
/// <summary>
/// Only the x coordinate of the position is replaced; y and z are kept.
/// </summary>
void SetPositionX(GameObject target, float x){
    Vector3 position = target.transform.position;
    position.x = x;
    target.transform.position = position;
}
}
