/*
 * Sets up one scene of a level-based game and then serves as its pause, finish and input hub.
 * Start reads the current part number from LevelManager and the checkpoint keys from PlayerPrefs.
 * It uses them to show or hide environment pieces and UI, set GameManager's enemy total and
 * objective text, and place the player either at a start point or at the saved checkpoint with
 * saved health and kill count. The public methods pause, resume, restart, finish or fail the level
 * and forward button input to player components. Time.timeScale is the shared pause switch: panels
 * set it to 0, and every resume or scene-load path sets it back to 1 first, because the value
 * carries over a scene load. PlayerPrefs carries state between loads: Restart and LoadNextLevel
 * zero the checkpoint keys so the next Start takes the first-load path, while restartfromcheck
 * keeps them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Methods look up LevelManager, GameManager, "FPS Player", a Player-tagged object and the
/// AudioSource on this object at call time, so all of these must exist and be active when the
/// matching method runs.
/// </summary>
public class UIController : MonoBehaviour {

	/// <summary>
	/// Copied into Time.timeScale as the last step of Start, so a value of 0 leaves the scene
	/// frozen until StartLevel or another method sets the scale to 1.
	/// </summary>
	public float setTimeScale;
	public GameObject InGameUI;
	public GameObject PausePanel;
	public GameObject LevelCompleteP;
	public GameObject LevelFailedP;
	public GameObject briefPanel;
	public GameObject levelStartPanel;
	public GameObject loading;
	public GameObject PauseButton;
	public int nextlevel;
	public float direction;
	public float paragliderForceZ;
	public bool paraOpened;
	public bool canOpenPara;
	public bool dropped;
	public bool successfulDrop;
	public GameObject personCam;
	public GameObject person;
	public GameObject car;
	public LevelManager lm;
	public Vector3 personpos;
	public Vector3 campos;

	/// <summary>
	/// Set to false by each checkpoint restore in Start; elsewhere in this class it is only logged.
	/// </summary>
	public bool checkpointcall;
	public GameObject cylinder;
	public GameObject lift1;
	public GameObject lift2;
	public GameObject lift3;
	public GameObject lift4;
	public GameObject lift5;
	public Text objtext;
	public GameObject objective;
	public GameObject interactbutton;
	public GameManager gm;
	public GameObject baton;
	public GameObject hitstick;
	public GameObject textshow;
	public GameObject helicopter;
	public GameObject playercontrols;
	public GameObject playercontrols2;
	public GameObject helicontrols;
	public GameObject cameraaas;
	/// <summary>
	/// Every entry is deactivated in Start, whatever the scene part.
	/// </summary>
	public GameObject[] interfalse;
	public GameObject bulletsSprite;
	public EasyTween EasyTweenStart;
	public GameObject sceneenviroment;
	public GameObject shipenviroment;
	public GameObject landingareascene;
	public GameObject water;
	/// <summary>
	/// Shown in parts 1 to 3 and hidden in every other part.
	/// </summary>
	public GameObject[] uitext;
	public GameObject highlightarrow;
	public GameObject adds_controller;
	/// <summary>
	/// Limits LevelComlete and LevelFailed to one interstitial request between them, because
	/// nothing in this class sets it back to false.
	/// </summary>
	public bool addsshow;
	// Use this for initialization
	void Start () {
		 // These lookups come first because almost every later step branches on
		 // lm.currentScenePart or writes to gm. GameObject.Find returns only active objects, so a
		 // missing or inactive LevelManager or GameManager makes this line throw.
		 lm = GameObject.Find("LevelManager").GetComponent<LevelManager>();
		 gm = GameObject.Find ("GameManager").GetComponent<GameManager>();
		// The cylinder has to be found before it is deactivated, since GameObject.Find cannot see
		// inactive objects. The part branches below turn it back on only when no active
		// Enemy-tagged object is found.
		cylinder = GameObject.Find ("Cylinder");
		cylinder.SetActive (false);
		Debug.Log (PlayerPrefs.GetInt ("checkpoint"));
		// Part 1 additionally shows the highlight arrow.
		if (lm.currentScenePart == 1 || lm.currentScenePart == 2 || lm.currentScenePart == 3) {
			if (lm.currentScenePart == 1){
			highlightarrow.SetActive(true);
			}
			foreach (GameObject uitextel in uitext) {
				uitextel.SetActive (true);
			}
		}
		else{
			foreach (GameObject uitextel in uitext) {
				uitextel.SetActive (false);
			}
		}
		// Parts 9 and 10 show water, the ship and the landing area; part 11 shows water and the
		// landing area but not the ship; every other part shows the regular environment without
		// water.
		if (lm.currentScenePart == 9 || lm.currentScenePart == 10 ||lm.currentScenePart == 11) {
			water.SetActive(true);
			if (lm.currentScenePart != 11){
			shipenviroment.SetActive(true);
			landingareascene.SetActive(true);
			sceneenviroment.SetActive(false);
			}
			if (lm.currentScenePart == 11){
				landingareascene.SetActive(true);
				shipenviroment.SetActive(false);
				sceneenviroment.SetActive(false);
			}
				}
			else {
			sceneenviroment.SetActive(true);
			water.SetActive(false);
		}

		foreach (GameObject interfalsel in interfalse) {
			interfalsel.SetActive(false);
		}

		// Helicopter controls stay off in every part except 10, whose branch below enables them.
		if(lm.currentScenePart != 10){
			helicontrols.SetActive(false);
		}
	

		// Part 1 has no first-load setup and sets no enemy total here; it changes anything only
		// when checkpoint is 1.
		if(lm.currentScenePart ==1){
			Debug.Log ("level1");
			if(PlayerPrefs.GetInt("checkpoint")==1){
				// These objects are found by name, so they must still be active in the freshly
				// loaded scene when this branch runs.
				GameObject.Find("sceneactivve").SetActive(false);
				GameObject.Find("cardoor").SetActive(false);
				Debug.Log("checkpointcall");
				Debug.Log("checkpoint"+PlayerPrefs.GetInt ("checkpoint"));
				// Puts the player on the checkpoint marker and the camera at a fixed local offset,
				// then restores health and kill count from PlayerPrefs. GetInt returns 0 for a key
				// that was never written.
				personpos = GameObject.Find("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3(-36.125f,0.07f,-24.95f);
				personCam.transform.localPosition = campos;
				checkpointcall=false;
				person.GetComponent<HealthManager>().health=PlayerPrefs.GetInt("PlayerHealth");
				
				Debug.Log(PlayerPrefs.GetInt("PlayerHealth"));
				gm.enemiesDefeated=PlayerPrefs.GetInt("Enemydefeat");
				
				Debug.Log(PlayerPrefs.GetInt("KeyActive"));
				
				
				// The marker stays in the scene, but its box collider is switched off and its
				// floppy child is no longer drawn, so touching it again has no effect through that
				// collider.
				GameObject.Find("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("checkpoint").transform.FindChild("floppy").GetComponent<MeshRenderer>().enabled = false;
				// FindGameObjectWithTag returns null only when no active object carries the tag,
				// so the cylinder appears only when no enemy is left at load time.
				if(GameObject.FindGameObjectWithTag("Enemy")==null){
					
					cylinder.SetActive (true);
					
				}
				
				
			}
		}

		else if (lm.currentScenePart == 2) {
			// Parts 2 to 9 and 11 share one pattern: set the cylinder from enemy presence, set
			// GameManager's enemy total, play a lift door animation and set the objective text.
			// They then run either the first-load placement (checkpoint 0) or the checkpoint
			// restore (checkpoint 1). Any other checkpoint value runs neither path and leaves the
			// player where the scene put them.
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			// The enemy total is 4 in parts 2, 3 and 8; 6 in parts 4 and 9; and 5 in parts 5, 6,
			// 7, 10 and 11.
			gm.levelEnemies=4;
			// Each part plays dooranim on its own lift: lift1 for part 2, lift2 for 3 and 4, lift3
			// for 5, lift4 for 6 and 7, and lift5 for 8, 9 and 11.
			lift1.GetComponent<Animator> ().Play ("dooranim");
			objtext.text = "Go To The Second Floor And Find The KeyCard. Becareful From The CTTV Camera And Guards";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				// First load puts the player at startpoint, zeroes the kill count and shows the
				// objective and the start panel, which stays up until StartLevel hides it. Unlike
				// parts 3 onward, part 2 does not reset player or camera rotation.
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				

				// The baton appears only if the saved count of defeated enemies is 0 or 1.
				if(PlayerPrefs.GetInt ("Enemydefeat")<=1){
				baton.SetActive(true);
				
				Debug.Log ("batonactive");
				hitstick.SetActive(true);
				}
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				// The checkpoint camera offset differs from the first-load offset and is the same
				// in every part that restores a checkpoint.
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");

				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");

				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));

				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 3) {
			// Same layout as part 2, except that the baton and hit stick are enabled
			// unconditionally, before either load path runs.
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}

			gm.levelEnemies=4;
			lift2.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Find The Electric Box And Hack It To Disable The Camera";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				// Player and camera are turned to world rotation zero before the camera's local
				// position is set. The checkpoint path below leaves rotation as the scene has it.
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");

				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));

				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 4) {
			// Part 4 uses the same lift as part 3 but has six enemies and a different objective.
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=6;
			lift2.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Great You Have Hack The Camera Successfully. Now Go To The Third Floor And Kill The Guards";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
				
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 5) {
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=5;
			lift3.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Kill The Guards And Unlock The Gate. Becareful From The Camera!";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
		

				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 6) {
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=5;
			lift4.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Becareful From The Laser. Hack The Camera To Unlock The Top Floor";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 7) {
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=5;
			lift4.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Save Yourself From The Guards. Find The Key On The Top Floor To Unlock The Gate";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
				
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 8) {
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=4;
			lift5.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Get Out From The Ship. Kill The Police And Unlock The Gate!";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
		
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 9) {
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=6;
			lift5.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "You Are Now On The Top Deck. Kill The Guards And Get In The Helicopter";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));

				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		else if (lm.currentScenePart == 10) {
			// Part 10 hides the melee items and enables the helicopter controls. On first load it
			// deactivates the on-foot player, its camera, the HH65 object and playercontrols.
			// There is no checkpoint branch, so with checkpoint 1 those objects stay active and
			// the player is not moved.
			Debug.Log ("10");
			baton.SetActive(false);
			hitstick.SetActive(false);
			if(lm.currentScenePart == 10){
				helicontrols.SetActive(true);
			}
			gm.levelEnemies=5;
			objtext.text = "Fly The Helicopter To The Island!";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				person.SetActive(false);
				personCam.SetActive(false);
				// Found by name, so HH65 must be active when the scene loads or this line throws.
				GameObject.Find("HH65").SetActive(false);
				playercontrols.SetActive(false);

				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
		} 
		else if (lm.currentScenePart == 11) {
			
			// The text is set now, but textshow becomes visible only when show_text is called.
			textshow.GetComponent<Text>().text = "Now Go To The Car";
			if(GameObject.FindGameObjectWithTag("Enemy")==null){
				
				cylinder.SetActive (true);
				
			}
			else{
				cylinder.SetActive (false);
			}
			gm.levelEnemies=5;
			lift5.GetComponent<Animator> ().Play ("dooranim");
			baton.SetActive(true);
			Debug.Log ("batonactive");
			hitstick.SetActive(true);
			objtext.text = "Kill The Guards And Escape In The Car";
			// if first load 
			if (PlayerPrefs.GetInt ("checkpoint") == 0) {
				personpos = GameObject.Find("startpoint").transform.position;
				person.transform.position = personpos;
				person.transform.eulerAngles= new Vector3(0,0,0);
				personCam.transform.eulerAngles=new Vector3(0,0,0);
				campos = new Vector3(-28.06552f,0.2727542f,-25.08795f);
				personCam.transform.localPosition = campos;
				objective.SetActive(true);
				levelStartPanel.SetActive(true);
				interactbutton.SetActive(false);
				gm.enemiesDefeated=0;
				
			}
			
			// if check point
			if (PlayerPrefs.GetInt ("checkpoint") == 1) {
				Debug.Log ("checkpointcall");
				Debug.Log ("checkpoint" + PlayerPrefs.GetInt ("checkpoint"));
				personpos = GameObject.Find ("checkpoint").transform.position;
				person.transform.position = personpos;
				campos = new Vector3 (-39.76f, 3.29f, -28.6f);
				personCam.transform.localPosition = campos;
				checkpointcall = false;
				person.GetComponent<HealthManager>().health = PlayerPrefs.GetInt ("PlayerHealth");
				
				Debug.Log (PlayerPrefs.GetInt ("PlayerHealth"));
				gm.enemiesDefeated = PlayerPrefs.GetInt ("Enemydefeat");
				Debug.Log (PlayerPrefs.GetInt ("KeyActive"));
				
				GameObject.Find ("checkpoint").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("checkpoint").transform.FindChild ("floppy").GetComponent<MeshRenderer>().enabled = false;
			}
		} 
		// Runs after whichever branch was taken. None of the branches touch the time scale, so
		// this value alone decides whether the scene starts running or paused.
		Time.timeScale = setTimeScale;
	}
	 void Update(){
		// Looks the ammo display up by its clone name every frame and maps ammoGui onto the image
		// fill as (ammoGui-1)/9. For example, 10 gives 1, 1 gives 0, and 4 gives 3/9, about 0.33.
		if(GameObject.Find ("AmmoText(Clone)")!=null){
			bulletsSprite.GetComponent<Image>().fillAmount = (GameObject.Find ("AmmoText(Clone)").GetComponent<AmmoText>().ammoGui-1f)/9f;
		}
    }

	/// <summary>
	/// punchdown and punchup call PlayerScript on whichever active object is tagged Player; if none
	/// is active, the lookup returns null and the call throws.
	/// </summary>
	public void punchdown(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerScript> ().PunchDown ();
	}
	
	public void punchup(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerScript> ().PunchUp ();
	}

	/// <summary>
	/// Each call flips zoomHold on the FPS Player's InputControl, so one control switches zoom on
	/// and a second call switches it off.
	/// </summary>
	public void zoom(){
		if(GameObject.Find ("FPS Player").GetComponent<InputControl>().zoomHold){
			GameObject.Find ("FPS Player").GetComponent<InputControl>().zoomHold = false;
		}
		else if(!GameObject.Find ("FPS Player").GetComponent<InputControl>().zoomHold)
		{
			GameObject.Find ("FPS Player").GetComponent<InputControl>().zoomHold = true;
		}
	}

public void show_text(){
		textshow.SetActive (true);
	}

	/// <summary>
	/// Plays the EasyTween animation and the click sound, then hides the brief panel. It does not
	/// change the time scale.
	/// </summary>
	public void HintOk(){
		EasyTweenStart.OpenCloseObjectAnimation ();
		GetComponent<AudioSource>().Play();
		briefPanel.SetActive(false);
	}

	public void callstart(){
		
	}
	
	/// <summary>
	/// Runs the level: time scale goes to 1 and the start panel is swapped for the in-game UI.
	/// StartLevelsub then leaves the same end state.
	/// </summary>
	public void StartLevel(){
		GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		InGameUI.SetActive(true);
		levelStartPanel.SetActive(false);
		StartLevelsub();
	}

  	/// <summary>
  	/// Reloads the current scene without touching the checkpoint keys, so Start restores from the
  	/// checkpoint if checkpoint is 1. Time scale is reset first because it keeps its value across
  	/// the load.
  	/// </summary>
  	public void restartfromcheck(){
		Debug.Log("checkpoint"+PlayerPrefs.GetInt("checkpoint")+" checkpoint1"+PlayerPrefs.GetInt("checkpoint1")+" checkpoint2"+PlayerPrefs.GetInt("checkpoint2"));
    	loading.SetActive(true);
    	Debug.Log (checkpointcall);
    	GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		Application.LoadLevel (Application.loadedLevel);
    }

	/// <summary>
	/// The paused state set at the top is replaced within the same call, so after it returns the
	/// scale is 1, InGameUI is shown and PausePanel is hidden.
	/// </summary>
	public void StartLevelsub(){
		Time.timeScale=0;
		InGameUI.SetActive(false);
		PausePanel.SetActive(true);
	
		Time.timeScale=1;
		InGameUI.SetActive(true);
		PausePanel.SetActive(false);
	}
	
	/// <summary>
	/// Freezes time, mutes by disabling the main camera's AudioListener, swaps the in-game UI for
	/// the pause panel and requests a "Pause" interstitial. ResumeGame undoes each of these except
	/// the ad.
	/// </summary>
	public void PauseGame(){
		GetComponent<AudioSource>().Play();
		Time.timeScale=0;
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioListener>().enabled = false;
		InGameUI.SetActive(false);
		PausePanel.SetActive(true);
		AlternateAdCall.CallInterstitialAd("Pause");
	}
	
	/// <summary>
	/// Requires a MainCamera-tagged object with an AudioListener, the same one PauseGame disabled.
	/// </summary>
	public void ResumeGame(){
		GetComponent<AudioSource>().Play();

		Time.timeScale=1;
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioListener>().enabled = true;
		InGameUI.SetActive(true);
		PausePanel.SetActive(false);
	}
	
	/// <summary>
	/// Zeroing all three checkpoint keys before the reload sends the next Start down each part's
	/// first-load path.
	/// </summary>
	public void Restart(){
		loading.SetActive(true);
		PlayerPrefs.SetInt("checkpoint",0);
		PlayerPrefs.SetInt("checkpoint1",0);
		PlayerPrefs.SetInt("checkpoint2",0);
		GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Loads build index 0 after resetting time scale, so the loaded scene does not start frozen.
	/// </summary>
	public void BackToMM(){
		GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		Application.LoadLevel (0);
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so this three-second wait ends only because LoadNextLevel
	/// sets the scale to 1 before starting it. Build index 1 is loaded whatever the new part number
	/// is.
	/// </summary>
	IEnumerator levelload(){
		yield return new WaitForSeconds (3.0f);
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// For parts below 11, saves the next part number, clears all three checkpoint keys and
	/// increments lm.currentScenePart, which it then saves as Level. For example, finishing part 4
	/// writes 5 to both CurrentSceneOne and Level before the delayed load. Part 11 instead shows
	/// the loading object and loads build index 0 at once.
	/// </summary>
	public void LoadNextLevel(){
		Time.timeScale=1;
		EasyTweenStart.OpenCloseObjectAnimation();
		LevelCompleteP.SetActive(false);
		if(lm.currentScenePart!=11){
		PlayerPrefs.SetInt("CurrentSceneOne",lm.currentScenePart+1);
		PlayerPrefs.SetInt("checkpoint",0);
		PlayerPrefs.SetInt("checkpoint1",0);
		PlayerPrefs.SetInt("checkpoint2",0);
		lm.currentScenePart++;
		PlayerPrefs.SetInt("Level",lm.currentScenePart);
		Debug.Log (PlayerPrefs.GetInt ("CurrentSceneOne"));
		StartCoroutine (levelload());
		}
		else {
			loading.SetActive(true);
			Application.LoadLevel(0);
		}
	}
	
	/// <summary>
	/// Hides the complete panel first and shows it again at the end, after the pause. Part 1 also
	/// plays the lift door animation.
	/// </summary>
	public void LevelComlete(){
		LevelCompleteP.SetActive(false);
		if(lm.currentScenePart == 1){
			lift1.GetComponent<Animator> ().Play ("liftdoor");
		}
		// Writes MaxSceneOne to PlayerPrefs only when this part has reached lm's saved maximum and
		// is not part 10. For example, part 4 with MaxSceneOne 4 writes 5, while part 3 with
		// MaxSceneOne 5 writes nothing. lm.MaxSceneOne itself is not changed here.
		if(lm.currentScenePart!=10 && lm.currentScenePart >= lm.MaxSceneOne)
		{
			PlayerPrefs.SetInt("MaxSceneOne",lm.currentScenePart+1);
		}
		Time.timeScale=0;
		LevelCompleteP.SetActive(true);
		InGameUI.SetActive(false);
		// Only the first of LevelComlete and LevelFailed requests an ad; later calls on this
		// object skip it.
		if(!addsshow){
			AlternateAdCall.CallInterstitialAd("LevelSuccess");
			addsshow=true;
		}
	}
	
	/// <summary>
	/// Freezes time and shows the failed panel in place of the in-game UI. Leaving it depends on
	/// Restart, restartfromcheck or BackToMM, each of which resets the scale to 1.
	/// </summary>
	public void LevelFailed(){
		Time.timeScale=0;
		LevelFailedP.SetActive(true);
		InGameUI.SetActive(false);
		if(!addsshow){
			AlternateAdCall.CallInterstitialAd("LevelFail");
			addsshow=true;
		}
	}
	
	/// <summary>
	/// FireOn and FireOff set and clear fireHold on the FPS Player's InputControl, so firing stays
	/// held from one call to the other.
	/// </summary>
	public void FireOn(){
		GameObject.Find ("FPS Player").GetComponent<InputControl>().fireHold = true;
	}
	public void FireOff(){
		GameObject.Find ("FPS Player").GetComponent<InputControl>().fireHold = false;
	}
	
	/// <summary>
	/// Pauses time while the given panel is shown. LockpickHintOK is the matching call that hides
	/// the panel and resumes time.
	/// </summary>
	public void ShowLockpickHint(GameObject panel){
		Time.timeScale=0;
		panel.SetActive(true);
	}
	
	public void LockpickHintOK(GameObject panel){
		Time.timeScale=1;
		panel.SetActive(false);
	}
	
	/// <summary>
	/// Besides hiding the given object, hides the crosshair clone if one is active. GameObject.Find
	/// returns null otherwise, so the check skips it.
	/// </summary>
	public void DisableGameobject(GameObject go){
		go.SetActive(false);
		if(GameObject.Find ("Crosshair(Clone)")){
			GameObject.Find ("Crosshair(Clone)").SetActive(false);
		}
		
	}
	
	public void EnableGameobject(GameObject go){
		go.SetActive(true);
	}

	/// <summary>
	/// Calls attackbonus on the person field's PlayerScript directly, unlike punchdown and punchup,
	/// which look the player up by tag.
	/// </summary>
	public void superatatckplayer(){
		person.GetComponent<PlayerScript> ().attackbonus();
		}
	
}
