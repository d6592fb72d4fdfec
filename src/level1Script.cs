using UnityEngine;

[System.Serializable]
public class level1Script : MonoBehaviour
{
	public static  int currentLevelNumber = 1;
	public  virtual   void  Start ()
	{
		// Publishes this level's number to mainController when the scene starts.
		mainController.currentLevel = currentLevelNumber;
	}
	// Update is called once per frame
	public  virtual   void  Update ()
	{
	}
	// Main function
	 virtual  public void Main () {}
}
