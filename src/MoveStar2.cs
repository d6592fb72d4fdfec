/*
 * Works like the star one script but is gated by mainController.starTwo. A scoreRow trigger raises
 * the shared starScoreShow flag, spawns the effect and destroys the object, and Update then hides
 * and places the star once.
 */
using UnityEngine;

public class MoveStar2 : MonoBehaviour 

{
	public Vector3 endPoint;	
	public float duration = 1f;
	private Vector3 startPoint;
	private float startTime;
	public bool MoveTrue;
	public bool scoreAdd ;
	public GameObject rollicgScriptObject;
	public AudioClip starCollectSound ;
	public  Transform effect;
	public int starNumber ;
	void OnTriggerEnter(Collider collision)
	{
		
		// The sound preference is read and logged on every trigger contact, before the tag is
		// checked.
		string soundOn = PlayerPrefs.GetString("sound");
		print("........Sound..."+soundOn);	
		
			 if (collision.gameObject.tag == "scoreRow")
				 {
					scoreAdd = true ;
					print ("FireWorks");
					mainController.starScoreShow = true;
					Instantiate(effect, this.transform.position, this.transform.rotation);
					Destroy(this.gameObject);
				 }
	
	}
	
	
	// Use this for initialization
	void Start () {
		startPoint = transform.position;
		startTime = Time.time;
		}
	
	// Update is called once per frame
	void Update () 
{
		if(mainController.starScoreShow && mainController.starTwo)
		{	
			
			gameObject.renderer.enabled = false;	
			transform.position = Vector3.Lerp(startPoint, endPoint, (Time.time - startTime) / duration);
			// Clearing starTwo stops the hide-and-move block from running again until the flag is
			// set once more.
			mainController.starTwo = false;
		}
		
	}
}
