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
		// Static flags outlive scene loads, so each level starts unpaused at normal speed.
		mainController.isPausePressed = false;
		UnityEngine.Time.timeScale = (float)1;
	}
	
	public virtual void Update()
	{
        // Once the level ends the button is hidden and taps are ignored.
        if (mainController.isLevelClear || mainController.isLevelFailed)
		{
        ((UnityEngine.Component)this).renderer.enabled = false;
		}
		else
		{
			// While not paused, time scale is forced back to 1 every frame, overriding any other
			// change.
			if (!mainController.isPausePressed)
				UnityEngine.Time.timeScale = (float)1;
			if (UnityEngine.Input.GetMouseButtonDown((int)0))
			{
				UnityEngine.RaycastHit raycastHit;
				raycastHit = new UnityEngine.RaycastHit();
				UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
				if (UnityEngine.Physics.Raycast(ray, out raycastHit))
				{
					UnityEngine.MonoBehaviour.print((object)Boo.Lang.Runtime.RuntimeServices.op_Addition("pause Main Controller : ", (object)mainController.isPausePressed));
					if (((UnityEngine.Component)raycastHit.collider).tag == "Paused" && !mainController.isPausePressed)
					{
						((UnityEngine.Component)raycastHit.collider).renderer.enabled = false;
						PauseGlowObject = UnityEngine.GameObject.Find("PauseGlow");
						PauseGlowObject.renderer.enabled = (true);
						PlaySound();
						UnityEngine.MonoBehaviour.print((object)Boo.Lang.Runtime.RuntimeServices.op_Addition("pause Main Controller : ", (object)mainController.isPausePressed));
						paused = true;
						mainController.isPause = true;
						// Setting this stops the reset above from undoing the freeze.
						mainController.isPausePressed = true;
						UnityEngine.Time.timeScale = (float)0;
						UnityEngine.MonoBehaviour.print((object)"Game Paused");
					}
				}
			}
		}
		
	}
	
	public virtual System.Collections.IEnumerator doWait()
	{
		yield return new UnityEngine.WaitForSeconds((float)1);
	}
	
	public virtual void PlaySound()
	{
        bool flag = true;
        this.sndPlay = UnityEngine.PlayerPrefs.GetString("sound");
		// Plays only when the stored "sound" string is "True"; a missing key stays silent. If a
		// clip is already playing, it is paused instead.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, (object)"True") && !((UnityEngine.Component)this).audio.isPlaying)
		{
			((UnityEngine.Component)this).audio.clip = PauseSound;
			((UnityEngine.Component)this).audio.Play();
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, (object)"True") && ((UnityEngine.Component)this).audio.isPlaying == flag)
		{
			((UnityEngine.Component)this).audio.clip = PauseSound;
			((UnityEngine.Component)this).audio.Pause();
		}
	}
	
	public virtual void Main()
	{
	}
	
}
