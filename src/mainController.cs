/*
 * Holds the game's shared state in static fields that other scripts read and write, and loads
 * saved progress from PlayerPrefs. Awake reads the music and sound settings and may start the
 * BGSound loop. Start fills levelUnlocked, scoreArray and starCollected for 60 levels and sets the
 * on/off icons. Update polls the music setting each frame to pause or resume BGSound.
 */
using System;

[Serializable]
public class mainController : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int levelNumber;

	[System.NonSerialized]
	public static bool isLevelClear;

	[System.NonSerialized]
	public static bool isLevelFailed;

	[System.NonSerialized]
	public static bool isPausePressed;

	[System.NonSerialized]
	public static bool isScoreUpdate;

	[System.NonSerialized]
	public static int starCount;

	[System.NonSerialized]
	public static bool isPause;

	[System.NonSerialized]
	public static bool bomb1;

	[System.NonSerialized]
	public static bool bomb2;

	[System.NonSerialized]
	public static bool bomb3;

	[System.NonSerialized]
	public static bool fanEnabled;

	[System.NonSerialized]
	public static int currentLevel;

	[System.NonSerialized]
	public static bool isNextStage;

	[System.NonSerialized]
	public static bool isPreviousStage;

	[System.NonSerialized]
	public static int tapScore;

	[System.NonSerialized]
	public static bool pointCollected;

	[System.NonSerialized]
	public static int totalScore;

	[System.NonSerialized]
	public static bool showScore;

	[System.NonSerialized]
	public static bool showLevelFailedScore;

	/// <summary>
	/// Indexed by level number 0 to 59 and holding booleans after Start; levelLockUnlock treats a
	/// false entry as locked.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array levelUnlocked = new UnityScript.Lang.Array();

	public string lu;

	/// <summary>
	/// Star count per level 0 to 59, loaded from LevelStar keys; levelLockUnlock shows this many
	/// star markers.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array starCollected = new UnityScript.Lang.Array();

	[System.NonSerialized]
	public static UnityScript.Lang.Array scoreArray = new UnityScript.Lang.Array();

	public object levelNow;

	[System.NonSerialized]
	public static int tempTotal;

	public object ast;

	[System.NonSerialized]
	public static bool starOne;

	[System.NonSerialized]
	public static bool starTwo;

	[System.NonSerialized]
	public static bool starThree;

	[System.NonSerialized]
	public static UnityEngine.GameObject SoundOff;

	public UnityEngine.GameObject SoundOn;

	public UnityEngine.GameObject MusicOn;

	[System.NonSerialized]
	public static UnityEngine.GameObject MusicOff;

	public UnityEngine.AudioClip BGMusicClip;

	public float BGMusicVolume = 0.6f;

	private UnityEngine.AudioSource BGMusic;

	[System.NonSerialized]
	public static bool BGMusicPlay;

	[System.NonSerialized]
	public static object mscPlay;

	public object sndPlay;

	public UnityEngine.GameObject isMusicOn;

	[System.NonSerialized]
	public static bool plankTap;

	[System.NonSerialized]
	public static int plankScore;

	[System.NonSerialized]
	public static bool starTap;

	[System.NonSerialized]
	public static int levelClearScore;

	[System.NonSerialized]
	public static int levelFailedScore;

	[System.NonSerialized]
	public static bool isLevelMusic;

	[System.NonSerialized]
	public static bool wheelRotate;

	[System.NonSerialized]
	public static bool starScoreShow;

	[System.NonSerialized]
	public static int mode1TotalScore;

	[System.NonSerialized]
	public static int stage1Star;

	[System.NonSerialized]
	public static int stage2Star;

	public virtual void Awake()
	{
		mscPlay = UnityEngine.PlayerPrefs.GetString("music");
		sndPlay = UnityEngine.PlayerPrefs.GetString("sound");
		// isLevelMusic acts as a one-shot flag: clearing it here means later Awakes skip this
		// block until it is set true again, and music only starts when the saved setting is the
		// exact string True.
		if (isLevelMusic && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mscPlay, "True"))
		{
			isLevelMusic = false;
			isMusicOn = UnityEngine.GameObject.Find("BGSound");
			isMusicOn.audio.playOnAwake = true;
			isMusicOn.audio.Play();
			isMusicOn.audio.loop = true;
		}
		stage1Star = UnityEngine.PlayerPrefs.GetInt("stage1Star");
		stage2Star = UnityEngine.PlayerPrefs.GetInt("stage2Star");
	}

	public virtual void Start()
	{
		for (int i = 0; i < 60; i++)
		{
			levelNow = "Level" + i;
			string savedUnlock = UnityEngine.PlayerPrefs.GetString((string)levelNow);
			// Only the exact lowercase string true unlocks; a missing key reads as an empty string
			// and so stays locked.
			if (savedUnlock == "true")
			{
				levelUnlocked[i] = true;
			}
			else
			{
				levelUnlocked[i] = false;
			}
		}
		// Levels 0 through 20, 21 entries, are then unlocked whatever was saved.
		for (int j = 0; j < 21; j++)
		{
			levelNow = "Level" + j;
			levelUnlocked[j] = true;
		}
		for (int k = 0; k < 60; k++)
		{
			string key = "scoreLevel" + k;
			int score = UnityEngine.PlayerPrefs.GetInt(key);
			scoreArray[k] = score;
			// GetInt returns 0 for a missing key, so this also writes an explicit 0 for
			// never-scored levels, and a saved negative such as -5 is stored back as 0.
			if (score <= 0)
			{
				scoreArray[k] = 0;
				UnityEngine.PlayerPrefs.SetInt(key, 0);
			}
		}
		for (int l = 0; l < 60; l++)
		{
			string key = "LevelStar" + l;
			int stars = UnityEngine.PlayerPrefs.GetInt(key);
			starCollected[l] = stars;
		}
		levelUnlocked[0] = true;
		SoundOff = UnityEngine.GameObject.Find("SoundNo");
		MusicOff = UnityEngine.GameObject.Find("MusicNo");
		SoundOn = UnityEngine.GameObject.Find("SoundYes");
		MusicOn = UnityEngine.GameObject.Find("MusicYes");
		// The Yes and No icons of each pair are shown one at a time; any value other than True,
		// including a missing setting, shows the No icon.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mscPlay, "True"))
		{
			MusicOff.renderer.enabled = false;
			MusicOn.renderer.enabled = true;
		}
		else
		{
			MusicOff.renderer.enabled = true;
			MusicOn.renderer.enabled = false;
		}
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(sndPlay, "True"))
		{
			SoundOn.renderer.enabled = true;
			SoundOff.renderer.enabled = false;
		}
		else
		{
			SoundOn.renderer.enabled = false;
			SoundOff.renderer.enabled = true;
		}
		ast = UnityEngine.PlayerPrefs.GetString("music");
	}

	public virtual void Update()
	{
		string music = UnityEngine.PlayerPrefs.GetString("music");
		UnityEngine.GameObject bgSound = UnityEngine.GameObject.Find("BGSound");
		// Reading the preference every frame lets a settings toggle take effect without a direct
		// call into this script.
		if (music == "False")
		{
			bgSound.audio.Pause();
			isPause = true;
		}
		if (music == "False")
		{
			bgSound.audio.playOnAwake = false;
			bgSound.audio.Pause();
		}
		// BGMusicPlay is cleared before Play so the track restarts once per request rather than on
		// every frame.
		if (music == "True" && BGMusicPlay)
		{
			BGMusicPlay = false;
			bgSound.audio.playOnAwake = true;
			bgSound.audio.loop = true;
			bgSound.audio.Play();
		}
	}
}
