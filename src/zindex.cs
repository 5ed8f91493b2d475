using UnityEngine;

public class zindex : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves 0.01 per frame along local z, so 60 fps gives 0.6 per second.
        transform.Translate(0, 0, 0.01f);
    }
}
