// Stand-in for Unity's player loop and scene loading (UnityEngine, UnityEngine.SceneManagement). The
// example registers a builder for each scene name and runs the frames; a trigger contact is one call.
// Messages (Awake, Start, FixedUpdate, Update, OnGUI, OnTriggerEnter2D) are found by name, as Unity
// does, and one that throws is printed, as Unity's console would, while the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double until;
		internal bool done;
	}

	public static class UnityPlayer {
		const float Step = 0.02f;
		const float Gravity = 9.81f;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static bool loading;
		static double gameTime, fixedTime;

		public static void AddScene (string sceneName, Action build) {
			scenes[sceneName] = build;
		}

		// Destroys what DontDestroyOnLoad did not keep, builds the scene, then wakes its active objects.
		internal static void Load (string sceneName) {
			if (!scenes.TryGetValue (sceneName, out Action build)) {
				Console.WriteLine ("Scene '" + sceneName + "' is not in this build: nothing loaded");
				return;
			}
			foreach (GameObject go in GameObject.all.ToArray ()) {
				if (!go.kept) {
					Object.Destroy (go);
				}
			}
			GameObject.all.RemoveAll (go => go.destroyed);
			loading = true;
			try {
				build ();
			} finally {
				loading = false;
			}
			foreach (GameObject go in GameObject.all.ToArray ()) {
				Wake (go);
			}
		}

		// Awake runs once, when an object is first active outside a scene's building.
		internal static void Wake (GameObject go) {
			if (loading) {
				return;
			}
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour b && !b.awoken && IsActive (b)) {
					b.awoken = true;
					Send (b, "Awake");
				}
			}
		}

		// Real time moves on 0.02 s and game time 0.02 s times timeScale, with a physics step for each
		// 0.02 s of game time; then Update, OnGUI and the coroutines.
		public static void Frame () {
			Time.realtimeSinceStartup += Step;
			float scaled = Step * Time.timeScale;
			gameTime += scaled;
			fixedTime += scaled;
			foreach (MonoBehaviour b in Behaviours ()) {
				if (!b.started && IsLive (b)) {
					b.started = true;
					Send (b, "Start");
				}
			}
			while (Time.timeScale > 0 && fixedTime >= Step - 1e-6) {
				fixedTime -= Step;
				Time.deltaTime = Step;
				Broadcast ("FixedUpdate");
				foreach (GameObject go in GameObject.all.ToArray ()) {
					Rigidbody2D body = go.GetComponent<Rigidbody2D> ();
					if (body != null && !go.destroyed && go.activeSelf) {
						body.velocity.y -= Gravity * body.gravityScale * Step;
						go.transform.position.x += body.velocity.x * Step;
						go.transform.position.y += body.velocity.y * Step;
					}
				}
			}
			Time.deltaTime = scaled;
			Broadcast ("Update");
			Broadcast ("OnGUI");
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (!IsLive (c.owner)) {
					c.done = true;
				} else if (c.wait is WaitForSeconds ? gameTime >= c.until - 1e-6 : !(c.wait is Coroutine inner) || inner.done) {
					Resume (c);
				}
			}
			coroutines.RemoveAll (c => c.done);
			GameObject.all.RemoveAll (go => go.destroyed);
		}

		public static void Frames (float seconds) {
			for (int i = 0; i < Math.Round (seconds / Step); i++) {
				Frame ();
			}
		}

		// A trigger contact: each object's scripts get OnTriggerEnter2D with the other's collider.
		public static void Contact (GameObject a, GameObject b) {
			Collider2D colliderA = a.GetComponent<Collider2D> (), colliderB = b.GetComponent<Collider2D> ();
			foreach (Component c in a.components.ToArray ()) {
				if (c is MonoBehaviour script && IsLive (script)) {
					Send (script, "OnTriggerEnter2D", colliderB);
				}
			}
			foreach (Component c in b.components.ToArray ()) {
				if (c is MonoBehaviour script && IsLive (script)) {
					Send (script, "OnTriggerEnter2D", colliderA);
				}
			}
		}

		// Runs to the first yield at once.
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			Resume (c);
			if (!c.done) {
				coroutines.Add (c);
			}
			return c;
		}

		static void Resume (Coroutine c) {
			try {
				c.done = !c.routine.MoveNext ();
			} catch (Exception e) {
				c.done = true;
				Console.WriteLine (e.GetType ().Name + ": " + e.Message + " (" + c.owner.GetType ().Name + " coroutine)");
				return;
			}
			c.wait = c.done ? null : c.routine.Current;
			if (c.wait is WaitForSeconds w) {
				c.until = gameTime + w.seconds;
			}
		}

		static MonoBehaviour[] Behaviours () {
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject go in GameObject.all.ToArray ()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour b) {
						found.Add (b);
					}
				}
			}
			return found.ToArray ();
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.started && IsLive (b)) {
					Send (b, message);
				}
			}
		}

		static bool IsActive (MonoBehaviour b) {
			return !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeSelf;
		}

		static bool IsLive (MonoBehaviour b) {
			return b.awoken && IsActive (b);
		}

		static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke (b, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + b.GetType ().Name + "." + message + ")");
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	// Loading is immediate: the line after LoadScene already sees the new scene.
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			UnityPlayer.Load (sceneName);
		}
	}
}
