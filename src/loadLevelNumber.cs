/*
 * Placed in a level scene, it stops the BGSound object's audio on start, publishes the
 * inspector-set levelNum as mainController.levelNumber, and sets levelPlayed.
 */
using System;

[Serializable]
public class loadLevelNumber : UnityEngine.MonoBehaviour
{
	public int levelNum;

	[System.NonSerialized]
	public static bool levelPlayed;

	public UnityEngine.GameObject isMusicOn;

	public virtual void Start()
	{
		isMusicOn = UnityEngine.GameObject.Find("BGSound");
		isMusicOn.audio.Stop();
		UnityEngine.MonoBehaviour.print("BGSOUND ................................ " + isMusicOn);
		mainController.levelNumber = levelNum;
		levelPlayed = true;
		UnityEngine.MonoBehaviour.print("level Number ................" + mainController.levelNumber);
	}

	public virtual void Update()
	{
	}
}
