/// <summary>
/// A mouse click on a collider tagged "Paused" freezes the game: it hides that object, shows
/// PauseGlow, plays PauseSound, sets the shared mainController pause flags and sets Time.timeScale
/// to 0. Until the level is cleared or failed, each frame resets timeScale to 1 unless a pause is
/// pressed; after that, this object's renderer is hidden.
/// </summary>
[System.Serializable]
public class pause : UnityEngine.MonoBehaviour
{
	public bool paused;
	public UnityEngine.GameObject PauseObject;
	public UnityEngine.GameObject PauseGlowObject;
	public UnityEngine.AudioClip PauseSound;
	public object sndPlay;
	
	public pause()
	{
	}
	
	public virtual void Start()
	{
		// The static flag outlives a scene load, so it is cleared here to keep a new scene from
		// starting paused.
		mainController.isPausePressed = false;
		UnityEngine.Time.timeScale = 1;
	}
	
	public virtual void Update()
	{
        if (mainController.isLevelClear || mainController.isLevelFailed)
		{
        renderer.enabled = false;
		}
		else
		{
			if (!mainController.isPausePressed)
				UnityEngine.Time.timeScale = 1;
			if (UnityEngine.Input.GetMouseButtonDown(0))
			{
				UnityEngine.RaycastHit raycastHit;
				raycastHit = new UnityEngine.RaycastHit();
				UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
				if (UnityEngine.Physics.Raycast(ray, out raycastHit))
				{
					UnityEngine.MonoBehaviour.print("pause Main Controller : " + mainController.isPausePressed);
					// Requiring isPausePressed to be false stops a second click from pausing again
					// while already paused.
					if (raycastHit.collider.tag == "Paused" && !mainController.isPausePressed)
					{
						raycastHit.collider.renderer.enabled = false;
						PauseGlowObject = UnityEngine.GameObject.Find("PauseGlow");
						PauseGlowObject.renderer.enabled = (true);
						PlaySound();
						UnityEngine.MonoBehaviour.print("pause Main Controller : " + mainController.isPausePressed);
						paused = true;
						mainController.isPause = true;
						mainController.isPausePressed = true;
						UnityEngine.Time.timeScale = 0;
						UnityEngine.MonoBehaviour.print("Game Paused");
					}
				}
			}
		}
		
	}
	
	public virtual System.Collections.IEnumerator doWait()
	{
		yield return new UnityEngine.WaitForSeconds(1);
	}
	
	public virtual void PlaySound()
	{
        this.sndPlay = UnityEngine.PlayerPrefs.GetString("sound");
		// Sound is handled only when the "sound" preference is exactly "True"; if the source is
		// already playing, it is paused rather than restarted.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, "True") && !audio.isPlaying)
		{
			audio.clip = PauseSound;
			audio.Play();
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, "True") && audio.isPlaying)
		{
			audio.clip = PauseSound;
			audio.Pause();
		}
	}
	
	public virtual void Main()
	{
	}
	
}
