using UnityEngine;

public class disgetcar : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        foreach (GameObject enemyCar in GameObject.FindGameObjectsWithTag("EnemyCar"))
        {
            // Checked every frame: the first EnemyCar more than 200 units away starts LevelComplete
            // with argument 3; levelcall lets it start only once.
            if (Vector3.Distance(transform.position,enemyCar.transform.position)>200 && !levelcall)
            {
                	GameObject.Find ("GameManager").GetComponent<GameManager> ().StartCoroutine ("LevelComplete", 3);
                	levelcall = true;
            }
        }
	
	}
    public bool levelcall;
}
