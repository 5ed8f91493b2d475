// Stand-in for the first-person controller's input state (outside code): the buttons of the UI set
// these holds, and the controller reads them.
using UnityEngine;

public class InputControl : MonoBehaviour {
	public bool useHold;
	public bool zoomHold;
	public bool fireHold;
}
