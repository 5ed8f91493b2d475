// Stand-in for the waypoint path mover (outside code): it moves its object forward along its path
// at speed units a second until Stop.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public float speed = 5f;
	bool stopped;

	void Update () {
		if (!stopped) {
			transform.Translate (0, 0, speed * Time.deltaTime);
		}
	}

	public void Stop () {
		stopped = true;
	}
}
