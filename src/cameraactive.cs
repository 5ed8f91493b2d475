using UnityEngine;
using System.Collections;

public class cameraactive : MonoBehaviour
{
	public GameObject sec_camera;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (switchcamera ());
	}

	/// <summary>
	/// After one second, switches the view to sec_camera; two seconds later, destroys both cameras.
	/// </summary>
	IEnumerator switchcamera ()
	{
		yield return new WaitForSeconds (1f);	
		sec_camera.SetActive (true);
		GetComponent<Camera> ().enabled = false;
		yield return new WaitForSeconds (2f);	

		Destroy (this.gameObject);
		Destroy (sec_camera);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
