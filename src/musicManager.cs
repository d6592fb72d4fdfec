/// <summary>
/// When skip.soundEnabled is true, Awake finds the scene object named BGSound, keeps it in the
/// static go, and plays NewMusic on its audio source. Update reads the "music" preference every
/// frame and prints it.
/// </summary>
[System.Serializable]
public class musicManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip NewMusic;
	[System.NonSerialized]
	public static UnityEngine.GameObject go;
	
	public musicManager()
	{
	}
	
	public virtual void Awake()
	{
		if (skip.soundEnabled)
		{
			go = UnityEngine.GameObject.Find("BGSound");
			go.audio.clip = NewMusic;
			go.audio.playOnAwake = true;
			go.audio.Play();
		}
		
	}
	
	public virtual void Update()
	{
        string music = UnityEngine.PlayerPrefs.GetString("music");
        UnityEngine.MonoBehaviour.print("LKJKLJKLJKLJ :" + music);
        if (music == "False")
        {
        }
    }
	
	public virtual void Main()
	{
	}
	
}
