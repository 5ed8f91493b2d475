// The game's two scenes, made in code as the engine would load them from its scene files (which are
// engine data and not written here): 0, the menu, and 1, the one stage scene for all eleven stages.
// Each object carries what the scripts find by name or tag, and what their Inspector fields hold.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

public static class Scenes {

	public static void Build (int level) {
		if (level == 0) {
			// Only "loading" starts active; Mainmenu is made inactive, so GameObject.Find cannot
			// see it and its scripts get no Awake until something activates it.
			Make ("loading", typeof (loading)).GetComponent<loading> ().Mainmenu = Off ("Mainmenu");
		} else {
			// Any index other than 0 builds this same scene, so "load 5" and "load 1" give
			// identical objects.
			Stage ();
		}
	}

	static void Stage () {
		// Scripts join Engine.scripts in creation order, and each frame runs every Awake before
		// any Start, so LevelManager's Awake runs first of all.
		Make ("LevelManager", typeof (LevelManager));
		GameManager gm = Make ("GameManager", typeof (GameManager)).GetComponent<GameManager> ();
		// Stage 1 counts all six guards; UIController sets the count of the other stages.
		gm.levelEnemies = 6;
		gm.gameplayAmbience1 = Make ("gameplayAmbience1");
		gm.gameplayAmbience2 = Off ("gameplayAmbience2");

		Make ("startpoint");
		// At 100 health and 10 lost per GetHit, the tenth enemy punch brings the player to 0 and
		// starts LevelFailed.
		GameObject player = Tag (Make ("Player", typeof (CapsuleCollider), typeof (Rigidbody), typeof (Animator), typeof (HealthManager), typeof (PlayerScript)), "Player");
		player.GetComponent<HealthManager> ().health = 100;
		player.GetComponent<PlayerScript> ().hitbonusbutton = Off ("hitbonusbutton");
		// Child zeroes the local position, so the camera's world position always equals the
		// player's.
		GameObject personCam = Tag (Child (player, "Main Camera", typeof (Camera), typeof (AudioListener)), "MainCamera");
		Child (player, "mixamorig:RightForeArm", typeof (BoxCollider), typeof (hitchecktwo)).GetComponent<hitchecktwo> ().ps = player.GetComponent<PlayerScript> ();

		GameObject bus = At (Tag (Make ("Bus", typeof (BoxCollider), typeof (Animator), typeof (hoMove)), "Bus"), 0, 0, -40);
		GameObject cylinder = Make ("Cylinder");
		GameObject gate = Make ("gate");
		GameObject blood = Off ("bloodParticle");
		for (int i = 1; i <= 6; i++) {
			// Guard i starts at x = 4·i, so guard1 is at (4,0,10) and guard6 at (24,0,10). Being 4
			// units apart, no spot is within 2 units of two guards at their start positions, so
			// attackbonus hits at most one there.
			GameObject guard = At (Tag (Make ("guard" + i, typeof (CapsuleCollider), typeof (Rigidbody), typeof (Animator), typeof (NavMeshAgent), typeof (HealthManager), typeof (ThirdPersonCharacter), typeof (AICharacterControl), typeof (enemyaitwo)), "Enemy"), 4 * i, 0, 10);
			guard.GetComponent<HealthManager> ().health = 100;
			// The event of the "Punch" clip.
			guard.GetComponent<Animator> ().events ["Punch"] = "SetHittingTrue";
			enemyaitwo ai = guard.GetComponent<enemyaitwo> ();
			ai.gameManager = gm;
			ai.player = player;
			// All six guards share one blood particle object and one bus, cylinder and gate.
			ai.bloodParticle = blood;
			ai.instantiateObject = bus;
			ai.enableObject = cylinder;
			ai.disableObject = gate;
			// The guard has already been placed, so its forearm is created at the guard's world
			// position.
			ai.forearm = Child (guard, "mixamorig:RightForeArm", typeof (BoxCollider), typeof (hitchecktwo));
			ai.forearm.GetComponent<hitchecktwo> ().eai = ai;
			ai.forearm.GetComponent<hitchecktwo> ().HitObjectTag = "Player";
			Child (guard, "range", typeof (BoxCollider), typeof (newhit));
		}

		// Both checkpoints share this one save_show object.
		GameObject saved = Off ("save_show");
		GameObject check = At (Make ("checkpoint", typeof (BoxCollider), typeof (checkpoint)), 0, 0, 20);
		check.GetComponent<checkpoint> ().save_show = saved;
		Child (check, "floppy", typeof (MeshRenderer));
		At (Make ("checkpoint 2", typeof (BoxCollider), typeof (checkpoint)), 0, 0, 40).GetComponent<checkpoint> ().save_show = saved;

		// Inactive, so its cameraactive script gets no Awake, Start or Update until the object is
		// activated.
		GameObject cutscene = Off ("cameraactive", typeof (Camera), typeof (cameraactive));
		cutscene.GetComponent<cameraactive> ().sec_camera = Off ("sec_camera", typeof (Camera));
		Trigger<sceneactive> ("sceneactivve").cameraactive = new[] { cutscene };
		activeafterdeath watcher = Make ("activeafterdeath", typeof (activeafterdeath)).GetComponent<activeafterdeath> ();
		watcher.solider = cutscene;
		watcher.activ_enemy = Off ("activ_enemy");
		Trigger<ennnnnm> ("ennnnnm").ennnmyactive = new[] { Off ("ennnmyactive") };
		Make ("playerarrow");

		GameObject interact = Off ("cardoorinteract");
		Tag (Make ("cardoor", typeof (BoxCollider), typeof (caractive)), "cardoor").GetComponent<caractive> ().cardoorinteract = interact;
		// The car starts at 30 health, unlike the 100 of the player and guards.
		GameObject car = At (Make ("car", typeof (BoxCollider), typeof (Rigidbody), typeof (HealthManager), typeof (healthcar), typeof (caractiveupdate)), 20, 0, -20);
		car.GetComponent<HealthManager> ().health = 30;
		car.GetComponent<healthcar> ().fire = new[] { Off ("fire") };
		car.GetComponent<caractiveupdate> ().cardoorinteract = interact;
		Tag (Make ("buildings", typeof (BoxCollider)), "buildings");
		Make ("disgetcar", typeof (disgetcar));
		At (Tag (Make ("EnemyCar", typeof (BoxCollider)), "EnemyCar"), 20, 0, -30);

		Make ("HH65");
		Make ("Status", typeof (Animator));
		Trigger<healthinc> ("healthinc");
		Trigger<bonushit> ("bonushit");
		Trigger<wincoll> ("wincoll");
		Trigger<waterfail> ("waterfail");
		firstcollider cctv = Make ("firstcollider", typeof (BoxCollider), typeof (AudioSource), typeof (firstcollider)).GetComponent<firstcollider> ();
		cctv.CAmera = Off ("cctv camera");
		cctv.cctvsprite = Off ("cctvsprite");
		Trigger<failedcall> ("failedcall").CAmera = Off ("failedcall camera");
		Trigger<newscccc> ("newscccc").CAmera = Off ("newscccc camera");
		Trigger<endingshaska> ("endingshaska").camerashaska = Off ("endingshaska camera");
		lift ride = Trigger<lift> ("lift");
		ride.elevator = Make ("elevator", typeof (Animator));
		ride.animplay = "liftup";
		ride.camerashaska = Off ("lift camera");
		Make ("dis", typeof (dis));
		objfase swap = Make ("objfase", typeof (objfase)).GetComponent<objfase> ();
		swap.offtimer = 5;
		swap.obje_tre = new[] { Off ("police") };
		Make ("cameraaaoffff", typeof (cameraaaoffff)).GetComponent<cameraaaoffff> ().offfff = new[] { Make ("offfff") };
		Make ("colourchange", typeof (MeshRenderer), typeof (colourchange));
		Make ("zindex", typeof (zindex));
		GameObject fps = Make ("FPS Player", typeof (InputControl));
		Make ("character_twoUI", typeof (character_twoUI)).GetComponent<character_twoUI> ().InputControl = fps;
		Make ("AmmoText(Clone)", typeof (AmmoText)).GetComponent<AmmoText> ().ammoGui = 10;
		Make ("Crosshair(Clone)");

		// Made after the guards, so that their Start has restored them when UIController.Start looks.
		UIController ui = Make ("UIController", typeof (AudioSource), typeof (UIController)).GetComponent<UIController> ();
		// setTimeScale is assigned before UIController's first frame, so it holds when its Awake
		// or Start runs.
		ui.setTimeScale = 0;
		ui.person = player;
		ui.personCam = personCam;
		ui.InGameUI = Off ("InGame");
		ui.PausePanel = Off ("PausePanel");
		ui.LevelCompleteP = Off ("LevelCompleteP");
		ui.LevelFailedP = Off ("LevelFailedP");
		ui.briefPanel = Make ("briefPanel");
		ui.levelStartPanel = Make ("levelStartPanel");
		ui.loading = Off ("loading");
		ui.objective = Off ("objective", typeof (EasyTween));
		ui.EasyTweenStart = ui.objective.GetComponent<EasyTween> ();
		ui.objtext = Child (ui.objective, "objtext", typeof (Text)).GetComponent<Text> ();
		ui.objtext.text = "Kill The Guards And Stop The Bus";
		ui.textshow = Off ("textshow", typeof (Text), typeof (textshow));
		ui.interactbutton = Make ("interactbutton");
		ui.baton = Off ("baton");
		ui.hitstick = Off ("hitstick");
		ui.playercontrols = Make ("playercontrols");
		ui.helicontrols = Make ("helicontrols");
		// The helicopter flown on stage 10, where the player is hidden.
		ui.helicopter = At (Tag (Child (ui.helicontrols, "helicopter", typeof (BoxCollider)), "Player"), 0, 50, 0);
		ui.lift1 = Make ("lift1", typeof (Animator));
		ui.lift2 = Make ("lift2", typeof (Animator));
		ui.lift3 = Make ("lift3", typeof (Animator));
		ui.lift4 = Make ("lift4", typeof (Animator));
		ui.lift5 = Make ("lift5", typeof (Animator));
		ui.interfalse = new[] { Make ("interfalse") };
		ui.bulletsSprite = Make ("bulletsSprite", typeof (Image));
		ui.sceneenviroment = Make ("sceneenviroment");
		ui.shipenviroment = Off ("shipenviroment");
		ui.landingareascene = Off ("landingareascene");
		ui.water = Off ("water");
		ui.uitext = new[] { Off ("uitext") };
		ui.highlightarrow = Off ("highlightarrow");
	}

	/// <summary>
	/// Components are added in the given order, and each MonoBehaviour also joins Engine.scripts,
	/// which fixes its order of Awake, Start and Update.
	/// </summary>
	static GameObject Make (string name, params System.Type[] components) {
		return new GameObject (name, components);
	}

	/// <summary>
	/// Because it is inactive from creation, GameObject.Find and FindGameObjectsWithTag skip it,
	/// and its scripts wait until it is activated.
	/// </summary>
	static GameObject Off (string name, params System.Type[] components) {
		GameObject o = new GameObject (name, components);
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// Setting the parent keeps the child's world position at the origin. Resetting localPosition
	/// then moves it onto the parent. For guard1, the parent step leaves local (-4,0,-10), and the
	/// reset puts the child at (4,0,10).
	/// </summary>
	static GameObject Child (GameObject parent, string name, params System.Type[] components) {
		GameObject o = new GameObject (name, components);
		o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3 ();
		return o;
	}

	/// <summary>
	/// The BoxCollider comes before T, so Program.Touch finds a collider on every object made here.
	/// </summary>
	static T Trigger<T> (string name) where T : Component {
		return Make (name, typeof (BoxCollider), typeof (T)).GetComponent<T> ();
	}

	/// <summary>
	/// Returns the same object so that Make, Tag and At can be chained.
	/// </summary>
	static GameObject Tag (GameObject o, string tag) {
		o.tag = tag;
		return o;
	}

	/// <summary>
	/// Sets the world position. For a child, Transform subtracts the parent's position, so the
	/// helicopter under helicontrols at the origin gets local (0,50,0).
	/// </summary>
	static GameObject At (GameObject o, float x, float y, float z) {
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}
}
