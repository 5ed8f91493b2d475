using UnityEngine;

public class bonushit : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	/// <summary>
	/// On player contact, shows the player's bonus hit button and hides this pickup.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			col.gameObject.GetComponent<PlayerScript> ().hitbonusbutton.SetActive (true);
			this.gameObject.SetActive (false);
		}
	
	
	
	}
}
