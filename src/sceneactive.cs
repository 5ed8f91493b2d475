using UnityEngine;

public class sceneactive : MonoBehaviour {

    // Use this for initialization
    //activation mechanism
    public GameObject[] cameraactive;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Switching this off first makes it one-shot; the loop still runs in this call.
            this.gameObject.SetActive(false);
            foreach (GameObject o in cameraactive)
            {
                o.SetActive(true);
            }
        }
    }
}
