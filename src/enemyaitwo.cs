/*
 * Runs a melee enemy and its saved death state. Update punches the Player-tagged object while it
 * is within 2 units, and GetHit takes 50 health per hit. The hit that leaves health at zero or
 * below counts one defeat in gameManager, may write 1 under this GameObject's name in PlayerPrefs,
 * runs the scene part's unlock, and strips the enemy's physics and movement. Start reads that key
 * with the shared "checkpoint" count to decide whether the enemy stays hidden after a reload.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Characters.ThirdPerson;

public class enemyaitwo : MonoBehaviour
{

	public GameManager gameManager;
	public GameObject player;

	NavMeshAgent nma;

	Animator animator;
	HealthManager hm;

	bool inFightingStance;

	public bool hitting;
	public bool playerDetected = true;

	public GameObject bloodParticle;
	/// <summary>
	/// Each punch cycle waits this twice, before Punch and again before HitStick, so with 3 a cycle
	/// takes 6 seconds.
	/// </summary>
	public float reHitTime = 3f;

	public bool canBeHit = true;

	public GameObject forearm;
	public bool isDead;

	/// <summary>
	/// In scene part 1 this object is stopped through hoMove and plays busdoor; in parts 2 and 6 it
	/// is moved to this enemy's x and z and activated.
	/// </summary>
	public GameObject instantiateObject;
	public GameObject enableObject;
	public GameObject disableObject;
	public LevelManager lm;
	public GameObject healthpack;
	// Use this for initialization
	void Start ()
	{
		nma = GetComponent<NavMeshAgent> ();
		animator = GetComponent<Animator> ();
		hm = GetComponent<HealthManager> ();
		Debug.Log (PlayerPrefs.GetInt ("checkpoint"));

		lm = GameObject.Find ("LevelManager").GetComponent<LevelManager> ();

		// Parts 3 and 4: checkpoint count 0 resets this enemy's key to 0 and shows it; count 1
		// hides it only when its key is 2, so a kill saved as 1 still respawns.
		if (lm.currentScenePart == 4 || lm.currentScenePart == 3 ) {
			Debug.Log ("is4");
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				PlayerPrefs.SetInt (this.gameObject.name, 0);
				this.gameObject.SetActive (true);

			} else if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				if (PlayerPrefs.GetInt (this.gameObject.name) == 2) {
					this.gameObject.SetActive (false);
				} else {
					this.gameObject.SetActive (true);
				}
			}
		} else {
			Debug.Log ("not4");
			// Other parts: any nonzero count hides an enemy whose key is 1, and count 0 clears the
			// key so the enemy starts alive.
			if (PlayerPrefs.GetInt ("checkpoint") != 0) {
				if (PlayerPrefs.GetInt (this.gameObject.name) == 1) {
					this.gameObject.SetActive (false);
				}
			} else {
				PlayerPrefs.SetInt (this.gameObject.name, 0);
				this.gameObject.SetActive (true);
			}
		}


	
	}

	/// <summary>
	/// Only a saved 1 becomes 2, the value parts 3 and 4 hide at checkpoint count 1; other values
	/// are left as they are.
	/// </summary>
	public void pulickkey ()
	{
		if (PlayerPrefs.GetInt (this.gameObject.name) == 1) {
			PlayerPrefs.SetInt (this.gameObject.name, 2);
			Debug.Log ("call");
		}

	}

	public void resetplayerprefes ()
	{
		PlayerPrefs.SetInt (this.gameObject.name, 0);
	}

	void Update ()
	{		

		// Within 2 units it faces the player and starts or keeps the punch loop; moving out of
		// range stops the loop and cancels a pending punch.
		if (Vector3.Distance (this.gameObject.transform.position, GameObject.FindGameObjectWithTag ("Player").transform.position) < 2f) {
			starthitting ();
			this.gameObject.transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform.position);
		} else {
			stophitting ();
		}
	
		if (Application.loadedLevel == 0 && playerDetected && !gameManager.ended) {
			gameManager.gameplayAmbience1.SetActive (false);
			gameManager.gameplayAmbience2.SetActive (true);
			gameManager.StartCoroutine ("LevelFailed", 3f);
		}
	}

	void FixedUpdate ()
	{
	}

	public void starthitting ()
	{
		Debug.Log ("hitcall");
		animator.SetBool ("FightStance", true);

		// inFightingStance keeps one punch loop per enemy until stophitting ends it.
		if (!inFightingStance) {
			StartCoroutine ("StartPunching");
			inFightingStance = true;
		}
	}

	public void stophitting ()
	{
		animator.SetBool ("FightStance", false);
		// Stopping by name works because the loop is started, and restarts itself, through the
		// string overload.
		StopCoroutine ("StartPunching");
		inFightingStance = false;
	}

	public void SetCanBeHit ()
	{
		canBeHit = false;
		StartCoroutine ("CanBeHit");
	}

	IEnumerator CanBeHit ()
	{
		yield return new WaitForSeconds (1f);
		canBeHit = true;
	}

	IEnumerator StartPunching ()
	{
		// Player health is checked only at the start of each cycle; at 0 or below the loop ends
		// without punching.
		if (player.GetComponent<HealthManager> ().health > 0)
		{
			yield return new WaitForSeconds (reHitTime);


				animator.SetTrigger ("Punch");
			yield return new WaitForSeconds (reHitTime);
			animator.SetTrigger ("HitStick");
			StartCoroutine ("StartPunching");
		}
	}




	/// <summary>
	/// Repeats every 4 seconds with no stop condition: from 120 health it goes 70, 20, then -30 and
	/// sets Dead, after which it keeps playing GetHit without further damage.
	/// </summary>
	IEnumerator StartGettingHit ()
	{

		yield return new WaitForSeconds (4f);

		animator.SetTrigger ("GetHit");
		if (GetComponent<HealthManager> ().health > 0) {
			GetComponent<HealthManager> ().health -= 50;
		}

		if (GetComponent<HealthManager> ().health <= 0) {
			animator.SetBool ("Dead", true);
		}

		StartCoroutine (StartGettingHit ());


	}

	public void SetHittingTrue ()
	{
		hitting = true;
		Debug.Log ("SetHitting");
		StartCoroutine (SetHittingFalse ());
	}

	IEnumerator SetHittingFalse ()
	{
		yield return new WaitForSeconds (1.5f);
		hitting = false;
	}
	
	public void GetHit()
	{
		hitting = false;
		animator.SetTrigger("GetHit");

		if (hm.health > 0)
		{
			Instantiate(bloodParticle, new Vector3(transform.position.x + 0.007f, transform.position.y + 1.37f, transform.position.z - 0.13f), Quaternion.identity);
			hm.health -= 50;
		}

		if (hm.health <= 0)
		{
			StopCoroutine("StartPunching");
			hitting = false;
			// isDead makes the defeat count, PlayerPrefs record and unlocks run once even if
			// GetHit is called again after death.
			if (!isDead)
			{
			
				isDead = true;
				gameManager.enemiesDefeated ++;

				int randomchance = UnityEngine.Random.Range (0, 5);
				Debug.Log (PlayerPrefs.GetInt(this.gameObject.name));
				if (lm.currentScenePart == 1)
				{

					
					// The kill is saved only while no checkpoint has been reached; parts 3 and 4
					// below save it regardless of the count.
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
						PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}
					
					
					
					// Equality means only the defeat that brings the count exactly to levelEnemies
					// stops instantiateObject and plays busdoor.
					if (gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						instantiateObject.GetComponent<hoMove> ().Stop ();					
						instantiateObject.GetComponent<Animator> ().Play ("busdoor");
					}

					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
					}
				}
					
				if (lm.currentScenePart == 2)
				{
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
						PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}

					// Part 2 moves instantiateObject on the first defeat of the level, not the
					// last, copying this enemy's local x and z and keeping its own height.
					if (instantiateObject && gameManager.enemiesDefeated == 1)
					{
						instantiateObject.transform.localPosition = new Vector3(transform.localPosition.x, instantiateObject.transform.localPosition.y, transform.localPosition.z);
						instantiateObject.SetActive(true);
					}

					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
					}
				}

				if (lm.currentScenePart == 3)
				{ 
		

					PlayerPrefs.SetInt (this.gameObject.name, 1);
					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
					}
				}

				if (lm.currentScenePart == 4)
				{ 
					PlayerPrefs.SetInt (this.gameObject.name, 1);
					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
						disableObject.SetActive (false);
						GameObject.Find ("UIController").GetComponent<UIController> ().show_text ();
					}
				}

				if (lm.currentScenePart == 5)
				{
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
							PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}
					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
					}
				}

				if (lm.currentScenePart == 6){
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
						PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}
					if (instantiateObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						instantiateObject.transform.localPosition = new Vector3(transform.localPosition.x, instantiateObject.transform.localPosition.y, transform.localPosition.z);
						instantiateObject.SetActive(true);
					}
				}

				if (lm.currentScenePart == 7)
				{
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
						PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}
					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
						disableObject.SetActive (false);
						GameObject.Find ("UIController").GetComponent<UIController> ().show_text ();
					}
				}

				if (lm.currentScenePart == 8)
				{
					if (PlayerPrefs.GetInt ("checkpoint") == 0) {
						PlayerPrefs.SetInt (this.gameObject.name, 1);
						Debug.Log ("not=4");
					}
					if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
					{
						enableObject.SetActive(true);
					}
				}
                if (lm.currentScenePart == 9)
                {
                    if (PlayerPrefs.GetInt("checkpoint") == 0)
                    {
                        PlayerPrefs.SetInt(this.gameObject.name, 1);
                        Debug.Log("not=4");
                    }
                    if (enableObject && gameManager.enemiesDefeated == gameManager.levelEnemies)
                    {
                        enableObject.SetActive(true);
                    }
                }
            }
            // This teardown runs on every hit at zero health, not only the first: it removes
            // collision and physics, turns off the forearm collider and its hit script, and halts
            // navigation by setting speed to 0.
            GetComponent<CapsuleCollider>().enabled = false;
			Destroy(gameObject.GetComponent<ThirdPersonCharacter>());
			Destroy(gameObject.GetComponent<Rigidbody>());
			forearm.GetComponent<BoxCollider>().enabled = false;
			if (forearm.GetComponent<HitCheck>())
				forearm.GetComponent<HitCheck>().enabled = false;
			else if (forearm.GetComponent<hitchecktwo>())
				forearm.GetComponent<hitchecktwo>().enabled = false;
			animator.SetBool("Dead", true);
			if (GetComponent<AICharacterControl>())
				GetComponent<AICharacterControl>().enabled = false;
			if (GetComponent<NavMeshAgent>())
				GetComponent<NavMeshAgent>().speed = 0;

			// When an EnemyAI is present it is disabled instead of this component; otherwise this
			// component disables itself, which stops its Update.
			if (GetComponent<EnemyAI>())
				GetComponent<EnemyAI>().enabled = false;
			else if (GetComponent<enemyaitwo>())
				GetComponent<enemyaitwo>().enabled = false;
		}
	}
}
