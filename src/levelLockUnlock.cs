/*
 * Drives the level-select screen for one block of levels. Start hides every star marker under each
 * level object. Each frame, Update removes the lock object of every unlocked level and re-shows as
 * many star markers as mainController.starCollected records for that level. Both methods read the
 * static arrays that mainController.Start fills, indexed by level number.
 */
using System;

[Serializable]
public class levelLockUnlock : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject levelObject0;

	public UnityEngine.GameObject levelObject1;

	public string levelLockShow;

	public object levelNow;

	public object currentBG;

	public object leftBG;

	public object rightBG;

	public UnityEngine.GameObject leftBGPrefab;

	public UnityEngine.GameObject rightBGPrefab;

	public UnityEngine.GameObject centerBGPrefab;

	[System.NonSerialized]
	public static UnityScript.Lang.Array levelLocked = new UnityScript.Lang.Array();

	public object levelShow;

	public object lockShow;

	public int iStart;

	public int iEnd = 30;

	public virtual void Start()
	{
		// levelDouble.levelDoubleStart picks the block: levels 0 to 19 when false, 20 to 59 when
		// true; iStart is inclusive and iEnd exclusive.
		if (!levelDouble.levelDoubleStart)
		{
			iStart = 0;
			iEnd = 20;
		}
		else
		{
			iStart = 20;
			iEnd = 60;
		}
		for (int i = iStart; i < iEnd; i++)
		{
			levelShow = "level" + i;
			for (int j = 0; j < 3; j++)
			{
				string starName = "pointstar" + j;
				string starPath = levelShow + "/" + starName;
				levelObject0 = UnityEngine.GameObject.Find(starPath);
				// Each levelN object must have children pointstar0, pointstar1 and pointstar2,
				// since the result of Find is used without a check.
				levelObject0.renderer.enabled = false;
			}
		}
		UnityEngine.MonoBehaviour.print(mainController.starCollected);
	}

	public virtual void Update()
	{
		// Forces normal game speed every frame while this screen runs.
		UnityEngine.Time.timeScale = 1f;
		for (int i = iStart; i < iEnd; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainController.levelUnlocked[i], false))
			{
				levelShow = "level" + i;
				lockShow = "lock" + i;
				string lockPath = levelShow + "/" + lockShow;
				levelObject0 = UnityEngine.GameObject.Find(lockPath);
			}
			else
			{
				levelShow = "level" + i;
				lockShow = "lock" + i;
				string lockPath = levelShow + "/" + lockShow;
				levelObject0 = UnityEngine.GameObject.Find(lockPath);
				UnityEngine.Object.Destroy(levelObject0);
			}
		}
		for (int i = iStart; i < iEnd; i++)
		{
			levelShow = "level" + i;
			// Worked case: starCollected[5] = 2 enables pointstar0 and pointstar1 under level5,
			// while pointstar2 stays hidden from Start.
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(mainController.starCollected[i], 0))
			{
				int stars = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(mainController.starCollected[i]);
				for (int k = 0; k < stars; k++)
				{
					string starName = "pointstar" + k;
					string starPath = levelShow + "/" + starName;
					UnityEngine.MonoBehaviour.print(starPath);
					levelObject0 = UnityEngine.GameObject.Find(starPath);
					levelObject0.renderer.enabled = true;
				}
			}
		}
	}
}
