using UnityEngine;

[System.Serializable]
public class level2Script : MonoBehaviour
{
	public static  int currentLevelNumber = 2;
	// Use this for initialization
	public  virtual   void  Start ()
	{
		// Level 2 reports its number to mainController on start, like level 1.
		mainController.currentLevel = currentLevelNumber;
	}
	
	// Update is called once per frame
	public  virtual   void  Update ()
	{
	}
	// Main function
	 virtual  public void Main () {}
}
