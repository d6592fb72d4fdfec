/*
 * On hitting an object tagged "Fan22", destroys it, one object tagged "Fan", one tagged
 * "secondWayPoint" and the objects named "waypointFirst" and "waypointSecond", then starts flying
 * this rigidbody through waypoint. While active, Update aims velocity at the current waypoint at
 * speed3, advances once within 10 units, and stops steering after the last one.
 */
using UnityEngine;

public class wayPointArrow3 : MonoBehaviour {
 public Transform[]  waypoint;
public int  speed3;

  private int currentWaypoint = 0;
  private bool airBlow =false;
  public GameObject cObj1; 
  public GameObject cObj2;
//-----------------------------------------------------
void OnCollisionEnter (Collision other) {
        
  if (other.gameObject.tag == "Fan22" ){
	   airBlow = true;
	       Debug.Log("Goal Scored" );
           Destroy (other.gameObject);
		   cObj1 = GameObject.FindWithTag("Fan");

		Destroy(cObj1);
		
		cObj2 = GameObject.FindWithTag("secondWayPoint");

		Destroy(cObj2);
		     // These locals shadow the waypoint field, so the path Update follows is left intact.
		     var waypoint = GameObject.Find("waypointFirst");
		 
		     var waypoint1 = GameObject.Find("waypointSecond");
		
		Destroy(waypoint);
		Destroy(waypoint1);
	  }
	}	
   
   //---------------------------------------------------------
   
  void Update(){
  
	 if(airBlow) {
	 Vector3 target;
	 Vector3 vel = Vector3.zero;
	 
	   if(currentWaypoint < waypoint.Length)
     {
    
      	 target = waypoint[currentWaypoint].position;
	    var direction = target - transform.position;
			vel = rigidbody.velocity;
			if (direction.magnitude < 10)
			 	currentWaypoint++;
			else
		 		vel = direction.normalized * speed3;
			if ( currentWaypoint == waypoint.Length){
				airBlow = false;
				}
     }
    
	 
	 
	 rigidbody.velocity = vel;
	  }
	
   }
	
	void OnDrawGizmos () {
		Gizmos.DrawIcon (transform.position, "Waypoint.tif");
	}
}
