// Stand-in of the game's engine, not the engine itself: objects, components and the shortcut
// properties the scripts use. No drawing, no sound output, no physics solver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public override string ToString() => name + " (" + GetType().FullName + ")";
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		// Copies the object with its tag and components; the copy's scripts get Awake, then Start.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			// Only the object's own components are copied, each a shallow copy, and its children
			// are not, unlike Unity, which copies the whole hierarchy.
			var added = source.components.Where(c => c is not Transform).Select(c => c.CopyTo(copy)).ToList();
			foreach (var c in added) Host.Message(c, "Awake");
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		// Deferred to the end of the frame, or t seconds of scaled time later; null is ignored and a
		// transform is refused, as in the engine.
		public static void Destroy(Object obj, float t = 0)
		{
			if (obj is Transform) Debug.Log("Can't destroy Transform component of '" + obj.name + "'");
			else if (obj != null) Host.doomed.Add((obj, Time.time + t));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.go = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		// "a" is the first active object named a, "a/b" its child named b; null when none.
		public static GameObject Find(string path)
		{
			var parts = path.Split('/');
			var found = Host.objects.FirstOrDefault(o => o.name == parts[0]);
			foreach (var part in parts.Skip(1))
				found = found?.transform.children.Select(t => t.gameObject).FirstOrDefault(o => o.name == part);
			return found;
		}

		/// <summary>
		/// A tag that no object carries gives null here, even one never defined, where Unity throws
		/// for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.objects.FirstOrDefault(o => o.tag == tag);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public Renderer renderer => go.renderer;
		public AudioSource audio => go.audio;
		public Animation animation => go.animation;
		public Rigidbody rigidbody => go.rigidbody;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);

		internal Component CopyTo(GameObject target)
		{
			var c = (Component)MemberwiseClone();
			c.go = target;
			if (c is MonoBehaviour m) m.started = false;
			target.components.Add(c);
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Host.Output("" + message);

		// The first step runs at once, before this returns.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, steps = routine };
			Host.Advance(c);
			if (!c.done) Host.routines.Add(c);
			return c;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal int frame;
		internal float at;
		internal bool done;
	}

	sealed class Invoke
	{
		internal MonoBehaviour owner;
		internal string method;
		internal float next, rate;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;
		/// <summary>
		/// Each transform keeps its own position, so moving a parent does not move its children,
		/// unlike Unity.
		/// </summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public Vector3 right => rotation * new Vector3(1, 0, 0);

		public Transform parent
		{
			get => up;
			set { up?.children.Remove(this); up = value; value?.children.Add(this); }
		}

		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);
	}

	public class Renderer : Behaviour
	{
		public Material material { get; set; } = new Material();
	}

	public class Material
	{
		public Texture mainTexture { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Playback never advances: isPlaying stays true until Stop, and the name argument is
		/// ignored, while in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Play(string animation) => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Stop(string animation) => isPlaying = false;
	}

	// Keeps its state and prints one line a call; no sound is made.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Pause or Stop, while in Unity it turns false when a clip that
		/// does not loop ends.
		/// </summary>
		public void Play() { isPlaying = true; Say("plays", clip); }
		public void PlayOneShot(AudioClip oneShot) => Say("plays once", oneShot);
		public void Pause() { isPlaying = false; Say("pauses", clip); }
		public void Stop() { isPlaying = false; Say("stops", clip); }
		void Say(string what, AudioClip c) => Host.Output("[sound] " + name + " " + what + " " + (c == null ? "nothing" : c.name));
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool useGravity { get; set; } = true;
		/// <summary>
		/// The force goes straight into velocity, with no mass or time step, unlike Unity's default
		/// force mode.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force;
	}

	// A box: centre at the transform's position, size its localScale.
	public class Collider : Behaviour { }

	public class Collision
	{
		internal Collision(GameObject other) => gameObject = other;
		public GameObject gameObject { get; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}

	// One screen unit is one world unit; rays run along +z from the camera's depth.
	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, transform.position.z + position.z);
	}
}
