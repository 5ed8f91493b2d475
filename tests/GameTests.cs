/*
 * Drives the game only through text commands passed to Program.Run (set, load, click, enter, stay,
 * exit, hit, part, move, push, wait). Each test then reads the resulting state through
 * Program.Find, component fields and PlayerPrefs. The constructor resets the static state that all
 * tests share before each test: saved prefs, the time scale, the scene builder and console output.
 * Parallel runs are turned off for the whole assembly because PlayerPrefs, Time.timeScale and
 * Console are process-wide. Play and Kill bundle the command sequences that many tests repeat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start program's own scenes: it loads a stage, sends the contacts and presses
/// that the engine would deliver, runs the frames and reads the state.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this writer holds only the output printed
	/// during the current test.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// Runs before every test, so no test depends on the state an earlier one left behind.
	/// </summary>
	public GameTests () {
		// Clears checkpoint, unlock, health and guard marks that an earlier test may have saved.
		PlayerPrefs.DeleteAll ();
		// A test can end paused or on an end panel with the scale at 0, so it is put back to 1.
		Time.timeScale = 1;
		// Set before any "load" command runs in the test.
		Engine.buildScene = Scenes.Build;
		// Redirects printed output into the log, which tests scan for "Exception" and "ad: Level".
		Console.SetOut (log);
	}

	/// <summary>
	/// Commands run strictly in the order given, each in its own Program.Run call.
	/// </summary>
	static void Run (params string[] lines) {
		foreach (string line in lines) {
			Program.Run (line);
		}
	}

	static GameObject Find (string path) {
		return Program.Find (path);
	}

	static T Get<T> (string path) {
		return Program.Find (path).GetComponent<T> ();
	}

	static bool Active (string path) {
		return Program.Find (path).activeSelf;
	}

	static int Health (string path) {
		return Get<HealthManager> (path).health;
	}

	/// <summary>
	/// Loads the stage and presses start on its start panel.
	/// </summary>
	static void Play (int stage) {
		// The stage key is saved before "load 1", so the loaded scene sets up that stage;
		// StartLevel then closes the start panel and sets the time scale to 1.
		Run ("set CurrentSceneOne " + stage, "load 1", "click UIController StartLevel");
	}

	/// <summary>
	/// Two punches of the player, a second apart, each landing on every guard named.
	/// </summary>
	static void Kill (params string[] guards) {
		// One punch press is followed by two rounds of contacts, one at once and one 1.1 s later,
		// so two punches land. In the melee test this drops guard1's health to 0.
		Run ("click UIController punchdown");
		foreach (string wait in new[] { "wait 0", "wait 1.1" }) {
			Run (wait);
			foreach (string guard in guards) {
				Run ("enter Player/mixamorig:RightForeArm " + guard);
			}
		}
	}

	[Fact]
	public void EachStageSetsUpOnFirstLoadAndFromCheckpoint () {
		// A set is used so that repeated objective texts would count once.
		HashSet<string> objectives = new HashSet<string> ();
		for (int stage = 1; stage <= 11; stage++) {
			// Checkpoint 0 makes this a first load of the stage.
			Run ("set checkpoint 0", "set CurrentSceneOne " + stage, "load 1");
			objectives.Add (Get<Text> ("objective/objtext").text);
			// Water is shown from stage 9 up and the land scenery below 9; only stage 10 uses the
			// helicopter controls and has no Player.
			Assert.Equal (stage >= 9, Active ("water"));
			Assert.Equal (stage < 9, Active ("sceneenviroment"));
			Assert.Equal (stage == 10, Active ("helicontrols"));
			Assert.Equal (stage != 10, Active ("Player"));
			// With no Player at stage 10, the checkpoint restore check is skipped there.
			if (stage != 10) {
				Run ("set checkpoint 1", "load 1");
				// Loading with checkpoint 1 puts the player on the checkpoint and disables its
				// trigger so it cannot fire again.
				Assert.Equal (Find ("checkpoint").transform.position, Find ("Player").transform.position);
				Assert.False (Get<BoxCollider> ("checkpoint").enabled);
			}
		}
		// Eleven distinct texts means every stage shows its own objective.
		Assert.Equal (11, objectives.Count);
		// This reads the scene as last loaded: stage 11 from its checkpoint.
		Assert.Equal ("Now Go To The Car", Get<Text> ("textshow").text);
		Assert.DoesNotContain ("Exception", log.ToString ());
	}

	[Fact]
	public void ButtonsStartPauseResumeRestartAndLeave () {
		// A load leaves the game frozen at scale 0 until StartLevel is pressed.
		Run ("set CurrentSceneOne 2", "load 1");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Active ("levelStartPanel"));
		Run ("click UIController StartLevel");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Active ("InGame"));
		Assert.False (Active ("levelStartPanel"));
		Run ("click UIController PauseGame");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Active ("PausePanel"));
		// Pausing also mutes the camera's listener, and resuming unmutes it.
		Assert.False (Get<AudioListener> ("Player/Main Camera").enabled);
		Run ("click UIController ResumeGame");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("PausePanel"));
		Assert.True (Get<AudioListener> ("Player/Main Camera").enabled);

		// The short wait lets the reload take place before the player's position is read.
		Run ("set checkpoint 1", "click UIController restartfromcheck", "wait 0.1");
		Assert.Equal (Find ("checkpoint").transform.position, Find ("Player").transform.position);
		Assert.False (Active ("objective"));
		// Restart drops the saved checkpoint to 0, so the stage starts fresh and the objective
		// panel shows again.
		Run ("click UIController Restart", "wait 0.1");
		Assert.Equal (0, PlayerPrefs.GetInt ("checkpoint"));
		Assert.True (Active ("objective"));
		// Leaving for the menu loads scene 0 and also unfreezes time.
		Run ("click UIController BackToMM", "wait 0.1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void StageEndShowsItsPanelUnlocksTheNextAndShowsOneAdAScene () {
		Play (2);
		// The waits of 1.9 s and then 0.2 s place the panel's delay between 1.9 and 2.1 s after
		// the win contact.
		Run ("enter Player wincoll", "wait 1.9");
		Assert.False (Active ("LevelCompleteP"));
		Run ("wait 0.2");
		Assert.True (Active ("LevelCompleteP"));
		Assert.False (Active ("InGame"));
		Assert.Equal (0, Time.timeScale);
		// Finishing stage 2 unlocks stage 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("MaxSceneOne"));

		Run ("click UIController LoadNextLevel", "wait 3.1");
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentSceneOne"));
		Assert.StartsWith ("Find The Electric Box", Get<Text> ("objective/objtext").text);
		// A fail contact and a win contact in the same run bring up both panels.
		Run ("click UIController StartLevel", "enter Player waterfail", "enter Player wincoll", "wait 2.1");
		Assert.True (Active ("LevelFailedP"));
		Assert.True (Active ("LevelCompleteP"));
		// Splitting on the marker yields one more piece than its count, so this checks exactly two
		// ads, one for each scene loaded.
		Assert.Equal (2, log.ToString ().Split ("ad: Level").Length - 1);
	}

	[Fact]
	public void PlayerReachingTheEndCompletesTheStage () {
		// Five different endings of stage 11, each replayed from a fresh Play. Moving EnemyCar far
		// away also counts as the player winning.
		string[] ends = { "enter Player wincoll", "enter Player endingshaska", "enter Player newscccc", "stay Player failedcall", "move EnemyCar 0 0 500" };
		foreach (string end in ends) {
			Play (11);
			Run (end, "wait 3.1");
			Assert.True (Active ("LevelCompleteP"), end);
			Assert.False (Active ("LevelFailedP"), end);
		}
		// After Next on stage 2, the complete panel stays closed during the following second.
		Play (2);
		Run ("move EnemyCar 0 0 500", "wait 3.1", "click UIController LoadNextLevel", "wait 1");
		Assert.False (Active ("LevelCompleteP"));
	}

	[Fact]
	public void CaughtDrownedOrBeatenFailsTheStage () {
		// Each entry is a separate way to fail stage 5. The last one restores the player with 10
		// health, stands them by guard1 past the 3 s stance delay, and takes one guard punch.
		string[][] fails = {
			new[] { "enter Player waterfail" },
			new[] { "enter Player firstcollider" },
			new[] { "stay Bus failedcall" },
			new[] { "enter Bus newscccc" },
			new[] { "set PlayerHealth 10", "set checkpoint 1", "load 1", "click UIController StartLevel", "move Player 4 0 8.5", "wait 3.1", "enter guard1/mixamorig:RightForeArm Player" },
		};
		foreach (string[] fail in fails) {
			Play (5);
			Run (fail);
			Run ("wait 3.1");
			Assert.True (Active ("LevelFailedP"), fail [0]);
			Assert.False (Active ("LevelCompleteP"), fail [0]);
		}
		// After all five runs, firstcollider is still active.
		Assert.True (Active ("firstcollider"));
		// These checks read the last run: its one guard punch takes the 10 health down to 0.
		Assert.Equal (0, Health ("Player"));
	}

	[Fact]
	public void CheckpointSavesAndRestartFromItRestores () {
		Play (2);
		Kill ("guard1");
		// Placing the player by guard2 and waiting out its delay lets it punch once before the
		// checkpoint is reached, so 100 health becomes 90.
		Run ("move Player 8 0 8.5", "wait 3.1", "enter guard2/mixamorig:RightForeArm Player", "enter Player checkpoint");
		Assert.True (Active ("save_show"));
		Assert.Equal (1, PlayerPrefs.GetInt ("checkpoint"));
		Assert.Equal (90, PlayerPrefs.GetInt ("PlayerHealth"));
		// The checkpoint saves health and the defeated count together with its own index.
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemydefeat"));
		Run ("wait 3.1");
		Assert.False (Active ("save_show"));

		// The restore brings back those saved values and keeps the killed guard hidden.
		Run ("click UIController restartfromcheck", "wait 0.1");
		Assert.Equal (Find ("checkpoint").transform.position, Find ("Player").transform.position);
		Assert.Equal (90, Health ("Player"));
		Assert.Equal (1, Get<GameManager> ("GameManager").enemiesDefeated);
		Assert.False (Active ("guard1"));
		Assert.True (Active ("guard2"));
		Assert.False (Active ("Cylinder"));
	}

	[Fact]
	public void MeleeEnemyPunchesPlayerPunchesAndBonusHitsAllInReach () {
		Play (2);
		// At 2.9 s guard1 has taken its stance but has not started hitting yet; guard2 farther
		// away stays idle.
		Run ("move Player 4 0 8.5", "wait 2.9");
		Assert.True (Get<Animator> ("guard1").GetBool ("FightStance"));
		Assert.False (Get<enemyaitwo> ("guard1").hitting);
		Assert.False (Get<Animator> ("guard2").GetBool ("FightStance"));
		// Two contacts at the same moment cost only one punch (100 to 90); another punch 6 s later
		// costs 10 more.
		Run ("wait 0.2", "enter guard1/mixamorig:RightForeArm Player", "enter guard1/mixamorig:RightForeArm Player");
		Assert.Equal (90, Health ("Player"));
		Run ("wait 6", "enter guard1/mixamorig:RightForeArm Player");
		Assert.Equal (80, Health ("Player"));
		// Walking away for 6.5 s stops the guard hitting, and coming back restarts it after the
		// same 3 s delay.
		Run ("move Player 0 0 0", "wait 6.5");
		Assert.False (Get<enemyaitwo> ("guard1").hitting);
		Run ("move Player 4 0 8.5", "wait 3.1");
		Assert.True (Get<enemyaitwo> ("guard1").hitting);

		Kill ("guard1");
		Assert.Equal (0, Health ("guard1"));
		Assert.Equal (1, Get<GameManager> ("GameManager").enemiesDefeated);
		Assert.False (Get<enemyaitwo> ("guard1").enabled);
		// Defeating guard1 is expected to move the bus to x = 4.
		Assert.Equal (4, Find ("Bus").transform.position.x);
		Run ("wait 6");
		Assert.Equal ("GetHit", Get<Animator> ("guard1").trigger);

		// With the player at z 8.5, guard2 is 1 unit away and guard3 is 3 units away. Only guard2
		// takes the bonus hit (100 to 50), so the bonus reach lies between 1 and 3.
		Run ("move guard2 4 0 7.5", "move guard3 4 0 5.5", "enter Player bonushit");
		Assert.True (Active ("hitbonusbutton"));
		Run ("click UIController superatatckplayer");
		Assert.Equal (50, Health ("guard2"));
		Assert.Equal (100, Health ("guard3"));
		Assert.Equal (1, Get<GameManager> ("GameManager").enemiesDefeated);
		Assert.False (Active ("hitbonusbutton"));
	}

	[Fact]
	public void LastGuardOfStageOneStopsTheBus () {
		// On stage 1 the bus keeps moving until all six guards are down.
		Play (1);
		Kill ("guard1", "guard2", "guard3", "guard4", "guard5");
		float z = Find ("Bus").transform.position.z;
		Run ("wait 1");
		Assert.True (Find ("Bus").transform.position.z > z);
		Assert.False (Active ("Cylinder"));
		Kill ("guard6");
		z = Find ("Bus").transform.position.z;
		Run ("wait 1");
		Assert.Equal (z, Find ("Bus").transform.position.z);
		Assert.Equal ("busdoor", Get<Animator> ("Bus").state);
		Assert.True (Active ("Cylinder"));
		// The sixth guard's defeat is saved under its own name.
		Assert.Equal (1, PlayerPrefs.GetInt ("guard6"));
	}

	[Fact]
	public void PickupsGiveHealthUnder200AndTheBonusButton () {
		Play (2);
		// The pickup adds 50 (100 to 150), hides itself and plays the status animation.
		Run ("enter Player healthinc");
		Assert.Equal (150, Health ("Player"));
		Assert.False (Active ("healthinc"));
		Assert.Equal ("status", Get<Animator> ("Status").state);
		// At 200 health the pickup gives nothing and stays in place.
		Run ("set PlayerHealth 200", "set checkpoint 1", "load 1", "enter Player healthinc");
		Assert.Equal (200, Health ("Player"));
		Assert.True (Active ("healthinc"));

		Run ("enter Player bonushit");
		Assert.True (Active ("hitbonusbutton"));
		Assert.False (Active ("bonushit"));
	}

	[Fact]
	public void CarTakesOneHitEveryFourSecondsWrecksAtZeroAndShowsTheDoorPrompt () {
		Play (11);
		// Hits at 0, 0 and 3.9 s leave 20 health; hits 4.1 s apart both count and bring it to 0.
		Run ("hit car buildings", "hit car EnemyCar", "wait 3.9", "hit car EnemyCar");
		Assert.Equal (20, Health ("car"));
		Run ("wait 0.2", "hit car EnemyCar", "wait 4.1", "hit car buildings");
		Assert.Equal (0, Health ("car"));
		// A wrecked car turns kinematic, shows fire and fails the stage 3 s later.
		Assert.True (Get<Rigidbody> ("car").isKinematic);
		Assert.True (Active ("fire"));
		Run ("wait 3.1");
		Assert.True (Active ("LevelFailedP"));

		// The door prompt follows both trigger contacts (enter and exit) and collisions (hit and
		// part).
		Run ("enter Player cardoor");
		Assert.True (Active ("cardoorinteract"));
		Run ("exit Player cardoor");
		Assert.False (Active ("cardoorinteract"));
		Run ("hit car cardoor");
		Assert.True (Active ("cardoorinteract"));
		Run ("part car cardoor");
		Assert.False (Active ("cardoorinteract"));
	}

	[Fact]
	public void LiftCarriesThePlayerForSixSeconds () {
		Play (3);
		// While riding the lift the player follows the elevator up to y 10.
		Run ("enter Player lift", "move elevator 0 10 0");
		Assert.Equal ("liftup", Get<Animator> ("elevator").state);
		Assert.True (Active ("lift camera"));
		Assert.Equal (10, Find ("Player").transform.position.y);
		Run ("wait 6.1");
		// After about 6 s the player is unparented and the lift trigger turns off, so the
		// elevator's return leaves the player at y 10.
		Assert.Null (Find ("Player").transform.parent);
		Assert.False (Active ("lift"));
		Run ("move elevator 0 0 0");
		Assert.Equal (10, Find ("Player").transform.position.y);
	}

	[Fact]
	public void SceneTriggersActivateTheirObjectsOnce () {
		Play (2);
		// Each trigger turns itself off after switching on its objects.
		Run ("enter Player sceneactivve", "enter Player ennnnnm");
		Assert.False (Active ("sceneactivve"));
		Assert.True (Active ("cameraactive"));
		Assert.False (Active ("ennnnnm"));
		Assert.True (Active ("ennnmyactive"));
		Assert.False (Active ("playerarrow"));
		Run ("wait 3.1");
		// Find returns null here, so cameraactive is gone 3.1 s later; activ_enemy appears after a
		// further 3.1 s.
		Assert.Null (GameObject.Find ("cameraactive"));
		Assert.False (Active ("activ_enemy"));
		Run ("wait 3.1");
		Assert.True (Active ("activ_enemy"));
		Assert.Null (GameObject.Find ("activeafterdeath"));
	}

	[Fact]
	public void TimersSwitchTheirObjectsAfterTheirDelay () {
		// The menu opens between 3.9 and 4.1 s after load and replaces the loading view.
		Run ("load 0", "wait 3.9");
		Assert.False (Active ("Mainmenu"));
		Run ("wait 0.2");
		Assert.True (Active ("Mainmenu"));
		Assert.False (Active ("loading"));

		Play (2);
		Run ("click UIController show_text", "enter Player sceneactivve", "wait 1.1");
		Assert.True (Active ("sec_camera"));
		Assert.False (Get<Camera> ("cameraactive").enabled);
		// dis, offfff and textshow stay up at 2.9 s and are gone by 3.1 s. The police appear about
		// 2 s after that, when objfase closes.
		Run ("wait 1.8");
		Assert.True (Active ("dis"));
		Assert.True (Active ("offfff"));
		Assert.True (Active ("textshow"));
		Run ("wait 0.2");
		Assert.False (Active ("dis"));
		Assert.False (Active ("offfff"));
		Assert.False (Active ("textshow"));
		Assert.Null (GameObject.Find ("sec_camera"));
		Assert.False (Active ("police"));
		Run ("wait 2");
		Assert.False (Active ("objfase"));
		Assert.True (Active ("police"));
	}

	[Fact]
	public void ColourPingPongsAndZindexDrifts () {
		Play (2);
		Color before = Get<Renderer> ("colourchange").material.color;
		float z = Find ("zindex").transform.position.z;
		Run ("wait 1");
		Color after = Get<Renderer> ("colourchange").material.color;
		// The checks fit a blend between red and green whose factor moves from 0 to 1 over the
		// second, so r plus g stays 1. Meanwhile zindex drifts 0.5 units a second along z.
		Assert.Equal (before.r, after.g, 3);
		Assert.Equal (1, after.r + after.g, 3);
		Assert.Equal (z + 0.5f, Find ("zindex").transform.position.z, 3);
	}

	[Fact]
	public void FirstPersonButtonsSetTheHoldsAndAmmoFillsTheBar () {
		Play (2);
		InputControl input = Get<InputControl> ("FPS Player");
		// Each press sets its hold and each release clears it; zoom is a toggle, so two presses
		// clear it.
		Run ("click UIController FireOn", "click UIController zoom", "click character_twoUI InteractPress");
		Assert.True (input.fireHold && input.zoomHold && input.useHold);
		Run ("click UIController FireOff", "click UIController zoom", "click character_twoUI InteractRelease");
		Assert.False (input.fireHold || input.zoomHold || input.useHold);

		AmmoText ammo = Get<AmmoText> ("AmmoText(Clone)");
		// The pairs fit fill = (ammo - 1) / 9. For example, 5.5 gives 0.5, and 0 gives -0.11,
		// which fillAmount clamps to 0.
		foreach (float[] shown in new[] { new[] { 10f, 1f }, new[] { 5.5f, 0.5f }, new[] { 1f, 0f }, new[] { 0f, 0f } }) {
			ammo.ammoGui = shown [0];
			Run ("wait 0.02");
			Assert.Equal (shown [1], Get<Image> ("bulletsSprite").fillAmount, 3);
		}
	}

	[Fact]
	public void HintButtonsOpenAndCloseTheirPanels () {
		Play (2);
		Assert.True (Active ("objective"));
		Run ("click UIController HintOk");
		Assert.False (Active ("objective"));
		Assert.False (Active ("briefPanel"));
		Assert.True (Get<AudioSource> ("UIController").isPlaying);
		// The lockpick hint freezes time until OK, and OK also hides the named button.
		Run ("click UIController ShowLockpickHint interactbutton");
		Assert.Equal (0, Time.timeScale);
		Run ("click UIController LockpickHintOK interactbutton");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("interactbutton"));
		Run ("click UIController EnableGameobject interactbutton");
		Assert.True (Active ("interactbutton"));
		Run ("click UIController DisableGameobject interactbutton");
		Assert.False (Active ("interactbutton"));
		Assert.False (Active ("Crosshair(Clone)"));
	}

	[Fact]
	public void CheckpointFlagsMarkTheOtherAsEarlierAndCountOnce () {
		Play (2);
		// Touching checkpoint 1 saves index 1 and hides its floppy mesh.
		Run ("enter Player checkpoint");
		Assert.Equal (1, PlayerPrefs.GetInt ("checkpoint1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("checkpoint2"));
		Assert.False (Get<MeshRenderer> ("checkpoint/floppy").enabled);
		// A repeated touch of checkpoint 1 is ignored. Checkpoint 2 marks itself 1 and the earlier
		// flag 2, then hides.
		Run ("enter Player checkpoint", "enter Player \"checkpoint 2\"");
		Assert.Equal (2, PlayerPrefs.GetInt ("checkpoint"));
		Assert.Equal (2, PlayerPrefs.GetInt ("checkpoint1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("checkpoint2"));
		Assert.False (Active ("checkpoint 2"));
	}

	[Fact]
	public void RestoreHidesMarkedGuardsByStageAndAFirstLoadClearsTheMarks () {
		// A mark of 1 hides a guard on stage 5, and a mark of 2 hides it on stage 3.
		Run ("set guard1 1", "set guard2 2", "set checkpoint 1", "set CurrentSceneOne 5", "load 1");
		Assert.False (Active ("guard1"));
		Assert.True (Active ("guard2"));
		Run ("set CurrentSceneOne 3", "load 1");
		Assert.True (Active ("guard1"));
		Assert.False (Active ("guard2"));
		Run ("click guard1 pulickkey");
		Assert.Equal (2, PlayerPrefs.GetInt ("guard1"));
		// A first load shows every guard again and clears their marks to 0.
		Run ("set checkpoint 0", "load 1");
		Assert.True (Active ("guard1") && Active ("guard2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("guard1") + PlayerPrefs.GetInt ("guard2"));

		// With all six stage-1 guards marked, restoring stage 5 shows the Cylinder.
		for (int i = 1; i <= 6; i++) {
			PlayerPrefs.SetInt ("guard" + i, 1);
		}
		Run ("set checkpoint 1", "set CurrentSceneOne 5", "load 1");
		Assert.True (Active ("Cylinder"));
	}

	[Fact]
	public void UnlockMovesOnlyForwardAndNeverAtStageTen () {
		// Each triple holds the stage, the saved maximum before, and the expected maximum after.
		// Only a finish at the top stage raises it, and stage 10 never does.
		foreach (int[] stageMaxAfter in new[] { new[] { 5, 5, 6 }, new[] { 2, 5, 5 }, new[] { 10, 10, 10 } }) {
			Run ("set MaxSceneOne " + stageMaxAfter [1]);
			Play (stageMaxAfter [0]);
			// Stage 10 has no Player, so the win comes from the helicopter.
			Run ("enter " + (stageMaxAfter [0] == 10 ? "helicontrols/helicopter" : "Player") + " wincoll", "wait 2.1");
			Assert.True (Active ("LevelCompleteP"));
			Assert.Equal (stageMaxAfter [2], PlayerPrefs.GetInt ("MaxSceneOne"));
		}
	}

	[Fact]
	public void NextAfterStageElevenGoesToTheMenu () {
		Play (11);
		// Next after the last stage loads the menu and leaves the current stage saved as 11.
		Run ("click UIController LoadNextLevel", "wait 0.02");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (11, PlayerPrefs.GetInt ("CurrentSceneOne"));
	}

	[Fact]
	public void FailedcallCompletesOnlyForASlowPlayerAndOnce () {
		Play (2);
		// A push of 5 finishes nothing, while 1.9 does. A second touch a second later does not
		// finish the stage twice.
		Run ("push Player 0 0 5", "stay Player failedcall", "wait 3.1");
		Assert.False (Active ("LevelCompleteP"));
		Assert.False (Get<Rigidbody> ("Player").isKinematic);
		Run ("push Player 0 0 1.9", "stay Player failedcall", "wait 1", "stay Player failedcall", "wait 2.1");
		Assert.True (Active ("LevelCompleteP"));
		Assert.True (Get<Rigidbody> ("Player").isKinematic);
		Assert.False (Active ("InGame"));
		Run ("click UIController LoadNextLevel", "wait 1");
		Assert.False (Active ("LevelCompleteP"));
	}

	[Fact]
	public void PauseHoldsEveryTimerAndPunchUntilResume () {
		Play (2);
		// Five paused seconds count for neither the guard's 3 s delay nor dis's timer. Hitting
		// starts only after 1 + 2.1 unpaused seconds.
		Run ("move Player 4 0 8.5", "wait 1", "click UIController PauseGame", "wait 5");
		Assert.False (Get<enemyaitwo> ("guard1").hitting);
		Assert.True (Active ("dis"));
		Run ("click UIController ResumeGame", "wait 1.9");
		Assert.False (Get<enemyaitwo> ("guard1").hitting);
		Run ("wait 0.2");
		Assert.True (Get<enemyaitwo> ("guard1").hitting);
		Assert.False (Active ("dis"));
	}
}
