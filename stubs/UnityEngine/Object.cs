// Stand-in for the game engine (UnityEngine), which no machine here has: the object model of a scene
// (objects, components, transforms), with only the members that src/ and the files beside it use.
// It renders nothing; the host program drives the frames through Engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// A destroyed object compares equal to null and tests false, as in the engine.
	/// </summary>
	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static bool operator == (Object a, Object b) {
			bool aGone = a is null || a.destroyed;
			bool bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool (Object o) {
			return !(o is null) && !o.destroyed;
		}

		public override bool Equals (object o) {
			return this == o as Object;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		public override string ToString () {
			return name + " (" + GetType ().FullName + ")";
		}

		/// <summary>
		/// A GameObject leaves the scene with its children; a component leaves its object.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ()) {
					Destroy (child.gameObject);
				}
				foreach (Component c in go.components) {
					c.destroyed = true;
				}
				go.transform.parent = null;
				go.destroyed = true;
				Engine.objects.Remove (go);
			} else if (obj is Component c && !(obj is Transform)) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			}
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = Copy (original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					((Component)c.MemberwiseClone ()).Attach (copy);
				}
			}
			foreach (Transform child in original.transform.children) {
				Copy (child.gameObject, copy.transform);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.Attach (this);
			Engine.objects.Add (this);
		}

		public GameObject (string name, params System.Type[] components) : this (name) {
			foreach (System.Type type in components) {
				AddComponent (type);
			}
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component AddComponent (System.Type type) {
			Component c = (Component)System.Activator.CreateInstance (type);
			c.Attach (this);
			return c;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// The first component assignable to T, so a subclass is found under its base.
		/// </summary>
		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public bool CompareTag (string value) {
			return tag == value;
		}

		/// <summary>
		/// Calls the method, private or public, on each script of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ()) {
				Engine.Call (script, methodName, value);
			}
		}

		// The finds see only objects active in the hierarchy.
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; private set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string value) {
			return gameObject.CompareTag (value);
		}

		internal virtual void Attach (GameObject owner) {
			gameObject = owner;
			owner.components.Add (this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		internal override void Attach (GameObject owner) {
			awoken = false;
			started = false;
			base.Attach (owner);
			Engine.scripts.Add (this);
		}

		/// <summary>
		/// Runs the routine to its first yield now; the frames resume it.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine (this, routine);
			Engine.coroutines.Add (c);
			Engine.Step (c);
			return c;
		}

		/// <summary>
		/// The method is found by name, private too; an int value reaches a float parameter. The name
		/// is kept for StopCoroutine (string).
		/// </summary>
		public Coroutine StartCoroutine (string methodName, object value = null) {
			Coroutine c = StartCoroutine ((IEnumerator)Engine.Invoke (this, Engine.Method (GetType (), methodName), value));
			c.name = methodName;
			return c;
		}

		/// <summary>
		/// Stops every routine of this script that was started by that method name.
		/// </summary>
		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in Engine.coroutines.Where (c => c.owner == this && c.name == methodName).ToArray ()) {
				Engine.End (c);
			}
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (!(parentTransform is null)) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (!(value is null)) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		public Transform FindChild (string name) {
			return children.FirstOrDefault (t => t.name == name);
		}

		/// <summary>
		/// Turns the yaw toward the target.
		/// </summary>
		public void LookAt (Vector3 target) {
			Vector3 d = target - position;
			eulerAngles = new Vector3 (eulerAngles.x, (float)(System.Math.Atan2 (d.x, d.z) * 180 / System.Math.PI), eulerAngles.z);
		}

		/// <summary>
		/// Moves along the object's own axes, turned by its yaw.
		/// </summary>
		public void Translate (float x, float y, float z) {
			double yaw = eulerAngles.y * System.Math.PI / 180;
			float sin = (float)System.Math.Sin (yaw);
			float cos = (float)System.Math.Cos (yaw);
			position = position + new Vector3 (x * cos + z * sin, y, z * cos - x * sin);
		}
	}
}
