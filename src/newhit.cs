/*
 * Trigger zone under an enemy: the Player entering makes the parent enemyaitwo start hitting and
 * face the player, and leaving makes it stop.
 */
using UnityEngine;

public class newhit : MonoBehaviour {

    // Use this for initialization
    //for enemy hiting
    void Start () {
        Debug.Log(transform.parent);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            transform.parent.gameObject.GetComponent<enemyaitwo>().starthitting();
            // LookAt uses the player's position once, at entry, not while the player stays inside.
            transform.parent.LookAt(other.gameObject.transform.position);
        }
    }
    void OnTriggerExit(Collider ext)
    {
        if (ext.gameObject.tag == "Player")
        {
            transform.parent.gameObject.GetComponent<enemyaitwo>().stophitting();
            Debug.Log("PlayernotCollided2");
        }
    }
}
