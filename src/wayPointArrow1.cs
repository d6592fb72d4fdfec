/*
 * Steers this rigidbody along one of two waypoint paths after it hits a fan: a "Fan" collision
 * starts the waypoint path, a "Fan2" collision starts waypoint2, and each hit destroys the fan.
 * Every frame an active path sets velocity straight toward its current waypoint at speed and
 * advances once within 1 unit. The path switches off after its last waypoint.
 */
using UnityEngine;

public class wayPointArrow1 : MonoBehaviour {
 public Transform[]  waypoint;
 public Transform[]   waypoint2;
public int  speed;

  private int currentWaypoint = 0;
  private int currentWaypoint2 = 0;
  
  private  bool airBlow =false;
  private  bool airBlow2 =false;
  	
   void OnCollisionEnter (Collision other) {
        
        if (other.gameObject.tag == "Fan" ){
	
	      airBlow = true;

	       Debug.Log("Goal Scored" );
           Destroy (other.gameObject);
        	}
        	
        
        else if (other.gameObject.tag == "Fan2" ){
	      airBlow2= true;
	     
	       Debug.Log("Fan Two Enabled" );
           Destroy (other.gameObject);
        	}
   }
   
  void Update(){
  
	 Vector3 target;
	 if(airBlow) {
	
	 // Near a waypoint the velocity is left as the physics had it, so the body coasts through the
	 // frame in which the index advances.
	 Vector3 vel = rigidbody.velocity;
	 
	     if(currentWaypoint < waypoint.Length)
     {
    
      	   target = waypoint[currentWaypoint].position;
	       var direction = target - transform.position;
			
			if (direction.magnitude < 1)
			 	currentWaypoint++;
			else
		 		vel = direction.normalized * speed;
			if ( currentWaypoint == waypoint.Length){
				
				airBlow = false;
				}
     }
    
	 
	 rigidbody.velocity = vel;
	 }
	 
	 // If both paths are active, this second path's velocity is written last and wins.
	 if(airBlow2){
	 Vector3 vel1 = Vector3.zero;
	 
	   if(currentWaypoint2 < waypoint2.Length)
     {
    
      	 target = waypoint2[currentWaypoint2].position;
	    var direction1 = target - transform.position;
			vel1 = rigidbody.velocity;
			if (direction1.magnitude < 1)
			 	currentWaypoint2++;
			else
		 		vel1 = direction1.normalized * speed;
			if ( currentWaypoint2 == waypoint2.Length)
			{
				airBlow2 = false;
				}
     }
	 
	 
	 rigidbody.velocity = vel1; 
	  }	
	
	}
	
	void OnDrawGizmos () {
		Gizmos.DrawIcon (transform.position, "Waypoint.tif");
	}
}
