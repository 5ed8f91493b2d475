/*
 * When the player enters this trigger it shows CAmera and cctvsprite, starts GameManager's
 * LevelFailed coroutine with argument 3, and plays this object's AudioSource.
 */
using UnityEngine;

public class firstcollider : MonoBehaviour
{
	public GameObject CAmera;
	public GameObject cctvsprite;
	public bool levelcall;
	public bool iskin  = true;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {
				CAmera.SetActive (true);
				cctvsprite.SetActive (true);

				GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelFailed", 3);
     
			gameObject.GetComponent<AudioSource> ().Play ();

		}



	}

}
