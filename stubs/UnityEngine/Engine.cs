// Stand-in for the game engine (UnityEngine), which no machine here has: the frame loop, coroutines,
// scene loading, time, saved values and the log. The host program builds the scenes and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's entry: a fixed frame step, so runs repeat.
	/// </summary>
	public static class Engine {
		public const float FrameStep = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static Action<int> buildScene;
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static int pendingLevel = -1;
		static int frame;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		/// <summary>
		/// Pending Awake and Start, then Update, then the coroutines that are due, then a level load.
		/// </summary>
		public static void Frame () {
			frame++;
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			scripts.RemoveAll (s => s.destroyed);
			foreach (MonoBehaviour s in scripts.ToArray ()) {
				if (!s.awoken && Live (s)) {
					s.awoken = true;
					Call (s, "Awake");
				}
			}
			foreach (MonoBehaviour s in scripts.ToArray ()) {
				if (!s.started && s.awoken && s.enabled && Live (s)) {
					s.started = true;
					Call (s, "Start");
				}
			}
			foreach (MonoBehaviour s in scripts.ToArray ()) {
				if (s.started && s.enabled && Live (s)) {
					Call (s, "Update");
				}
			}
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (!Live (c.owner)) {
					End (c);
				} else if (coroutines.Contains (c) && c.frame < frame && Time.time >= c.resumeAt) {
					Step (c);
				}
			}
			if (pendingLevel >= 0) {
				Load (pendingLevel);
			}
		}

		static bool Live (MonoBehaviour s) {
			return !s.destroyed && s.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Runs frames for the given seconds of frame time, whatever the time scale.
		/// </summary>
		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds / FrameStep); i > 0; i--) {
				Frame ();
			}
		}

		/// <summary>
		/// Every object leaves and the host's builder makes the scene of that index.
		/// </summary>
		public static void Load (int level) {
			pendingLevel = -1;
			foreach (GameObject o in objects.Where (o => o.transform.parent == null).ToArray ()) {
				Object.Destroy (o);
			}
			scripts.Clear ();
			coroutines.Clear ();
			Application.loadedLevel = level;
			buildScene (level);
		}

		internal static void Step (Coroutine c) {
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Report (e);
				more = false;
			}
			if (!more) {
				End (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = frame;
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
		}

		internal static void End (Coroutine c) {
			coroutines.Remove (c);
		}

		internal static MethodInfo Method (Type type, string name) {
			if (!methods.TryGetValue ((type, name), out MethodInfo found)) {
				for (Type t = type; found == null && t != typeof (MonoBehaviour); t = t.BaseType) {
					found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (m => m.Name == name);
				}
				methods [(type, name)] = found;
			}
			return found;
		}

		internal static object Invoke (MonoBehaviour script, MethodInfo method, object value) {
			ParameterInfo[] parameters = method.GetParameters ();
			if (parameters.Length == 0) {
				return method.Invoke (script, null);
			}
			Type type = parameters [0].ParameterType;
			return method.Invoke (script, new[] { type.IsPrimitive && value is IConvertible ? Convert.ChangeType (value, type) : value });
		}

		/// <summary>
		/// An exception thrown by a script is logged and the frame goes on.
		/// </summary>
		internal static void Call (MonoBehaviour script, string name, object value = null) {
			MethodInfo method = Method (script.GetType (), name);
			if (method == null) {
				return;
			}
			try {
				Invoke (script, method, value);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
		}

		static void Report (Exception e) {
			Debug.Log (e.GetType ().Name + ": " + e.Message + " " + e.StackTrace.Split ('\n') [0].Trim ());
		}
	}

	public sealed class Coroutine {
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal string name;
		internal float resumeAt;
		internal int frame;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}
	}

	/// <summary>
	/// Resumes once Time.time has advanced the seconds: scaled time, so never at timeScale 0.
	/// </summary>
	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the current frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message == null ? "Null" : message.ToString ());
		}
	}
}
