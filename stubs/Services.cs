// Stand-in of the game's engine, not the engine itself: time, input, rays, saved settings,
// scene loading, links and the log. Links are printed, not opened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
	}

	// Holds what the host gave for the current frame only.
	public static class Input
	{
		static bool pressed;
		static Touch[] current = new Touch[0];
		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches => current.ToArray();
		public static int touchCount => current.Length;
		public static Touch GetTouch(int index) => current[index];
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

		// The first finger is at the mouse position; more fingers are in the same phase.
		internal static void Set(Vector3 at, bool press, TouchPhase? phase, params Vector2[] more)
		{
			mousePosition = at;
			pressed = press;
			current = phase == null ? new Touch[0] : new[] { new Vector2(at.x, at.y) }.Concat(more).Select(p => new Touch { phase = phase.Value, position = p }).ToArray();
		}
	}

	public static class Physics
	{
		// The nearest enabled box collider the ray passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = default;
			float best = maxDistance;
			foreach (var o in Host.objects)
			{
				var c = o.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				Vector3 centre = o.transform.position, size = o.transform.localScale;
				float near = 0, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float from = ray.origin[i], d = ray.direction[i], lo = centre[i] - Math.Abs(size[i]) / 2, hi = centre[i] + Math.Abs(size[i]) / 2;
					if (Math.Abs(d) < 1e-9f) { if (from < lo || from > hi) near = float.PositiveInfinity; continue; }
					float t1 = (lo - from) / d, t2 = (hi - from) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far || (hitInfo.collider != null && near >= best)) continue;
				best = near;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	// Kept in memory; Save writes one file in the user's application-data folder, read at first use.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> kept;
		static string File => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "engine-standin", "prefs.txt");

		internal static Dictionary<string, object> All
		{
			get
			{
				if (kept != null) return kept;
				kept = new Dictionary<string, object>();
				if (System.IO.File.Exists(File))
					foreach (var p in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(p => p.Length == 3))
						kept[p[1]] = p[0] == "int" ? int.Parse(p[2]) : p[2];
				return kept;
			}
		}

		public static string GetString(string key) => All.TryGetValue(key ?? "", out var v) && v is string s ? s : "";
		public static int GetInt(string key) => All.TryGetValue(key ?? "", out var v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => All[key ?? ""] = value ?? "";
		public static void SetInt(string key, int value) => All[key ?? ""] = value;
		public static void DeleteAll() => All.Clear();

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(File));
			System.IO.File.WriteAllLines(File, All.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) => Host.pendingLevel = name;
		public static void OpenURL(string url) => Host.Output("[link] " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Output("" + message);
	}

	public static class GUI
	{
		// True in the frame of a mouse press inside the rectangle; nothing is drawn.
		public static bool Button(Rect position, string text) => Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition);
	}

	public static class Gizmos
	{
		// Drawn by the editor only.
		public static void DrawIcon(Vector3 center, string name) { }
	}
}
