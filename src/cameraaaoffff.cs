using UnityEngine;
using System.Collections;

public class cameraaaoffff : MonoBehaviour
{
	public GameObject[] offfff;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (starttttofffff ());
	}

	/// <summary>
	/// Three seconds after Start, deactivates every object listed in offfff.
	/// </summary>
	public IEnumerator starttttofffff ()
	{

		yield return new WaitForSeconds (3f);

		foreach (GameObject obj in offfff) {
			obj.SetActive (false);
		}
	
	}
	// Update is called once per frame
	void Update ()
	{
	
	}

}
