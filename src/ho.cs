/*
 * Each frame this plays or pauses the looping level music based on the "music" preference and the
 * shared soundPlay flag. Then, unless mainController reports a pause, clear or failure, it
 * raycasts from every touch that just began. A hit on a box or plank spawns effect there, adds 500
 * to mainController's tap score and total, and destroys the object. A bomb-tagged hit spawns
 * effect and sets the matching bomb flag instead. explode spawns two effects at the explodePos
 * object and removes both after one second.
 */
using UnityEngine;

[System.Serializable]
public class ho : MonoBehaviour
{
	public float speed = 4;
	public RaycastHit hit;
	public Transform effect;
	public Transform effects;
	public GameObject preFab;
	public GameObject ball;
	public GameObject particleEffects;
	public int power;
	public static  object isMusicOn;
	public AudioClip plankSound;
	public string mscPlay;
	public AudioClip levelSound;
	public GameObject rollicgScriptObject;

	/// <summary>
	/// Static, so other code can set it false to pause the music on the next frame; Start sets it
	/// back to true.
	/// </summary>
	public static  bool soundPlay = true;
	// Use this for initialization
	public  virtual   void  Start ()
	{
		soundPlay = true;
		mainController.tapScore = 0;
	}
	
	// Update is called once per frame
	public  virtual   void  Update ()
	{
		mscPlay = PlayerPrefs.GetString("music");
		
		if(mscPlay == "True"&&soundPlay){
			// Checking isPlaying keeps the clip from restarting every frame.
			if(!audio.isPlaying){
				 
				 mainController.isLevelMusic = true;
				 audio.clip = levelSound;
			
				 audio.Play();
				 audio.loop = true;
			}
		}else if(mscPlay == "True"&&!soundPlay) {
			if(audio.isPlaying){
				 
				 mainController.isLevelMusic = true;
				 audio.clip = levelSound;
				 audio.Pause();
			}
		}
		
		// The music handling above still runs while paused; these returns only stop touch input.
		if(mainController.isPausePressed)return;
		if(mainController.isLevelClear||mainController.isLevelFailed)return;
		var soundPlays = PlayerPrefs.GetString("sound");
		
		foreach (Touch touch in Input.touches)
		{
			if (Input.touchCount > 0)
			{
	 			// Each touch in its Began phase starts a raycast from its own position.
	 			if (touch.phase == TouchPhase.Began)
				{	
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					
					// Only colliders within 1000 units of the camera count.
					if (Physics.Raycast(ray, out hit, 1000))
					{
						if ( hit.collider.gameObject.tag == "box" || hit.collider.gameObject.tag == "plank" || hit.collider.gameObject.tag == "BombExplode1"|| hit.collider.gameObject.tag == "BombExplode2" || hit.collider.gameObject.tag == "BombExplode3")
						{
						
							var position = hit.collider.gameObject.transform.position;
							Instantiate(effect, position, Quaternion.identity);
							if(soundPlays == "True")audio.PlayOneShot(plankSound);
							if(hit.collider.gameObject.tag == "BombExplode1")mainController.bomb1 = true;
							else if(hit.collider.gameObject.tag == "BombExplode2")mainController.bomb2 = true;
							else if(hit.collider.gameObject.tag == "BombExplode3")mainController.bomb3 = true;
							else{
								mainController.isScoreUpdate = true;
									mainController.plankTap = true;
								mainController.tapScore+=500;
								mainController.tempTotal+=500;
							if(soundPlays == "True")audio.PlayOneShot(plankSound);
							Destroy(hit.collider.gameObject);
							}
							
							
						}
					}
				}
				
			}
		}
	
	}
	
	public  virtual   void  explode ()
	{
		// An object tagged explodePos must exist, else tempPos is null here.
		var tempPos =  GameObject.FindWithTag("explodePos");
		
		var tempEffects =  Instantiate (effects, tempPos.transform.position, Quaternion.FromToRotation(Vector3.up,-transform.forward));
		var effects2 =  Instantiate (preFab, tempPos.transform.position, transform.rotation);
		
		Destroy(((Transform)tempEffects).gameObject,1.0f);
		Destroy(effects2,1.0f);
		
	}
	// Main function
	 virtual  public void Main () {}
}
