using UnityEngine;

/// <summary>
/// Sits on an arm collider; whichever of ps or eai is assigned decides who is hitting whom.
/// </summary>
public class hitchecktwo : MonoBehaviour {

    // Use this for initialization
    //spheres for hitting of partner
    public PlayerScript ps;
    public enemyaitwo eai;
    public string HitObjectTag = "Enemy";
    
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag(HitObjectTag))
        {
            Debug.Log(col.gameObject.name + " " + gameObject.name);
            
            // Only the right forearm bone counts as a hitting limb.
            if (gameObject.name == "mixamorig:RightForeArm")
            {
                // ps is checked first, so if both are set the eai branch never runs.
                if (ps)//when player hit enemy or other way
                {
                    Debug.Log("ps");

                    // The struck collider must carry enemyaitwo; canBeHit stops one contact from
                    // counting twice.
                    if (ps.hitting && col.GetComponent<enemyaitwo>().canBeHit)
                    {
                        col.GetComponent<enemyaitwo>().SetCanBeHit();
                        col.gameObject.GetComponent<enemyaitwo>().GetHit();
                        Debug.Log("Player hit");
                    }
                }

                else if (eai)
                {
                    Debug.Log("eai");
                    if (eai.hitting)
                    {
                        Debug.Log("enemyhitting");
                        col.gameObject.GetComponent<PlayerScript>().GetHit();
                        // Clearing hitting lets one enemy swing land at most once.
                        eai.hitting = false;
                    }

                }
            }  
            }
        }
    }
