/*
 * Lets touches drag whatever the mouse-position ray hits: a began touch picks that collider's
 * transform, and moved touches place it under the touch.
 */
using UnityEngine;

[System.Serializable]
public class hobe : MonoBehaviour
{
	public Transform beingMoved;
	
	// Update is called once per frame
	public  virtual   void  Update ()
	{
		var rayHit = new RaycastHit();
		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		foreach (Touch touch in Input.touches)
		{
			if(Physics.Raycast(ray,out rayHit))
			{
				if (touch.phase == TouchPhase.Began)
				{
					beingMoved = rayHit.collider.transform;
					
					
				}
				if (touch.phase == TouchPhase.Moved && beingMoved != null)
				{
					 // The z of 9 is the camera distance at which the touch point is unprojected.
					 beingMoved.position = Camera.main.ScreenToWorldPoint(new Vector3 (touch.position.x, touch.position.y, 9f));
											if(rayHit.collider.gameObject.tag == "plank")Debug.Log("TOUCHED");
				}
			}
		}
	}
	// Main function
	 virtual  public void Main () {}
}
