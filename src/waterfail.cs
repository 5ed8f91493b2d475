using UnityEngine;

public class waterfail : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider pl)
    {
        if (pl.gameObject.tag == "Player")
        {
            // Each player entry starts another LevelFailed coroutine with argument 2.
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 2);
          
        }
    }
}
