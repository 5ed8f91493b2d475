using UnityEngine;
using System.Collections;
using UnityStandardAssets.Characters.ThirdPerson;

public class activeafterdeath : MonoBehaviour
{
	public GameObject activ_enemy;
	public GameObject solider;
	// Use this for initialization
	void Start ()
	{
	
	}

	/// <summary>
	/// Three seconds after solider is gone, enables activ_enemy and destroys this watcher object.
	/// </summary>
	IEnumerator acdeath ()
	{
		yield return new WaitForSeconds (3f);
		activ_enemy.SetActive (true);
		Destroy (this.gameObject);
	
	
	}
	// Update is called once per frame
	void Update ()
	{

		// Destroyed Unity objects compare equal to null, so this fires once solider is destroyed.
		if (solider == null) {
			StartCoroutine (acdeath ());
		}
	}
}
