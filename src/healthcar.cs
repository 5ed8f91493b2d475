/*
 * Applies collision damage to the car: touching a building or enemy car costs 10 health, then
 * ishit blocks further damage until the aaaa coroutine clears it four seconds later, so rapid
 * repeat contacts count once.
 */
using UnityEngine;
using System.Collections;

public class healthcar : MonoBehaviour {

	public bool ishit;

    public GameObject[] fire;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    //collission fir car n buildings
    void OnCollisionEnter(Collision col)
    {
        if (!ishit)
        {

            if (col.gameObject.tag == "buildings" || col.gameObject.tag == "EnemyCar")
            {
                GetComponent<HealthManager>().health -= 10;
                Debug.Log("Collided");
                ishit = true;
                StartCoroutine(aaaa());

                // Only an exact zero triggers failure: the body freezes, GameManager's LevelFailed
                // starts with 3, and each fire object is shown.
                if (GetComponent<HealthManager>().health == 0)
                {
                    gameObject.GetComponent<Rigidbody>().isKinematic = true;

                    GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 3);
                    foreach (GameObject  flame in fire)
                    {
                        flame.SetActive(true);
                    }
                }
            }
        }

        }


    //boollfor hit in 4secs
    public IEnumerator aaaa()
    {
        yield return new WaitForSeconds(4);
        ishit = false;

    }

 
}
