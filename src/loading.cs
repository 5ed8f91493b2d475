using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //loadinng delay
        StartCoroutine(showmenu());
        // WaitForSeconds uses scaled time, so a leftover timeScale of zero would stall showmenu.
        Time.timeScale = 1f;
      
    }
    //loadinng delay
    IEnumerator showmenu()
    {
        yield return new WaitForSeconds(4);
        Mainmenu.SetActive(true);
        this.gameObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {

        
        
	}
    public GameObject Mainmenu;

    public GameObject adds_controller;
}
