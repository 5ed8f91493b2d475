using UnityEngine;

/// <summary>
/// The player's melee: the punch buttons hold hitting while pressed, an enemy's punch costs 10 health,
/// and the bonus button hits every enemy in reach.
/// </summary>
public class PlayerScript : MonoBehaviour {

	public bool hitting;
	public GameObject hitbonusbutton;

	public void PunchDown () {
		hitting = true;
		GetComponent<Animator> ().SetTrigger ("Punch");
	}

	public void PunchUp () {
		hitting = false;
	}

	/// <summary>
	/// An enemy's punch landed; at 0 health or below the stage fails 3 seconds later.
	/// </summary>
	public void GetHit () {
		hitting = false;
		GetComponent<Animator> ().SetTrigger ("GetHit");
		GetComponent<HealthManager> ().health -= 10;
		if (GetComponent<HealthManager> ().health <= 0) {
			GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelFailed", 3);
		}
	}

	/// <summary>
	/// Every active enemy within 2 units, where enemyaitwo fights, takes a hit; the button then hides
	/// until the next bonus pickup.
	/// </summary>
	public void attackbonus () {
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag ("Enemy")) {
			if (Vector3.Distance (transform.position, enemy.transform.position) < 2f) {
				enemy.GetComponent<enemyaitwo> ().GetHit ();
			}
		}
		hitbonusbutton.SetActive (false);
	}
}
