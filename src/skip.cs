/*
 * Shows this object only while the static isSkipEnable flag is set. When a touch begins on a
 * collider tagged "skip", it hides that collider's renderer, plays SkipSound and loads the
 * "splash" scene.
 */
using UnityEngine;
 
 
public class skip : MonoBehaviour {
public  RaycastHit hit = new RaycastHit();
   public static
   bool isSkipEnable;
   public static
   bool soundEnabled;
   public
   GameObject SkipObject;
   public 
	GameObject SkipGlowObject;
   public
	AudioClip   SkipSound;

void Update () {

   if(!isSkipEnable){
   renderer.enabled= false;
   return;
   }
   soundEnabled=true;
   
       renderer.enabled= true;
     
   foreach (Touch touch in Input.touches)
   {
      // Each touch present that frame is tested once.
      if (Input.touchCount > 0)
      {
          if (touch.phase == TouchPhase.Began){

              Ray ray = Camera.main.ScreenPointToRay (touch.position);
              // The ray starts at the main camera, passes through the touch point and reaches 1000
              // units.
              if (Physics.Raycast (ray, out hit, 1000)) {
                 if (hit.collider.tag == "skip") {
					   hit.collider.renderer.enabled= false;
					   SkipGlowObject=GameObject.Find("SkipGlow");
	                   audio.PlayOneShot(SkipSound);
					   Application.LoadLevel("splash");
}}}}}}

}
