/*
 * Health pickup: on Player entry, if a Status object exists, its animation plays and, below 200
 * health, the player gains 50 and the pickup hides; otherwise the pickup stays for later.
 */
using UnityEngine;

public class healthinc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    //health incri
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            if (GameObject.Find("Status"))
            {
                GameObject.Find("Status").GetComponent<Animator>().Play("status");
                if (col.gameObject.GetComponent<HealthManager>().health<200)                {
                    col.gameObject.GetComponent<HealthManager>().health += 50;
                    

                    this.gameObject.SetActive(false);


                }
            }
        }
    }
}
