/*
 * Loads the next numbered level when a touch begins on an object tagged nextLevel. Update casts a
 * ray from each new touch and, on a hit, hides the touched button's renderer and shows the object
 * named nextGlow. It then plays a sound through PlaySound and loads the next level. PlaySound
 * reads the sound setting from PlayerPrefs on every call.
 */
using UnityEngine;

[System.Serializable]
public class nextLevel : MonoBehaviour{
    public RaycastHit hit;
    public bool paused;
    public GameObject nextObject,nextGlowObject;
    public AudioClip NextSound;
    public object sndPlay;
      
    void Update () {
            foreach (Touch touch in Input.touches){
                    // Each touch is read on its own pass of the loop.
                    if(Input.touchCount > 0){        
                        if (touch.phase == TouchPhase.Began){
                            var ray = Camera.main.ScreenPointToRay (touch.position);
                            // The ray reaches at most 1000 units; a button farther from the camera
                            // is never hit.
                            if(Physics.Raycast(ray , out hit,1000)){
                            if(hit.collider.gameObject.tag=="nextLevel"){
                                hit.collider.renderer.enabled=false;
                                nextGlowObject=GameObject.Find("nextGlow");
                                nextGlowObject.renderer.enabled=true;
                                PlaySound();
                                 // The scene name is built from the shared level counter, so with
                                 // levelNumber 4 this loads "Level5".
                                 Application.LoadLevel("Level"+(mainController.levelNumber+1));
                                }  
                              
                            }
                        }
                    }
                }
        }
    

    
    
    void PlaySound(){
           
 sndPlay = PlayerPrefs.GetString("sound");
 // Playback happens only when the stored "sound" string is exactly "True" and the audio source is
 // idle.
 if(object.Equals(sndPlay, "True") && !audio.isPlaying){
            audio.clip = NextSound;
            audio.Play();
 }
 else if(object.Equals(sndPlay, "True") && audio.isPlaying){
            audio.clip = NextSound;
             audio.Pause();
 }
 
 
 }
}
