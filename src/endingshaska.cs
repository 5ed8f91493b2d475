using UnityEngine;

public class endingshaska : MonoBehaviour {
    public GameObject camerashaska;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



    /// <summary>
    /// Player entry enables camerashaska and starts GameManager's LevelComplete coroutine by name
    /// with 2f.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            camerashaska.SetActive(true);
			GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelComplete", 2f);
        }
    }



}
