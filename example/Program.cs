// The example host: does the engine's part for the game's scripts. It loads the first scene and
// plays the commands typed on standard input, one a line; see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		var order = new List<string>();
		var counts = new Dictionary<string, int>();
		// Lines are kept in first-seen order and counted, so Flush prints each line once; a line
		// given three times prints as "  line  (x3)".
		Host.Output = line =>
		{
			if (!counts.ContainsKey(line)) { counts[line] = 0; order.Add(line); }
			counts[line]++;
		};
		void Flush()
		{
			foreach (var line in order) Console.WriteLine(counts[line] > 1 ? $"  {line}  (x{counts[line]})" : "  " + line);
			// Clearing both after printing starts the next command's output empty.
			order.Clear();
			counts.Clear();
		}
		// The builder must be set before Load, which calls it to make the scene.
		Host.Builder = Scenes.Build;
		Host.Load("logo");
		Flush();
		// Flush is the loop's step, so each command's output prints after its echo; end of input
		// or "quit" ends the loop.
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; Flush())
		{
			Console.WriteLine("> " + line);
			if (line.Trim() != "") Run(line.Trim());
		}
		// Settings reach disk here, after the loop has ended.
		PlayerPrefs.Save();
	}

	// One typed command; each runs at least one frame.
	public static void Run(string command)
	{
		var w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		// A name not found throws ArgumentException, which the catch below turns into a "?" line.
		GameObject O(int i) => GameObject.Find(w[i]) ?? throw new ArgumentException("no object " + w[i]);
		try
		{
			switch (w[0])
			{
				case "tap": var at = O(1).transform.position; Host.Tap(new Vector2(at.x, at.y)); break;
				case "click": Host.Click(new Vector2(F(1), F(2))); break;
				case "drag": Host.Drag(O(1), new Vector2(F(2), F(3))); break;
				case "hit": Host.Contact(O(1), O(2), false); break;
				case "enter": Host.Contact(O(1), O(2), true); break;
				case "send": Host.Send(O(1), w[2]); break;
				case "wait": Host.Wait(F(1)); break;
				// The object is found before the frame and printed after it, so the line shows its
				// state once that frame's scripts have run.
				case "show": var shown = O(1); Host.Frame(); Console.WriteLine("  " + Show(shown)); break;
				case "prefs": Host.Frame(); foreach (var p in Host.Prefs) Console.WriteLine($"  {p.Key} = {p.Value}"); break;
				default: throw new ArgumentException("commands: tap NAME, click X Y, drag NAME X Y, hit A B, enter A B, send NAME METHOD, wait SECONDS, show NAME, prefs, quit");
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			// Missing words throw IndexOutOfRangeException and unparsable numbers throw
			// FormatException; both land here.
			Console.WriteLine("  ? " + e.Message);
			Host.Frame();
		}
	}

	static string Show(GameObject o)
	{
		var r = o.renderer;
		// GUIText is read when there is no TextMesh or its text is null.
		var text = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>()?.text;
		return $"{o.name} at {o.transform.position} scale {o.transform.localScale.x:0.##} renderer {(r.enabled ? "on" : "off")} "
			+ $"texture {(r.material.mainTexture == null ? "-" : r.material.mainTexture.name)} alpha {r.material.color.a:0.##} text {text ?? "-"} tag {o.tag}";
	}
}
