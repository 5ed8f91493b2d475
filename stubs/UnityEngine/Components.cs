// Stand-in for the game engine (UnityEngine), which no machine here has: the built-in components that
// src/ uses, holding state only. There is no physics solver, renderer, audio or animation clip here:
// the host program says which objects touch.
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class CapsuleCollider : Collider {
	}

	/// <summary>
	/// What a collision message carries: the other object.
	/// </summary>
	public class Collision {
		public GameObject gameObject { get; }

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Material {
		public Color color;

		public override string ToString () {
			return color.ToString ();
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class AudioListener : Behaviour {
	}

	public class Camera : Behaviour {
	}

	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
	}

	/// <summary>
	/// Keeps the state played, the bools and the last trigger. Clips do not exist here, so their
	/// animation events are given by the scene: events maps a trigger to the method that its clip
	/// calls on this object, and setting the trigger sends that message.
	/// </summary>
	public class Animator : Behaviour {
		public string state;
		public string trigger;
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public readonly Dictionary<string, string> events = new Dictionary<string, string> ();

		public void Play (string stateName) {
			state = stateName;
		}

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		public void SetTrigger (string name) {
			trigger = name;
			if (events.TryGetValue (name, out string method)) {
				gameObject.SendMessage (method);
			}
		}
	}
}
