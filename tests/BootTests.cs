/*
 * Plays the start-up chain: within 1.1 seconds the logo loads the story and saves music and sound
 * as "True", the story animation then hands over to the splash, and the splash leads to the menu
 * and its music, while tapping Skip jumps straight to the splash.
 */
using UnityEngine;
using Xunit;

public class BootTests : Play
{
	[Fact]
	public void LogoSavesSoundAndTheStoryPlaysToTheSplashThenTheMenu()
	{
		Host.Load("logo");
		Do("wait 1.1");
		Assert.Equal("story", Scene);
		Assert.Equal("True", PlayerPrefs.GetString("music"));
		Assert.Equal("True", PlayerPrefs.GetString("sound"));
		Do("wait 0.1");
		Assert.True(O("story").animation.isPlaying);
		Assert.True(Shown("Skip"));
		Do("wait 2.8");
		Assert.Equal("story", Scene);
		Do("wait 0.2");
		Assert.Equal("splash", Scene);
		Do("wait 1.1");
		Assert.Equal("menu", Scene);
		Assert.Contains("[sound] BGSound plays NewMusic", said);
	}

	[Fact]
	public void SkipLoadsTheSplashAtOnce()
	{
		Go("story");
		Do("tap Skip");
		Assert.Equal("splash", Scene);
	}
}
