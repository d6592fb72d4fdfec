/*
 * Loads the splash scene whenever any collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class triggerNextLevel : MonoBehaviour{
    public string levelToLoad;
               
    void OnTriggerEnter(Collider hit){
        Application.LoadLevel("splash");
    }
}
