/*
 * Ends the level by trigger: a Bus entering starts LevelFailed, while the Player starts
 * LevelComplete, hides InGame and can freeze its Rigidbody; both cases turn on CAmera.
 */
using UnityEngine;

public class newscccc : MonoBehaviour {

    // Use this for initialization
    //for level fail if car or player hit policeman
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bus")
        {
            CAmera.SetActive(true);
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 3);
           

        }
        if (col.gameObject.tag == "Player")
        {
            // levelcall keeps repeated Player entries from starting LevelComplete again, though
            // the later steps still run each time.
            if (!levelcall)
            {

                GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelComplete", 3);
                
                levelcall = true;
            }
            
            if (iskin)
            {
                col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                
            }

            if (GameObject.Find("InGame"))
            {
                GameObject.Find("InGame").SetActive(false);
            }
            Debug.Log("PlayerCollided");
            CAmera.SetActive(true);
        }
    }
    public GameObject CAmera;
    public bool levelcall;
    
    /// <summary>
    /// Defaults to true, so the player's Rigidbody is made kinematic unless cleared in the
    /// inspector.
    /// </summary>
    public bool iskin = true;
}
