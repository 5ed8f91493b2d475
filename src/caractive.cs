using UnityEngine;

public class caractive : MonoBehaviour {
    public GameObject cardoorinteract;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



    /// <summary>
    /// Shows cardoorinteract only while the player is inside this trigger; leaving hides it again.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            cardoorinteract.SetActive(true);
        }
    }


    void OnTriggerExit(Collider colext)
    {
        if (colext.gameObject.tag == "Player")
        {
            cardoorinteract.SetActive(false);
        }
    }
}
