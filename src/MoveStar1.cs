/*
 * Hides star one and moves it once when the shared mainController flags starScoreShow and starOne
 * are both set. Touching a trigger tagged scoreRow sets starScoreShow, spawns the effect and
 * destroys this star.
 */
using UnityEngine;

public class MoveStar1 : MonoBehaviour {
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
		startPoint = transform.position;
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(mainController.starScoreShow && mainController.starOne)
		{
			gameObject.renderer.enabled = false;
			// Clearing starOne right after this line makes the Lerp run once. Lerp clamps the
			// fraction, so 0.5 s after Start with duration 1 the star is placed halfway to
			// endPoint.
			transform.position = Vector3.Lerp(startPoint, endPoint, (Time.time - startTime) / duration);
			mainController.starOne = false;
		}
	}
}
