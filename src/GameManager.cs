using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the stage's enemy count and ends the stage: LevelComplete and LevelFailed are started by
/// name with a delay, an int or a float, and then show the UIController's panel.
/// </summary>
public class GameManager : MonoBehaviour {

	public int enemiesDefeated;
	public int levelEnemies;
	public bool ended;
	public GameObject gameplayAmbience1;
	public GameObject gameplayAmbience2;

	IEnumerator LevelComplete (float delay) {
		ended = true;
		yield return new WaitForSeconds (delay);
		GameObject.Find ("UIController").GetComponent<UIController> ().LevelComlete ();
	}

	IEnumerator LevelFailed (float delay) {
		ended = true;
		yield return new WaitForSeconds (delay);
		GameObject.Find ("UIController").GetComponent<UIController> ().LevelFailed ();
	}
}
