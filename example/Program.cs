// The start: does the engine's part for the game's scripts and no more. It makes the scenes
// (Scenes), runs the frames, and turns each line typed on standard input into the contacts, button
// presses and settings that the engine would deliver. The scripts' own Debug.Log lines are its output.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {

	public static void Main () {
		Engine.buildScene = Scenes.Build;
		Engine.Load (0);
		Engine.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}

	/// <summary>
	/// One command; object names may be quoted and given as "Parent/child".
	/// </summary>
	public static void Run (string line) {
		string[] w = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Value).ToArray ();
		switch (w.Length == 0 ? "" : w [0]) {
		case "":
			break;
		case "load":
			Engine.Load (int.Parse (w [1]));
			Engine.Frame ();
			break;
		case "wait":
			Engine.Run (Number (w [1]));
			break;
		case "click":
			Find (w [1]).SendMessage (w [2], w.Length > 3 ? Find (w [3]) : null);
			break;
		case "enter":
		case "stay":
		case "exit":
			Touch (Find (w [1]), Find (w [2]), "OnTrigger" + char.ToUpper (w [0] [0]) + w [0].Substring (1), false);
			break;
		case "hit":
		case "part":
			Touch (Find (w [1]), Find (w [2]), w [0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit", true);
			break;
		case "move":
			Find (w [1]).transform.position = Vector (w);
			break;
		case "push":
			Find (w [1]).GetComponent<Rigidbody> ().velocity = Vector (w);
			break;
		case "set":
			PlayerPrefs.SetInt (w [1], int.Parse (w [2]));
			break;
		case "get":
			Console.WriteLine (w [1] + " = " + PlayerPrefs.GetInt (w [1]));
			break;
		case "show":
			Console.WriteLine (w.Length == 1 ? "time " + Time.time.ToString (CultureInfo.InvariantCulture) + " timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) : Show (Find (w [1])));
			break;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			break;
		}
	}

	/// <summary>
	/// Any object of the scene, inactive too, by name or "Parent/child" path.
	/// </summary>
	public static GameObject Find (string path) {
		string[] names = path.Split ('/');
		GameObject found = Engine.objects.FirstOrDefault (o => o.name == names [0] && o.transform.parent == null) ?? Engine.objects.FirstOrDefault (o => o.name == names [0]);
		foreach (string name in names.Skip (1)) {
			found = found == null ? null : found.transform.FindChild (name)?.gameObject;
		}
		if (found == null) {
			throw new ArgumentException ("no object " + path);
		}
		return found;
	}

	/// <summary>
	/// Both objects are told, each with the other's collider; there is no contact where either is
	/// inactive or its collider is off.
	/// </summary>
	static void Touch (GameObject a, GameObject b, string message, bool collision) {
		Collider ca = a.GetComponent<Collider> ();
		Collider cb = b.GetComponent<Collider> ();
		if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null || !ca.enabled || !cb.enabled) {
			Console.WriteLine ("no contact");
			return;
		}
		a.SendMessage (message, collision ? new Collision (b) : cb);
		b.SendMessage (message, collision ? new Collision (a) : ca);
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static Vector3 Vector (string[] w) {
		return new Vector3 (Number (w [2]), Number (w [3]), Number (w [4]));
	}

	static string Show (GameObject o) {
		string text = o.name + " active " + o.activeSelf + " in scene " + o.activeInHierarchy + " position " + o.transform.position;
		foreach (Component c in o.GetComponents<Component> ()) {
			text += "\n  " + c.GetType ().Name + ":";
			for (Type t = c.GetType (); t != typeof (Component) && t != typeof (UnityEngine.Object); t = t.BaseType) {
				foreach (MemberInfo m in t.GetMembers (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					if (m is FieldInfo f) {
						text += " " + f.Name + "=" + Value (f.GetValue (c));
					} else if (m is PropertyInfo p && p.GetIndexParameters ().Length == 0) {
						text += " " + p.Name + "=" + Value (p.GetValue (c));
					}
				}
			}
		}
		return text;
	}

	static string Value (object value) {
		if (value is UnityEngine.Object o) {
			return o ? o.name : "null";
		}
		if (value is IDictionary d) {
			return "{" + string.Join (", ", d.Keys.Cast<object> ().Select (k => k + "=" + d [k])) + "}";
		}
		if (value is IEnumerable list && !(value is string)) {
			return "[" + string.Join (", ", list.Cast<object> ().Select (Value)) + "]";
		}
		return value == null ? "null" : Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
