using UnityEngine;
using System.Collections;

public class lift : MonoBehaviour {

    // Use this for initialization
    //Lift mechanism
    public GameObject elevator;
    public GameObject camerashaska;
    public string animplay;
    public bool isenter;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    //triggering lift mechanism
    void OnTriggerEnter(Collider col)
    {
        // isenter makes the lift start only on the first player entry.
        if (col.gameObject.tag == "Player" && !isenter)
        {
            elevator.GetComponent<Animator>().Play(animplay);
            // Parenting the player to the elevator carries it along with the animated ride.
            col.transform.parent = elevator.transform;
            StartCoroutine(playeroff());
            camerashaska.SetActive(true);
            isenter = true;
        }
    }
    //removing from trigger
    public IEnumerator playeroff()
    {
        // After six seconds the tagged player is unparented and this trigger switched off.
        yield return new WaitForSeconds(6);
        GameObject.FindGameObjectWithTag("Player").transform.parent = null;
        this.gameObject.SetActive(false);
    }
}
