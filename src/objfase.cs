using UnityEngine;
using System.Collections;

public class objfase : MonoBehaviour {

    // Use this for initialization
    //for offing objects after level faile n win
    public float offtimer;
    public GameObject[] obje_tre;
    void Start () {
		// Waits offtimer seconds, then swaps this object for obje_tre.
		StartCoroutine(obj_disable());
	}
	

    public IEnumerator obj_disable()
    {
        yield return new WaitForSeconds(offtimer);
        // Deactivation stops this coroutine only at its next yield, so the loop below still runs.
        this.gameObject.SetActive(false );
        // An empty array skips both the log and the loop.
        if (obje_tre.Length > 0)
        {
            Debug.Log("truepolice");
            foreach(GameObject obj in obje_tre)
            {
                obj.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
