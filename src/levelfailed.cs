/*
 * Loads the Level_cleared_1 scene when this object collides with one tagged Ground.
 */
using UnityEngine;

[System.Serializable]
public class levelfailed : MonoBehaviour
{
	public string levelToLoad;
	public  virtual   void  OnCollisionEnter ( Collision other  )
	{
		if (other.gameObject.tag == "Ground")
		Application.LoadLevel("Level_cleared_1");
	}
	// Main function
	 virtual  public void Main () {}
}
