/*
 * Saves progress to PlayerPrefs when the player enters a checkpoint trigger: it counts checkpoints
 * reached, flags which one was touched, and stores the player's health and the enemies-defeated
 * tally. The GameObject's name picks the branch, "checkpoint" or "checkpoint 2".
 */
using UnityEngine;
using System.Collections;

public class checkpoint : MonoBehaviour
{
	public static Vector3 spawnpos;
	public GameObject save_show;


	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	IEnumerator save_active ()
	{
		yield return new WaitForSeconds (3f);
		save_show.SetActive (false);
	}

	void OnTriggerEnter (Collider col)
	{

		if (col.gameObject.tag == "Player") {
			save_show.SetActive (true);
			if (this.name == "checkpoint") {
				StartCoroutine (save_active ());

				// GetInt returns 0 for a missing key, so the first checkpoint reached stores 1,
				// the second 2.
				PlayerPrefs.SetInt ("checkpoint", PlayerPrefs.GetInt ("checkpoint") + 1);
				PlayerPrefs.SetInt ("checkpoint1", 1);
				// Touching this one turns an earlier flag of 1 on the other checkpoint into 2.
				if (PlayerPrefs.GetInt ("checkpoint2") == 1) {
					PlayerPrefs.SetInt ("checkpoint2", 2);
				}

				// The object stays active here so the save_active coroutine can still hide
				// save_show; turning off the collider and the floppy mesh stops a second save.
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				this.gameObject.transform.FindChild ("floppy").GetComponent<MeshRenderer> ().enabled = false;

				PlayerPrefs.SetInt ("PlayerHealth", col.gameObject.GetComponent<HealthManager> ().health);
				PlayerPrefs.SetInt ("Enemydefeat", GameObject.Find ("GameManager").GetComponent<GameManager> ().enemiesDefeated);
			} else if (this.name == "checkpoint 2") {
				PlayerPrefs.SetInt ("checkpoint", PlayerPrefs.GetInt ("checkpoint") + 1);
				PlayerPrefs.SetInt ("checkpoint2", 1);
				if (PlayerPrefs.GetInt ("checkpoint1") == 1) {
					PlayerPrefs.SetInt ("checkpoint1", 2);
				}
				this.gameObject.SetActive (false);

				PlayerPrefs.SetInt ("PlayerHealth", col.gameObject.GetComponent<HealthManager> ().health);
				PlayerPrefs.SetInt ("Enemydefeat", GameObject.Find ("GameManager").GetComponent<GameManager> ().enemiesDefeated);
			}
		}
	}
}
