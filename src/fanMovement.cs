/*
 * When a collision with an object tagged fanBlow destroys that object, Update pushes this
 * rigidbody along x, to the left or right by leftMove. The speed drops every frame until it
 * reaches zero.
 */
using UnityEngine;

public class fanMovement : MonoBehaviour {
	public Transform[] waypoint;
	public int speed;
	private int currentWaypoint;
	private bool fanairBlow=false;
	public bool leftMove = false;
	public bool rightMove = false;
	public Vector3 moveDirection;
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="fanBlow")
		{
			fanairBlow=true;
			Debug.Log("Goal Scored");
			Destroy (other.gameObject);	
		}
	}
	void Update () {
		if(speed >=0)
		{
			if(fanairBlow==true)
			{
				Vector3 moveFan = new Vector3();
				if(speed >0)
				{
					if(leftMove == true)
					{
						moveDirection = new Vector3(-1,0,0);
						moveFan = rigidbody.velocity;
						moveFan =  moveDirection.normalized *speed;					
						// The int cast truncates, so with any deltaTime under one second a speed
						// of 5 becomes 4, dropping by one each frame.
						speed = (int)(speed - Time.deltaTime);
					}
					else
					{
						moveDirection = new Vector3(1,0,0);
						
						moveFan = rigidbody.velocity;
						moveFan =  moveDirection.normalized *speed;
						
						speed = (int)(speed - Time.deltaTime);
					}	
				}
				// Replacing the whole velocity zeroes y and z; once speed reaches 0 the velocity
				// is set to zero.
				rigidbody.velocity = moveFan ;
			}
			
			
		}
		
	}
}
