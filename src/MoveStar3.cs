/*
 * Works like the other star scripts but is gated by mainController.starThree. Each star's trigger
 * sets the shared starScoreShow, so a scoreRow hit on any star releases this one too while
 * starThree is still set.
 */
using UnityEngine;

public class MoveStar3 : MonoBehaviour {
	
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
		// The Lerp origin and time base are fixed here, so elapsed time counts from when this
		// component started, not from the trigger.
		startPoint = transform.position;
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mainController.starScoreShow && mainController.starThree)
		{	
			gameObject.renderer.enabled = false;	
			transform.position = Vector3.Lerp(startPoint, endPoint, (Time.time - startTime) / duration);
			mainController.starThree = false;
		}
		
	}
}
