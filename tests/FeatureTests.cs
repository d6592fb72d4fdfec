/*
 * Each test loads a scene through Go, which can save PlayerPrefs strings first, then feeds player
 * commands to Do (tap, wait, hit, enter, drag, send). It asserts on what follows: renderers,
 * positions and textures of named objects, saved PlayerPrefs, static fields of mainController and
 * the score wheels, and the lines in said tagged [scene], [sound] or [link]. Tests reach a branch
 * by setting PlayerPrefs or a static field before Go or between commands. A second Go in the same
 * test reloads the scene so a new case starts from a fresh level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the game does, played as a player would.
public class FeatureTests : Play
{
	/// <summary>
	/// Each row gives the scene to open, the button to tap, the scene name the tap must log, and
	/// the glow object whose renderer the tap turns on.
	/// </summary>
	[Theory]
	[InlineData("menu", "play", "stages", "playGlow")]
	[InlineData("menu", "setting", "setting", "settingGlow")]
	[InlineData("menu", "inst", "instruction", "instGlow")]
	[InlineData("menu", "moregames", "new level", "moreGlow")]
	[InlineData("stages", "levels", "level", "levelsGlow")]
	[InlineData("stages", "levels1", "leveldouble", "arrowGlow")]
	[InlineData("stages", "all", "stages", "levelGlow")]
	[InlineData("setting", "back", "menu", "backGlow")]
	[InlineData("instruction", "back2", "menu", "back2Glow")]
	[InlineData("level", "back3", "stages", "back3Glow")]
	[InlineData("leveldouble", "back4", "stages", "back4Glow")]
	[InlineData("story", "Skip", "splash", "SkipGlow")]
	[InlineData("Level1", "menu", "menu", "menuGlow")]
	[InlineData("Level1", "levelClear", "level", "levelsClearGlow")]
	[InlineData("Level1", "levelpause", "level", "levelpauseGlow")]
	public void MenuButtonsLoadTheirSceneAndShowTheirGlow(string scene, string button, string next, string glow)
	{
		Go(scene);
		// The renderer is taken before the tap, because the tap loads another scene and the check
		// must not depend on finding the glow by name afterwards.
		var shine = O(glow).renderer;
		// Go has already logged its own scene. In the stages row with the button all, that line
		// would be "[scene] stages" and would satisfy the Contains check with no tap at all.
		said.Clear();
		Do("tap " + button);
		Assert.Contains("[scene] " + next, said);
		Assert.True(shine.enabled);
	}

	[Fact]
	public void SoundAndMusicFlipTheirSettingAndSprites()
	{
		// Prefs come as key and value pairs, so both settings start off and only the No sprites
		// show.
		Go("setting", "sound", "False", "music", "False");
		Assert.True(Shown("SoundNo") && Shown("MusicNo") && !Shown("SoundYes") && !Shown("MusicYes"));
		Do("tap Sound", "tap Music");
		Assert.Equal("True", PlayerPrefs.GetString("sound"));
		Assert.Equal("True", PlayerPrefs.GetString("music"));
		Assert.True(Shown("SoundYes") && Shown("MusicYes") && Shown("MusicYesShadow") && !Shown("SoundNo") && !Shown("MusicNo"));
		Do("wait 0.1");
		Assert.Contains("[sound] BGSound plays nothing", said);
		Do("tap Music");
		Assert.Equal("False", PlayerPrefs.GetString("music"));
		said.Clear();
		Do("wait 1");
		// With music off, the test expects the pause line once a frame, so one second of waiting
		// must log at least 30 of them.
		Assert.True(said.Count(l => l == "[sound] BGSound pauses nothing") >= 30);
	}

	/// <summary>
	/// Each row gives a scene, a link button and the start of the address it must open. The three
	/// mail buttons share one address prefix.
	/// </summary>
	[Theory]
	[InlineData("menu", "full", "https://store.example/apps/details?id=com.example.fullgame")]
	[InlineData("menu", "pirateSite", "https://social.example/pages/game-page")]
	[InlineData("Level1", "clearfacebook", "https://social.example/pages/game-page")]
	[InlineData("Level1", "failfacebook", "http://social.example/game-fans")]
	[InlineData("Level1", "pausefacebook", "https://social.example/pages/game-page")]
	[InlineData("Level1", "clearWeb", "https://social.example/pages/game-page")]
	[InlineData("Level1", "failWeb", "https://social.example/pages/game-page")]
	[InlineData("Level1", "pauseWeb", "https://social.example/pages/game-page")]
	[InlineData("Level1", "clearmail", "mailto:?subject=My%20Score")]
	[InlineData("Level1", "failmail", "mailto:?subject=My%20Score")]
	[InlineData("Level1", "pausemail", "mailto:?subject=My%20Score")]
	public void LinkButtonsOpenTheirAddressAndTheirGlowGoesBack(string scene, string button, string address)
	{
		Go(scene);
		Do("tap " + button);
		// Single fails if a tap opens no link or more than one.
		var link = said.Single(l => l.StartsWith("[link] "));
		Assert.StartsWith("[link] " + address, link);
		// A mail body carries the total score in URL-encoded form, so a total of 700 must appear
		// as "of%20700%20in".
		if (address.StartsWith("mailto")) Assert.Contains("of%20" + mainController.totalScore + "%20in", link);
		// Within 0.6 seconds the glow is switched off again and the button sprite is shown.
		Do("wait 0.6");
		Assert.True(Shown(button) && !Shown(button + "Glow"));
	}

	[Fact]
	public void LevelSelectShowsUnlocksAndStarsSlidesItsPagesAndLoadsALevel()
	{
		// Two stars saved for level index 0 should light pointstar0 and pointstar1 only. Index 1,
		// with nothing saved, lights none.
		PlayerPrefs.SetInt("LevelStar0", 2);
		Go("stages");
		Do("tap levels", "wait 0.1");
		// Opening levels is absent for indexes 0 and 19, so both show with no lock object.
		Assert.Null(O("level0/lock0"));
		Assert.Null(O("level19/lock19"));
		Assert.True(Shown("level0/pointstar1") && !Shown("level0/pointstar2") && !Shown("level1/pointstar0"));
		Assert.True(O("levelanimation").animation.isPlaying);
		Do("tap levelnext", "wait 0.2");
		// levelnext moves the first page to -400 and brings the second to -0.5 within 0.2 seconds.
		// levelprevious restores -0.5 and 366.
		Assert.Equal((-400f, -0.5f), (X("levelStage1"), X("levelStage2")));
		Do("tap levelprevious", "wait 0.2");
		Assert.Equal((-0.5f, 366f), (X("levelStage1"), X("levelStage2")));
		// Buttons count from zero and scenes from one, so level4 loads Level5.
		Do("tap level4");
		Assert.Equal("Level5", Scene);
	}

	[Fact]
	public void LevelStartSetsTheNumberStopsTheMenuMusicAndResetsTheLevel()
	{
		// All three flags start true so the test can show that loading a level clears them.
		mainController.isLevelClear = mainController.isLevelFailed = mainController.isPausePressed = true;
		Go("Level2");
		Assert.Equal((2, 2), (mainController.levelNumber, mainController.currentLevel));
		Assert.Contains("[sound] BGSound stops nothing", said);
		Assert.False(mainController.isLevelClear || mainController.isLevelFailed || mainController.isPausePressed);
		// All three end panels start parked off screen at x 350, and later tests take a negative x
		// to mean slid in.
		Assert.All(new[] { "slideMoveFailed", "slideMoveCleared", "pauseMenu" }, panel => Assert.Equal(350, X(panel)));
		Assert.All(new[] { "collectStar1", "collectStar2", "collectStar3" }, star => Assert.False(Shown(star)));
	}

	[Fact]
	public void TapsBreakPlanksAndBoxesRaiseBombFlagsExplodeAndDrag()
	{
		Go("Level1", "sound", "True");
		// bomb1 starts false so the tap on bomb1 is seen to raise it, while the bomb itself stays
		// and adds nothing to tapScore.
		mainController.bomb1 = false;
		Do("tap plank1", "tap box");
		// Each plank or box is worth 500, so plank1 and box give 1000.
		Assert.Equal(1000, mainController.tapScore);
		Assert.Null(O("plank1"));
		Assert.Null(O("box"));
		Assert.NotNull(O("effect(Clone)"));
		Assert.Contains("[sound] Camera plays once plankSound", said);
		Do("tap bomb1");
		Assert.True(mainController.bomb1);
		Assert.NotNull(O("bomb1"));
		Assert.Equal(1000, mainController.tapScore);
		// Tapping at plank2's own position adds its 500, bringing the score to 1500.
		Host.Tap(new Vector2(X("plank2"), O("plank2").transform.position.y), new Vector2(-100, -100));
		Assert.Equal(1500, mainController.tapScore);
		// The explode message spawns effects at the height of explodePos together with a preFab
		// clone, and both are gone after 1.1 seconds.
		Do("send Camera explode");
		Assert.Equal(O("explodePos").transform.position.y, O("effects(Clone)").transform.position.y);
		Assert.NotNull(O("preFab(Clone)"));
		Do("wait 1.1");
		Assert.Null(O("effects(Clone)"));
		Assert.Null(O("preFab(Clone)"));
		// A drag leaves the pirate exactly at the target point, here 200 and 60.
		Do("drag pirate 200 60");
		Assert.Equal((200f, 60f), (X("pirate"), O("pirate").transform.position.y));
	}

	[Fact]
	public void PirateOnTheGroundFailsAndOnTheTreasureClears()
	{
		Go("Level2", "sound", "True");
		// Landing on Ground fails the level, changes the pirate's texture, plays the fail sound
		// and slides the failed panel in.
		Do("hit pirate Ground", "wait 0.5");
		Assert.True(mainController.isLevelFailed);
		Assert.Equal("pirateGroundTexture", O("pirate").renderer.material.mainTexture.name);
		Assert.Contains("[sound] pirate plays once levelFailedsound", said);
		Assert.True(X("slideMoveFailed") < 0);
		var fallen = O("piratefail_1");
		// The fallen piece must fall under gravity, moving downwards, and be turned away from
		// identity.
		Assert.True(fallen.rigidbody.useGravity && fallen.rigidbody.velocity.y < 0 && fallen.transform.rotation.w < 1);

		Go("Level2", "sound", "True");
		// With two stars, clearing Level2 saves 2 under LevelStar1, because star keys count levels
		// from zero. It also saves "true" under Level2, which matches levelUnlocked[2].
		mainController.starCount = 2;
		Do("hit pirate Treasure", "wait 0.2");
		Assert.Equal("pirateTreasureTexture", O("pirate").renderer.material.mainTexture.name);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelStar1"));
		Assert.Equal("true", PlayerPrefs.GetString("Level2"));
		Assert.Equal(true, mainController.levelUnlocked[2]);
		Assert.Null(O("Treasure"));
		Assert.True(X("slideMoveCleared") < 0);
		// Two stars show collectStar1 and collectStar2 and leave collectStar3 hidden.
		Assert.True(Shown("collectStar1") && Shown("collectStar2") && !Shown("collectStar3"));
		Assert.Contains("[sound] pirate plays once levelClearsound", said);
	}

	[Fact]
	public void PauseFreezesTimeWithThePanelInAndResumeSlidesItOut()
	{
		Go("Level1");
		Do("tap Pause", "wait 0.5");
		Assert.True(mainController.isPausePressed);
		Assert.True(X("pauseMenu") < 0);
		// Pausing freezes time at scale 0, and resume restores scale 1 while the panel slides back
		// past x 320.
		Assert.Equal(0, Time.timeScale);
		Do("tap resume", "wait 0.5");
		Assert.False(mainController.isPausePressed);
		Assert.True(X("pauseMenu") >= 320);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RefreshReloadsNextLoadsTheNextAndTheEndPanelActsWhileItSlides()
	{
		Go("Level2");
		Do("tap refresh");
		// refresh reloads the level, so Level2 has been logged twice: once from Go and once from
		// the tap.
		Assert.Equal(2, said.Count(l => l == "[scene] Level2"));
		Do("tap nextLevel");
		Assert.Equal("Level3", Scene);
		Do("hit pirate Ground", "tap previous");
		Assert.Equal("Level2", Scene);
		Do("hit pirate Ground", "tap levelrefresh");
		// After Go, refresh, previous and levelrefresh, Level2 has been logged four times.
		Assert.Equal(4, said.Count(l => l == "[scene] Level2"));
	}

	[Fact]
	public void AClearSavesTheLevelScoreAndTheRunningTotalReplacesItsOldScore()
	{
		// The old total is 5000, of which 1200 came from this level's previous run.
		PlayerPrefs.SetInt("mode1Score", 5000);
		PlayerPrefs.SetInt("scoreLevel1", 1200);
		Go("Level2");
		Do("tap plank1", "tap plank2", "tap box", "hit pirate Treasure", "wait 0.2");
		Assert.Equal(1500, PlayerPrefs.GetInt("scoreLevel1"));
		// Three pieces give 1500, which replaces the old 1200 in the total: 5000 - 1200 + 1500 =
		// 5300.
		Assert.Equal(5300, PlayerPrefs.GetInt("mode1Score"));
		Assert.Equal(5300, mainController.totalScore);
		Go("stages");
		// The stages screen shows 1500 here, not the 5300 saved in mode1Score.
		Assert.Equal("1500", Text("TotalScore"));
		Assert.True(Shown("TotalScore"));
	}

	[Fact]
	public void WheelsRollWhileStarsAreCountedThenShowTheTotal()
	{
		Go("Level2");
		Do("tap plank1", "tap plank2", "tap box");
		// One star is set just before the clear, while the wheels roll.
		mainController.starCount = 1;
		Do("hit pirate Treasure");
		Assert.True(mainController.wheelRotate);
		Do("wait 1");
		Assert.False(mainController.wheelRotate);
		Assert.True(O("wheelRotate").transform.rotation.w < 1 && O("wheelRotate2").transform.rotation.w < 1);
		// Digits count from the right, so third is hundreds, fourth is thousands and seventh is
		// millions: 1500 gives 5, 1 and 0.
		Assert.Equal(("5", "1", "0"), (Text("thirdDigit"), rollingScore.fourthDigit.ToString(), Text("seventhDigit")));
	}

	[Fact]
	public void StarsMeetingTheScoreRowSpawnTheirEffectAndStartTheScoreShow()
	{
		Go("Level1");
		// A star entering the score row is destroyed, leaves an effect and logs that the score
		// show starts.
		Do("enter MoveStar1 scoreRow");
		Assert.Null(O("MoveStar1"));
		Assert.NotNull(O("effect(Clone)"));
		Assert.Contains("Show Score : True", said);
		float y = O("MoveStar2").transform.position.y;
		// With both flags set, MoveStar2 hides and moves downwards on the next frames.
		mainController.starTwo = mainController.starScoreShow = true;
		Do("wait 0.1");
		Assert.False(Shown("MoveStar2"));
		Assert.True(O("MoveStar2").transform.position.y < y);
		// Hitting target snaps StarAnim to the target's height.
		Do("hit StarAnim target");
		Assert.Equal(O("target").transform.position.y, O("StarAnim").transform.position.y);
	}

	[Fact]
	public void FansPushAndSendPiecesAlongTheirWaypoints()
	{
		Go("Level1");
		// Touching fanBlow removes it and gives fanMovement a push to the right.
		Do("hit fanMovement fanBlow");
		Assert.Null(O("fanBlow"));
		float push = O("fanMovement").rigidbody.velocity.x;
		Do("wait 0.3");
		// The push slows within 0.3 seconds and reaches zero by about 1.3 seconds.
		Assert.True(push > 0 && O("fanMovement").rigidbody.velocity.x < push);
		Do("wait 1");
		Assert.Equal(0, O("fanMovement").rigidbody.velocity.x);
		// Fan2 sends wayPointArrow1 towards waypoint2, and Fan22 sends wayPointArrow3 towards
		// waypoint1.
		float far = Distance("wayPointArrow1", "waypoint2");
		Do("hit wayPointArrow1 Fan2", "wait 0.5");
		Assert.True(Distance("wayPointArrow1", "waypoint2") < far);
		far = Distance("wayPointArrow3", "waypoint1");
		Do("hit wayPointArrow3 Fan22", "wait 0.5");
		Assert.True(Distance("wayPointArrow3", "waypoint1") < far);
		// These fans and waypoint markers are all destroyed by the end of the run.
		Assert.All(new[] { "Fan22", "Fan", "secondWayPoint", "waypointFirst", "waypointSecond" }, gone => Assert.Null(O(gone)));
	}

	[Fact]
	public void TexturesCycleTheFadeEndsAtAlphaZeroAndTheScalePulses()
	{
		Go("Level1");
		// After 1.1 seconds the cycling texture has moved on to textures2.
		Do("wait 1.1");
		Assert.Equal("textures2", O("texture").renderer.material.mainTexture.name);
		Assert.NotNull(O("textureAnimation").renderer.material.mainTexture);
		Do("wait 4");
		// About five seconds in, the fade has reached an alpha below 0.01, and the pulsing scale
		// lies between 5.5 and 6.5.
		Assert.True(O("fadeOut").renderer.material.color.a < 0.01f);
		float scale = O("scaleTexture").transform.localScale.x;
		Assert.InRange(scale, 5.5f, 6.5f);
		// Once the level fails, the texture stops cycling and keeps the same object for the next
		// second.
		Do("hit pirate Ground");
		var shown = O("texture").renderer.material.mainTexture;
		Do("wait 1");
		Assert.Same(shown, O("texture").renderer.material.mainTexture);
	}

	[Fact]
	public void TheTriggerLoadsTheSplashAndTheFailedObjectOnTheGroundTheClearedScene()
	{
		Go("Level1");
		// The trigger loads the splash when the pirate enters it, while levelfailed landing on
		// Ground loads Level_cleared_1.
		Do("enter triggerNextLevel pirate");
		Assert.Equal("splash", Scene);
		Go("Level1");
		Do("hit levelfailed Ground");
		Assert.Equal("Level_cleared_1", Scene);
	}

	/// <summary>
	/// Gives the straight-line distance between the positions of two named objects.
	/// </summary>
	static float Distance(string a, string b) => (O(a).transform.position - O(b).transform.position).magnitude;
}
