using UnityEngine;

[System.Serializable]
public class levelDouble : MonoBehaviour
{
	public static  bool levelDoubleStart = true;
	public  virtual   void  Start ()
	{
		levelDoubleStart = true;
	}
	
	// Update is called once per frame
	public  virtual   void  Update ()
	{
		// The flag is forced back to true every frame, so clearing it elsewhere lasts at most
		// until the next Update.
		levelDoubleStart = true;
	}
	// Main function
	 virtual  public void Main () {}
}
