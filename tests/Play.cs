/*
 * Base class of every test class. The constructor sends the host's output lines into said,
 * installs Scenes.Build as the scene builder, clears PlayerPrefs and resets the time scale.
 * Dispose then fails any test whose log holds a line starting with "Exception". Go and Do drive
 * scenes by name and command text, and the static helpers look objects up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scenes through the stand-in, with the commands a player types.
public abstract class Play : IDisposable
{
	protected readonly List<string> said = new List<string>();

	protected Play()
	{
		Host.Output = said.Add;
		Host.Builder = Scenes.Build;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
	}

	// No script throws on a player's good input.
	public void Dispose() => Assert.DoesNotContain(said, l => l.StartsWith("Exception"));

	protected void Go(string scene, params string[] prefs)
	{
		// prefs are read as key and value pairs, so an odd count makes the last key index past the
		// end of the array.
		for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetString(prefs[i], prefs[i + 1]);
		Host.Load(scene);
		Host.Frame();
	}

	protected void Do(params string[] commands)
	{
		foreach (var c in commands) Program.Run(c);
	}

	protected static GameObject O(string name) => GameObject.Find(name);
	protected static bool Shown(string name) => O(name).renderer.enabled;
	protected static string Text(string name) => O(name).GetComponent<TextMesh>().text;
	protected static float X(string name) => O(name).transform.position.x;
	protected bool Said(string line) => said.Any(l => l.Contains(line));
	protected static string Scene => Application.loadedLevelName;
}
