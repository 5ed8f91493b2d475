using UnityEngine;

public class colourchange : MonoBehaviour {


    public Renderer rend;
    public Color colorStart = Color.red;
    public Color colorEnd = Color.green;
    public float duration = 1f;
    // Use this for initialization
    void Start () {
        rend = GetComponent<Renderer>();
    }
	
	// Update is called once per frame
	void Update () {


     


        // PingPong runs from 0 up to duration and back, so lerp cycles 0 to 1 to 0; with duration
        // 1, each sweep lasts one second.
        float lerp = Mathf.PingPong(Time.time, duration) / duration;
        rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);

    }
}
