using UnityEngine;
using System.Collections;

public class dis : MonoBehaviour {

	public float offtimer = 3f;


	/// <summary>
	/// Deactivates this object offtimer seconds (default 3) after its first Start.
	/// </summary>
	IEnumerator disable ()
	{
		yield return new WaitForSeconds (offtimer);
		gameObject.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		StartCoroutine (disable ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
