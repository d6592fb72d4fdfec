/*
 * Drops and spins four failure pirates once the level is failed. Start finds the objects named
 * piratefail_1 to piratefail_4 and turns off their gravity so they hang in place. Update waits for
 * mainController.isLevelFailed, then turns on gravity and spins each pirate about the vertical
 * axis. Any collision destroys the object carrying this script.
 */
using UnityEngine;

[System.Serializable]
public class pirateRotate : MonoBehaviour{
    public GameObject pirate1, pirate2, pirate3, pirate4;
    public void Start(){
        
    pirate1 = GameObject.Find("piratefail_1");
    pirate2 = GameObject.Find("piratefail_2");
    pirate3 = GameObject.Find("piratefail_3");
    pirate4 = GameObject.Find("piratefail_4");
    
    pirate1.rigidbody.useGravity = false;
    pirate2.rigidbody.useGravity = false;
    pirate3.rigidbody.useGravity = false;
    pirate4.rigidbody.useGravity = false;
    
    }
    void Update(){
    if(!mainController.isLevelFailed) return;
    
    pirate1.rigidbody.useGravity = true;
    pirate2.rigidbody.useGravity = true;
    pirate3.rigidbody.useGravity = true;
    pirate4.rigidbody.useGravity = true;
    // Rates are in degrees per second, since they are scaled by frame time: 30, 40, 40 and 50. The
    // second pirate spins the opposite way.
    pirate1.transform.Rotate(-Vector3.up * Time.deltaTime*30);
    pirate2.transform.Rotate(Vector3.up * Time.deltaTime*40);
    pirate3.transform.Rotate(-Vector3.up * Time.deltaTime*40);
    pirate4.transform.Rotate(-Vector3.up * Time.deltaTime*50);
    
    }
    
    public void OnCollisionEnter(Collision collision){
     Destroy(gameObject);
    }
    }
