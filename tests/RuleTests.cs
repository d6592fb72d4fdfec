/*
 * Tests the rules that the features rest on with the same Go, Do and assert steps: settings that
 * gate sounds, level locks, input ignored while paused or after the end, the first result winning,
 * how scores are saved and split into wheel digits, and the test wheel driven by screen clicks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the game's features rest on.
public class RuleTests : Play
{
	/// <summary>
	/// Each row gives the value saved for the sound and music settings, and whether clicks and
	/// level music must be heard.
	/// </summary>
	[Theory]
	[InlineData("True", true)]
	[InlineData("False", false)]
	public void ClickSoundsAndLevelMusicPlayOnlyWhileTheirSettingIsTrue(string setting, bool heard)
	{
		Go("menu", "sound", setting);
		Do("tap setting");
		Assert.Equal(heard, Said("[sound] Camera plays once"));
		Go("Level1", "music", setting);
		Assert.Equal(heard, Said("[sound] Camera plays levelSound"));
	}

	[Fact]
	public void LevelsUpToTwentyAreAlwaysOpenAndASavedTrueOpensAnother()
	{
		// Indexes up to 20 open with nothing saved, index 21 stays locked, and the "Level25" pref
		// opens index 25.
		Go("stages", "Level25", "true");
		Do("tap levels1", "wait 0.1");
		Assert.Null(O("level20/lock20"));
		Assert.Null(O("level25/lock25"));
		Assert.NotNull(O("level21/lock21"));
	}

	[Fact]
	public void ALockedFirstLevelShowsThePopupThatCloseHidesAfterASecond()
	{
		Go("stages");
		Do("tap levels", "wait 0.1");
		// Level 0 is locked after the page is built, so the tap stays in the level scene and shows
		// the popup instead.
		mainController.levelUnlocked[0] = false;
		Do("tap level0");
		Assert.Equal("level", Scene);
		Assert.True(Shown("levelLockPopUp") && Shown("closePopUp"));
		Do("tap closePopUp");
		Assert.True(Shown("closePopUpGlow") && Shown("levelLockPopUp"));
		// The close glow stays on for a while, and 1.1 seconds later the popup, close button and
		// glow are all hidden.
		Do("wait 1.1");
		Assert.False(Shown("levelLockPopUp") || Shown("closePopUp") || Shown("closePopUpGlow"));
	}

	/// <summary>
	/// Each row either pauses or fails the level. In both cases the following tap must leave plank1
	/// in place and add no score.
	/// </summary>
	[Theory]
	[InlineData("tap Pause")]
	[InlineData("hit pirate Ground")]
	public void TapsDoNothingWhilePausedOrAfterTheEnd(string first)
	{
		Go("Level1");
		Do(first, "tap plank1");
		Assert.NotNull(O("plank1"));
		Assert.Equal(0, mainController.tapScore);
	}

	[Fact]
	public void OnceTheLevelIsDecidedLaterContactsAreIgnored()
	{
		Go("Level1");
		// Treasure clears the level first, so the later Ground contact neither fails it nor
		// changes Ground's tag.
		Do("hit pirate Treasure", "hit pirate Ground");
		Assert.True(mainController.isLevelClear);
		Assert.False(mainController.isLevelFailed);
		Assert.Equal("Ground", O("Ground").tag);
	}

	[Theory]
	[InlineData("True", true)]
	[InlineData("False", false)]
	public void FanPushesThePirateAndPlankAndBoxContactsSoundWhileSoundIsTrue(string setting, bool heard)
	{
		Go("Level1", "sound", setting);
		Do("hit pirate Fan");
		Assert.Null(O("Fan"));
		Assert.True(mainController.fanEnabled && O("pirate").rigidbody.velocity.x > 0);
		Do("hit pirate plank1", "hit pirate box");
		// Two contacts give two plank sounds when sound is on and none when it is off.
		Assert.Equal(heard ? 2 : 0, said.Count(l => l == "[sound] pirate plays once plankSound"));
	}

	[Fact]
	public void AfterTheEndOnlyTheEndPanelRefreshReloads()
	{
		Go("Level2");
		// After a failure the refresh button stays shown but does nothing, so Level2 is still
		// logged only once, from Go.
		Do("hit pirate Ground", "wait 1", "tap refresh");
		Assert.True(Shown("refresh"));
		Assert.Single(said, "[scene] Level2");
		Do("tap refreshClearFailed");
		Assert.Equal(2, said.Count(l => l == "[scene] Level2"));
	}

	[Fact]
	public void TheFailedPanelShowsTheSavedTotal()
	{
		// The failed panel shows the saved 700, without the 500 from this run's plank.
		PlayerPrefs.SetInt("mode1Score", 700);
		Go("Level1");
		Do("tap plank1", "hit pirate Ground", "wait 0.5");
		Assert.Equal("700", Text("failedScore"));
	}

	[Fact]
	public void StagesShowTheFirstStageStarsAndHideAZeroTotal()
	{
		// Stars of indexes 0 and 19 count, giving 2 + 3 = 5, while index 20 does not. A total of
		// zero hides TotalScore.
		PlayerPrefs.SetInt("LevelStar0", 2);
		PlayerPrefs.SetInt("LevelStar19", 3);
		PlayerPrefs.SetInt("LevelStar20", 3);
		Go("stages");
		Assert.Equal("5/36", Text("StagePhaseOne"));
		Assert.False(Shown("TotalScore"));
	}

	[Fact]
	public void StageTwoScoreBoardKeepsTheCumulativeTotal()
	{
		// Level21 starts from the 2000 saved for scoreLevel20, so one plank adds 500 and the board
		// and scoreLevel21 show 2500.
		PlayerPrefs.SetInt("scoreLevel20", 2000);
		Go("Level21");
		Assert.False(O("ScoreBoard").GetComponent<GUIText>().enabled);
		Do("tap plank1", "hit pirate Treasure", "wait 0.3");
		var board = O("ScoreBoard").GetComponent<GUIText>();
		Assert.True(board.enabled);
		Assert.Equal("2500", board.text);
		Assert.Equal(2500, PlayerPrefs.GetInt("scoreLevel21"));
	}

	[Theory]
	[InlineData(1234567, "5", "2", "1")]
	[InlineData(500, "5", "0", "0")]
	public void WheelsShowTheDigitsOfTheTotal(int total, string third, string sixth, string seventh)
	{
		// The plank's 500 brings the total up to the value under test, for example 1234067 + 500 =
		// 1234567.
		PlayerPrefs.SetInt("mode1Score", total - 500);
		Go("Level1");
		Do("tap plank1", "hit pirate Treasure", "wait 0.2");
		Assert.Equal(total, mainController.totalScore);
		Assert.Equal((third, sixth, seventh), (Text("thirdDigit"), Text("sixthDigit"), Text("seventhDigit")));
	}

	[Fact]
	public void FinalWheelsFillFromTheTapScoreAndCountUpTheStarBonus()
	{
		Go("Level1");
		// Before any tap the tap score is zero, so the third digit stays 0. After three pieces it
		// reads 1500, giving 5 and 1.
		Do("send rollingScoreFinal plankScoreUpdate");
		Assert.Equal(0, rollingScoreFinal.thirdDigit);
		Do("tap plank1", "tap plank2", "tap box", "send rollingScoreFinal plankScoreUpdate");
		Assert.Equal((5, 1), (rollingScoreFinal.thirdDigit, rollingScoreFinal.fourthDigit));
		mainController.starCount = 2;
		Do("send rollingScoreFinal scoreUpdate");
		// Two stars raise 1500 to 2500.
		Assert.Equal(2500, rollingScoreFinal.totalNumber);
	}

	[Fact]
	public void TestWheelButtonsRollFiveHundredMoreAndOpenTheirLinks()
	{
		// The static total is set before the load, so the wheels start from 1500, with nthree 5
		// and nfour 1.
		rollingScript.totalNumber = 1500;
		Go("Level1");
		var wheels = O("rollingScript").GetComponent<rollingScript>();
		Assert.Equal((5, 1), (wheels.nthree, wheels.nfour));
		// A click at 20, 80 rolls 500 more: digits stay within 0 to 9 while rolling, and the total
		// is 2000 after four seconds.
		Do("click 20 80", "wait 1");
		Assert.InRange(rollingScript.fourthDigit, 0, 9);
		Do("wait 3");
		Assert.Equal(2000, rollingScript.totalNumber);
		Assert.Equal((0, 2), (rollingScript.thirdDigit, rollingScript.fourthDigit));
		// Clicks at 20, 20 and 20, 110 open the page link and a mail link carrying the 2000
		// points.
		Do("click 20 20", "click 20 110");
		Assert.Contains("[link] http://www.facebook.com/examplegamepage", said);
		Assert.Contains("[link] mailto:?subject=My%20Score&body=2000%20points", said);
		// 9500 plus 500 carries into the fifth digit, which must also stay within 0 to 9 while it
		// rolls.
		rollingScript.totalNumber = 9500;
		Do("click 20 80", "wait 1");
		Assert.InRange(rollingScript.fifthDigit, 0, 9);
	}

	[Fact]
	public void TheFailedObjectLoadsTheClearedSceneOnTheGroundOnly()
	{
		Go("Level1");
		// Touching anything other than Ground leaves the level loaded.
		Do("hit levelfailed plank1");
		Assert.Equal("Level1", Scene);
	}
}
