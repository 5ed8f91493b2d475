/*
 * When the player enters this trigger it hides itself, hides the object named "playerarrow" if
 * Find returns one, and activates every enemy in ennnmyactive, so it fires once.
 */
using UnityEngine;

public class ennnnnm : MonoBehaviour {
    public GameObject[] ennnmyactive;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag =="Player")
        {
            this.gameObject.SetActive(false);
			if (GameObject.Find ("playerarrow")) {
				GameObject.Find ("playerarrow").SetActive (false);
			}

            foreach(GameObject enemy in ennnmyactive)
            {
                enemy.SetActive(true);
            }
        }
    }

}
