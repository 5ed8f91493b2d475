using UnityEngine;

public class character_twoUI : MonoBehaviour {
    public GameObject InputControl;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



    /// <summary>
    /// Press and release form a pair: useHold stays true from press until release.
    /// </summary>
    public void InteractPress()
    {
        InputControl.GetComponent<InputControl>().useHold = true;
    }

    public void InteractRelease()
    {
        InputControl.GetComponent<InputControl>().useHold = false;
    }
}
