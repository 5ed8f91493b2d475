using UnityEngine;

/// <summary>
/// The stage to play and the highest stage unlocked, as UIController.LoadNextLevel and LevelComlete
/// saved them. Read in Awake, before UIController.Start reads currentScenePart; 1 when nothing is
/// saved yet.
/// </summary>
public class LevelManager : MonoBehaviour {

	public int currentScenePart;
	public int MaxSceneOne;

	void Awake () {
		currentScenePart = PlayerPrefs.GetInt ("CurrentSceneOne", 1);
		MaxSceneOne = PlayerPrefs.GetInt ("MaxSceneOne", 1);
	}
}
