/*
 * Shows cardoorinteract while this object's collider touches one tagged "cardoor" and hides it
 * when that contact ends.
 */
using UnityEngine;

public class caractiveupdate : MonoBehaviour {
    public GameObject cardoorinteract;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "cardoor")
        {
            cardoorinteract.SetActive(true);
        }
    }


    /// <summary>
    /// These are collision callbacks, not trigger ones, so neither collider may be a trigger and
    /// one of them needs a Rigidbody.
    /// </summary>
    void OnCollisionExit(Collision colext)
    {
        if (colext.gameObject.tag == "cardoor")
        {
            cardoorinteract.SetActive(false);
        }
    }
}
