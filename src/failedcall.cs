using UnityEngine;

public class failedcall : MonoBehaviour
{

	public GameObject CAmera;
	public bool levelcall;
	public bool failcall;
	public bool iskin  = true;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	/// <summary>
	/// Runs every physics step while overlapping; failcall lets a bus inside start LevelFailed only
	/// once.
	/// </summary>
	void OnTriggerStay (Collider col)
	{
				if (col.gameObject.tag == "Bus" && !failcall) {
						CAmera.SetActive (true);
            GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelFailed", 3);
            failcall = true;

        }

		if (col.gameObject.tag == "Player") {
			Debug.Log (col.gameObject.GetComponent<Rigidbody> ().velocity.magnitude);
			// The player must be nearly stopped, under 2 units per second, to finish; levelcall
			// lets LevelComplete start only once.
			if (col.gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 2f) {
				Debug.Log ("Collided");
			
				if (!levelcall) {
				GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelComplete", 3);
					levelcall = true;
				}
				// Freezes the player in place and hides InGame if it is still active.
				col.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			
				if (GameObject.Find ("InGame")) {
					GameObject.Find ("InGame").SetActive (false);
				}
				Debug.Log ("PlayerCollided");
				CAmera.SetActive (true);
			}
		}
    }

  
}
