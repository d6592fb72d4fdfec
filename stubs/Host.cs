// Stand-in of the game's engine, not the engine itself: the frame loop, the messages it sends
// to scripts, and the few members a host (the example, the tests) drives it with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// One frame is this many unscaled seconds.
		const float Step = 1f / 30;
		// Makes the named scene: objects, scripts and their inspector fields.
		public static Action<string> Builder;
		// Everything the game prints, its sounds, links and scene loads.
		public static Action<string> Output = Console.WriteLine;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		internal static string pendingLevel;
		static List<Component> awaiting;
		static Action beforeUpdate;
		static int frame;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.All.OrderBy(p => p.Key);

		public static void Load(string scene)
		{
			pendingLevel = scene;
			LoadPending();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = Scripts();
			foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Message(s, "Start"); }
			var given = beforeUpdate;
			beforeUpdate = null;
			given?.Invoke();
			foreach (var s in scripts) Message(s, "Update");
			foreach (var c in routines.ToList())
				if (!c.done && c.owner != null && frame >= c.frame && Time.time >= c.at) Advance(c);
			routines.RemoveAll(c => c.done || c.owner == null);
			foreach (var i in invokes.ToList())
				if (i.owner != null && Time.time >= i.next) { i.next += i.rate; Message(i.owner, i.method); }
			foreach (var s in Scripts().Where(s => s.started)) Message(s, "OnGUI");
			foreach (var body in objects.Select(o => o.rigidbody).Where(b => b != null).ToList())
			{
				if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList()) { doomed.Remove(d); Kill(d.obj); }
			if (pendingLevel != null) LoadPending();
			Input.Set(Input.mousePosition, false, null);
		}

		// Frames for this many unscaled seconds.
		public static void Wait(float seconds)
		{
			do Frame(); while ((seconds -= Step) > 1e-4f);
		}

		// A tap is a touch and a mouse press at once, as on a phone; more fingers may touch with it.
		public static void Tap(Vector2 at, params Vector2[] more) { Input.Set(at, true, TouchPhase.Began, more); Frame(); }

		// A mouse press alone, for buttons drawn with GUI.
		public static void Click(Vector2 at) { Input.Set(at, true, null); Frame(); }

		// A finger put on the object and moved in small steps to the point.
		public static void Drag(GameObject touched, Vector2 to)
		{
			var at = new Vector2(touched.transform.position.x, touched.transform.position.y);
			Tap(at);
			while (at.x != to.x || at.y != to.y)
			{
				at = new Vector2(at.x + Math.Clamp(to.x - at.x, -4, 4), at.y + Math.Clamp(to.y - at.y, -4, 4));
				Input.Set(at, false, TouchPhase.Moved);
				Frame();
			}
		}

		// A frame in which two objects touch, after Start and before Update: a collision or, with
		// trigger, a trigger entry on both sides.
		public static void Contact(GameObject a, GameObject b, bool trigger)
		{
			beforeUpdate = () =>
			{
				foreach (var (self, other) in new[] { (a, b), (b, a) })
					foreach (var c in self.components.ToList())
						if (trigger) Message(c, "OnTriggerEnter", other.GetComponent<Collider>());
						else Message(c, "OnCollisionEnter", new Collision(other));
			};
			Frame();
		}

		// A frame in which the method is called on every script of the object, as SendMessage does.
		public static void Send(GameObject target, string method)
		{
			beforeUpdate = () => { foreach (var c in target.components.ToList()) Message(c, method); };
			Frame();
		}

		internal static void Added(Component c)
		{
			if (awaiting != null) awaiting.Add(c);
			else Message(c, "Awake");
		}

		// Calls the named method of a script, whatever its access; one that returns IEnumerator runs
		// as a coroutine. An exception is printed and the frame goes on.
		internal static void Message(Component c, string name, params object[] args)
		{
			if (c is not MonoBehaviour script || script == null) return;
			var key = (c.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var t = c.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				if (method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator steps) script.StartCoroutine(steps);
			}
			catch (Exception e) { Report(c, name, e); }
		}

		// `yield return null` waits a frame, WaitForSeconds that much scaled time.
		internal static void Advance(Coroutine c)
		{
			try
			{
				if (!c.steps.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e)
			{
				c.done = true;
				var name = c.steps.GetType().Name;
				Report(c.owner, name.Substring(1, Math.Max(0, name.IndexOf('>') - 1)), e);
				return;
			}
			c.frame = frame + 1;
			c.at = c.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		static void Report(Component c, string method, Exception e) =>
			Output("Exception in " + c.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message.Replace('\n', ' '));

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				objects.Remove(g);
				foreach (var c in g.components) c.destroyed = true;
				foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
				g.transform.parent = null;
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		// The scene is cleared, the builder makes the new one, then its scripts get Awake.
		static void LoadPending()
		{
			var scene = pendingLevel;
			pendingLevel = null;
			foreach (var o in objects.ToList()) Kill(o);
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			Application.loadedLevelName = scene;
			Output("[scene] " + scene);
			awaiting = new List<Component>();
			try { Builder(scene); }
			finally
			{
				var built = awaiting;
				awaiting = null;
				foreach (var c in built) Message(c, "Awake");
			}
		}
	}
}
