using UnityEngine;
using System.Collections;

public class textshow : MonoBehaviour {

    // Use this for initialization
    //FOR TEXT PANNEL ON START third person mode choice
	void Start () {
        StartCoroutine(show());
	}
	
    public IEnumerator show()
    {
        // Start runs once, so re-enabling the panel later leaves it shown.
        yield return new WaitForSeconds(3);
        this.gameObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
		
	}
}
