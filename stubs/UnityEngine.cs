// Stand-in for the Unity engine (UnityEngine): the objects, components and values that the game's
// scripts call. No renderer, no collision detection, no audio output: a component keeps what it was
// asked to do. The scenes and the frames are in UnityPlayer.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Marks the object and its components destroyed at once; Unity defers destruction to the
		/// end of the current frame, so there the object still reads as live until then.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Component c in go.components) {
					c.destroyed = true;
				}
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component) target).gameObject).kept = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = (object) a == null || a.destroyed;
			bool bNull = (object) b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject> ();

		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive (bool value) {
			active = value;
			UnityPlayer.Wake (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			Component c = (Component) Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			UnityPlayer.Wake (this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T found && !c.destroyed) {
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined just matches nothing and gives null here, while Unity throws
		/// for it.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return all.Find (go => !go.destroyed && go.active && go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public Coroutine StartCoroutine (System.Collections.IEnumerator routine) {
			return UnityPlayer.StartCoroutine (this, routine);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public class Transform : Component {
		/// <summary>
		/// A field here, so position.x can be assigned in place; in Unity position is a property
		/// that returns a copy, and that assignment does not compile.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;

		public void Translate (float x, float y, float z) {
			position = new Vector3 (position.x + x, position.y + y, position.z + z);
		}
	}

	public class Camera : Component {
		public static Camera main {
			get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); }
		}
	}

	public class Material {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1f;
	}

	public class Collider2D : Component {
	}

	public class Animator : Component {
		public readonly List<string> played = new List<string> ();
		public readonly List<string> triggered = new List<string> ();

		public void Play (string stateName) {
			played.Add (stateName);
		}

		public void SetTrigger (string name) {
			triggered.Add (name);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public float volume = 1f;
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip) {
			played.Add (clip);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Keeps the angles it was made from.
	public struct Quaternion {
		public Vector3 eulerAngles;

		/// <summary>
		/// Unity's eulerAngles reads back in 0 to 360, so Euler (0, 0, -30) gives z 330 there but
		/// -30 here.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public static int RoundToInt (float f) {
			return (int) Math.Round (f);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static float Range (float minInclusive, float maxInclusive) {
			return minInclusive + (float) random.NextDouble () * (maxInclusive - minInclusive);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float realtimeSinceStartup;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	// Nobody is signed in here: each call prints what was asked and answers false.
	public static class Social {
		public static readonly SocialPlatforms.Impl.LocalUser localUser = new SocialPlatforms.Impl.LocalUser ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Console.WriteLine ("Social: report score " + score + " to leaderboard " + board + ": not signed in");
			callback (false);
		}

		public static void ShowLeaderboardUI () {
			Console.WriteLine ("Social: show the leaderboard: not signed in");
		}
	}
}

namespace UnityEngine.SocialPlatforms.Impl {

	public class LocalUser {
		public void Authenticate (System.Action<bool> callback) {
			System.Console.WriteLine ("Social: sign-in asked: not signed in");
			callback (false);
		}
	}
}
