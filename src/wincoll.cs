using UnityEngine;

public class wincoll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    //level complete
    void OnTriggerEnter(Collider col)
    {
        // levelfaile, set below, keeps LevelComplete from starting more than once.
        if (col.gameObject.tag == "Player" && !levelfaile)
        {
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelComplete", 2);
            levelfaile = true;
        }
    }
    public bool levelfaile;
}
