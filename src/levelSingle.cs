using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
[System.Serializable]
public class levelSingle : MonoBehaviour
{
	// Use this for initialization
	public  virtual   void  Start ()
	{
	}
	
	// Update is called once per frame
	public  virtual   void  Update ()
	{
	}
	// Main function
	 virtual  public void Main () {}
}
