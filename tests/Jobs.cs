/*
 * Checks each game script against a small scene built by hand: a test adds the script, plays
 * Engine frames, and then asserts on objects, shared statics, PlayerPrefs and the console log it
 * captured. Every frame is 0.1 s of host time, which Engine scales by Time.timeScale before adding
 * it to the clock that coroutine waits and delayed Destroy calls use. Because all of this state is
 * static, the constructor resets it before each test, and the tests run one after another. A log
 * assertion compares the whole captured output, so any extra Debug.Log line changes the result.
 */
using System;
using System.IO;
using System.Linq;
using google.service.game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job of ../shared/JOBS.md, each from a fresh scene: the engine's state is static.
public class Jobs {
	StringWriter log = new StringWriter ();

	/// <summary>
	/// Game-script statics such as Controlmanager.r, levelndscript.totalenemy and
	/// rotate_Tyres.rotatespeed are not reset here, so tests that read them set them first.
	/// </summary>
	public Jobs () {
		// No builder is registered for "test", so this only empties the objects, routines and
		// pending destroys, and sets the level name the ladder test expects to stay.
		Application.LoadLevel ("test");
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Engine.playing = true;
		// The console is redirected last, so the LoadLevel line above stays out of the log the
		// assertions compare.
		Console.SetOut (log);
	}

	/// <summary>
	/// Counts 0.1 s frames, so Play(1.8f) is 18 frames; Math.Round keeps float error in seconds ×
	/// 10 from dropping a frame.
	/// </summary>
	static void Play (float seconds) {
		for (int i = 0; i < Math.Round (seconds * 10); i++) Engine.Frame (0.1f);
	}

	static string Lines (params string[] lines) {
		return string.Join ("\n", lines) + "\n";
	}

	static Collider Tagged (string tag) {
		return new GameObject (tag) { tag = tag }.AddComponent<Collider> ();
	}

	static GameObject Panel (string name) {
		var panel = new GameObject (name);
		panel.SetActive (false);
		return panel;
	}

	const string initialised = "Unity Ads initialised with YOUR_UNITY_ADS_GAME_ID";

	[Theory]
	[InlineData (0, true)]
	[InlineData (1, false)]
	public void AdStartupRunsUntilAdsAreUnlocked (int adsunlock, bool ads) {
		PlayerPrefs.SetInt ("ADSUNLOCK", adsunlock);
		Time.timeScale = 0.3f;
		// No frame is played, so the time-scale reset and the ad start-up checked here happen in
		// Awake, which AddComponent runs at once. ADSUNLOCK 1 skips the ads but not the reset.
		new GameObject ("ads").AddComponent<AdInitialization> ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (ads ? Lines (initialised, "StartApp initialised", "StartApp ad loaded") : "", log.ToString ());
	}

	[Fact]
	public void AdButtonsShowUnityAndStartAppAds () {
		var ads = new GameObject ("ads").AddComponent<AdsScript> ();
		// One frame lets Start initialise both services and load a StartApp ad. After a StartApp
		// show, another ad is loaded.
		Engine.Frame (0.1f);
		ads.Unity ();
		ads.StartApp ();
		Assert.Equal (Lines (initialised, "StartApp initialised", "StartApp ad loaded", "Unity Ads ad shown", "StartApp ad shown", "StartApp ad loaded"), log.ToString ());
	}

	[Fact]
	public void PlayAreaInitialisesUnityAds () {
		new GameObject ("ads").AddComponent<playareaads> ();
		Engine.Frame (0.1f);
		Assert.Equal (Lines (initialised), log.ToString ());
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void BackKeyQuitsWhenStartAppLeavesItUnhandled (bool escape) {
		new GameObject ("back").AddComponent<StartAppBackPlugin> ();
		// The first frame runs Start, which loads a StartApp ad. Escape counts only in the second
		// frame, where the back press goes unhandled and the game quits.
		Engine.Frame (0.1f);
		if (escape) Engine.Release (KeyCode.Escape);
		Engine.Frame (0.1f);
		Assert.Equal (!escape, Engine.playing);
		Assert.Equal (escape ? Lines ("StartApp ad loaded", "StartApp back pressed on back: not handled", "Application.Quit") : Lines ("StartApp ad loaded"), log.ToString ());
	}

	[Theory]
	[InlineData (16, 1)]
	[InlineData (5, 5)]
	[InlineData (15, 15)]
	public void LevelSelectOpensLevelsUpToTheSavedUnlock (int unlock, int open) {
		PlayerPrefs.SetInt ("unlock", unlock);
		var levels = new GameObject ("levels").AddComponent<LOCKMANAGERSCRIPT> ();
		for (int k = 1; k <= 15; k++) {
			typeof (LOCKMANAGERSCRIPT).GetField ("b" + k).SetValue (levels, k == 1 ? new GameObject ("b1") : Panel ("b" + k));
			typeof (LOCKMANAGERSCRIPT).GetField ("lock" + k).SetValue (levels, new GameObject ("lock" + k));
		}
		Engine.Frame (0.1f);
		for (int k = 1; k <= 15; k++) {
			// objects[0] is "levels", so button k sits at 2k − 1 and lock k at 2k, for example b3
			// at 5 and lock3 at 6.
			Assert.Equal (k <= open, Engine.objects[2 * k - 1].activeSelf);
			Assert.Equal (k == 1 || k > open, Engine.objects[2 * k].activeSelf);
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void LoadingScreenShowsMenuTwoSecondsIn (bool r) {
		Controlmanager.r = r;
		AudioListener.volume = 0;
		Time.timeScale = 0.3f;
		var loading = new GameObject ("loading").AddComponent<loadingads> ();
		loading.Menu = Panel ("Menu");
		loading.mode = Panel ("mode");
		// deltaTime takes the 0.3 scale before Start sets it back to 1, so this frame adds only
		// 0.03 to the clock. Play(1.8f) then brings it to 1.83 and Play(0.5f) to 2.33, on either
		// side of two seconds.
		Engine.Frame (0.1f);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (r, loading.mode.activeSelf);
		Assert.False (Controlmanager.r);
		if (r) return;
		Play (1.8f);
		Assert.False (loading.Menu.activeSelf);
		Play (0.5f);
		Assert.True (loading.Menu.activeSelf);
		Assert.False (loading.gameObject.activeSelf);
	}

	[Fact]
	public void LevelButtonLoadsItsScene () {
		Engine.scenes["level1"] = () => new GameObject ("car");
		new GameObject ("button").AddComponent<loadlevel> ().level ("level1");
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.Equal ("car", Engine.objects.Single ().name);
	}

	[Fact]
	public void ResumeButtonRestoresTimeAndHidesThePanel () {
		Time.timeScale = 0;
		var resume = new GameObject ("resume").AddComponent<timescale> ();
		resume.c = new GameObject ("pause");
		resume.startgame ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (resume.c.activeSelf);
	}

	missioncomplete Level () {
		PlayerPrefs.SetInt ("score", 1200);
		new GameObject ("celebration") { tag = "celebration" }.AddComponent<AudioSource> ();
		Tagged ("Player").gameObject.AddComponent<Rigidbody> ();
		var cam = new GameObject ("camera") { tag = "rccCam" };
		cam.transform.position = new Vector3 (0, 2, -5);
		cam.AddComponent<rotatearound> ().enabled = false;
		var goal = new GameObject ("goal");
		goal.AddComponent<Completecelebration> ().enabled = false;
		var complete = goal.AddComponent<missioncomplete> ();
		complete.Destination = new GameObject ("Destination");
		complete.completepanel = Panel ("complete");
		complete.coin = new GameObject ("coin").AddComponent<Text> ();
		Engine.Frame (0.1f);
		Assert.Equal ("1200", complete.coin.text);
		return complete;
	}

	[Fact]
	public void PlayerAtTheDestinationCompletesTheMission () {
		var complete = Level ();
		var player = GameObject.FindGameObjectWithTag ("Player");
		var cam = GameObject.FindGameObjectWithTag ("rccCam").transform;
		// The player's arrival adds 500 to the score (1200 to 1700), enables Completecelebration,
		// plays the celebration sound and sets the time scale to 0.3.
		complete.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		Assert.Equal (1700, PlayerPrefs.GetInt ("score"));
		Assert.True (complete.GetComponent<Completecelebration> ().enabled);
		Assert.True (GameObject.FindGameObjectWithTag ("celebration").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0.3f, Time.timeScale);
		Assert.False (complete.Destination.activeSelf);
		// Play counts host seconds, but while the scale is 0.3 each frame adds only 0.03 to the
		// clock that waits run on.
		Play (0.9f);
		Assert.False (player.GetComponent<Rigidbody> ().isKinematic);
		Play (0.2f);
		Assert.True (player.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (cam.GetComponent<rotatearound> ().enabled);
		Play (6.5f);
		Assert.False (complete.completepanel.activeSelf);
		// The camera starts at (0, 2, −5), 5 from the player at the origin in the x–z plane.
		// Orbiting keeps that radius while x moves off 0.
		Assert.NotEqual (0, cam.position.x, 3);
		Assert.Equal (5, Math.Sqrt (cam.position.x * cam.position.x + cam.position.z * cam.position.z), 3);
		Play (0.2f);
		Assert.True (complete.completepanel.activeSelf);
	}

	[Fact]
	public void OtherObjectsAtTheDestinationChangeNothing () {
		var complete = Level ();
		complete.gameObject.SendMessage ("OnTriggerEnter", Tagged ("aicar"));
		Play (3);
		Assert.Equal (1200, PlayerPrefs.GetInt ("score"));
		Assert.True (complete.Destination.activeSelf);
		Assert.False (complete.completepanel.activeSelf);
	}

	[Fact]
	public void CompleteAndKillButtons () {
		levelndscript.totalenemy = 10;
		var complete = new GameObject ("goal").AddComponent<missioncomplete> ();
		complete.completepanel = Panel ("complete");
		complete.completegame ();
		Assert.Equal (0, levelndscript.totalenemy);
		Assert.True (complete.completepanel.activeSelf);
		complete.killme (complete.completepanel);
		Assert.False (complete.completepanel.activeSelf);
	}

	[Fact]
	public void LevelStartSetsTenEnemies () {
		levelndscript.totalenemy = 0;
		new GameObject ("enemies").AddComponent<childcount> ();
		Engine.Frame (0.1f);
		Assert.Equal (10, levelndscript.totalenemy);
	}

	[Theory]
	[InlineData ("ground")]
	[InlineData ("Untagged")]
	public void SoldierClimbsDownUntilTheGround (string tag) {
		bool ground = tag == "ground";
		main_loading_ads.loadcall = false;
		var soldier = new GameObject ("soldier");
		soldier.transform.position = new Vector3 (0, 5, 0);
		soldier.AddComponent<Animator> ();
		var ladder = soldier.AddComponent<Soldierladder> ();
		ladder.audio = soldier.AddComponent<AudioSource> ();
		// Descent is 1 per second: from y 5, 1.9 s of frames leave the soldier at 3.1, and the
		// climbing sound starts between 1.9 and 2.2 s.
		Play (1.9f);
		Assert.Equal (3.1f, soldier.transform.position.y, 3);
		Assert.False (ladder.audio.isPlaying);
		Play (0.3f);
		Assert.True (ladder.audio.isPlaying);
		soldier.SendMessage ("OnTriggerEnter", Tagged (tag));
		Play (2.1f);
		// On ground the soldier stays at 2.8, where it touched, and loads mainmenu. On anything
		// else it keeps descending to 0.7 with the sound still on.
		Assert.Equal (ground ? 2.8f : 0.7f, soldier.transform.position.y, 3);
		Assert.Equal (ground, soldier.GetComponent<Animator> ().GetBool ("climbexit"));
		Assert.Equal (ground, main_loading_ads.loadcall);
		Assert.Equal (!ground, ladder.audio.isPlaying);
		Assert.Equal (ground ? "mainmenu" : "test", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("Harvester")]
	[InlineData ("aicar")]
	public void HarvesterCutsTheCrop (string tag) {
		var crop = new GameObject ("crop");
		crop.AddComponent<Animation> ();
		crop.AddComponent<Crop> ();
		crop.SendMessage ("OnTriggerEnter", Tagged (tag));
		Assert.Equal (tag == "Harvester", crop.GetComponent<Animation> ().isPlaying);
		// A harvester's touch makes the crop leave the scene between 0.9 and 1.1 s later; any
		// other tag leaves it in place.
		Play (0.9f);
		Assert.Contains (crop, Engine.objects);
		Play (0.2f);
		Assert.Equal (tag != "Harvester", Engine.objects.Contains (crop));
	}

	[Theory]
	[InlineData ("aicar")]
	[InlineData ("Player")]
	public void AiCarIsFrozenButForHeight (string tag) {
		var car = Tagged (tag);
		var body = car.gameObject.AddComponent<Rigidbody> ();
		new GameObject ("zone").AddComponent<rigidbodysettings> ().gameObject.SendMessage ("OnTriggerEnter", car);
		Assert.Equal (tag == "aicar" ? RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation : 0, body.constraints);
	}

	[Fact]
	public void ArrowFacesAndFollowsTheCheckpoint () {
		var check = new GameObject ("check") { tag = "check" };
		check.transform.position = new Vector3 (0, 0, 10);
		var arrow = new GameObject ("arrow").AddComponent<Arrowfollow> ().transform;
		// The stub's LookAt sets yaw to atan2(dx, dz) in degrees: a checkpoint at (0, 0, 10) gives
		// 0, and one at (10, 0, 0) gives 90.
		Engine.Frame (0.1f);
		Assert.Equal (0, arrow.eulerAngles.y, 3);
		check.transform.position = new Vector3 (10, 0, 0);
		Engine.Frame (0.1f);
		Assert.Equal (90, arrow.eulerAngles.y, 3);
	}

	static string Angles (Component c) {
		return c.transform.eulerAngles.ToString ();
	}

	[Fact]
	public void SpinnersTurnByTheirName () {
		var names = new[] { "kanty dar", "kanty dar Left", "mill" };
		var spinners = names.Select (n => new GameObject (n).AddComponent<rotateobject> ()).ToArray ();
		// After 1 s, "kanty dar" has turned 300° about x, "kanty dar Left" −1600° about x and 30°
		// about y, and any other name 30° about y.
		Play (1);
		Assert.Equal (new[] { "(300.0, 0.0, 0.0)", "(-1600.0, 30.0, 0.0)", "(0.0, 30.0, 0.0)" }, spinners.Select (Angles));
	}

	[Fact]
	public void TyresTurnEightyDegreesASecond () {
		rotate_Tyres.rotatespeed = 5;
		var tyre = new GameObject ("tyre").AddComponent<rotate_Tyres> ();
		Play (1);
		Assert.Equal (0, rotate_Tyres.rotatespeed);
		Assert.Equal ("(80.0, 0.0, 0.0)", Angles (tyre));
	}

	[Fact]
	public void TyresTurnByTheCarsSpeed () {
		new GameObject ("car") { tag = "car" }.AddComponent<RCC_CarControllerV3> ().speed = 50;
		var tyre = new GameObject ("tyre").AddComponent<xtyrerotation> ();
		// Speed 50 for 0.3 s gives 30°, so the tyre turns 2° a second per unit of speed.
		Play (0.3f);
		Assert.Equal ("(30.0, 0.0, 0.0)", Angles (tyre));
	}

	[Fact]
	public void GameServiceEventsAreLogged () {
		new GameObject ("service").AddComponent<playgamedemo> ();
		Engine.Frame (0.1f);
		// playgamedemo writes its first line before the event. Raise logs next, and then the
		// handler writes the event name, dashes and the data.
		GoogleGame.Instance ().Raise (0, "achievement", "unlocked");
		Assert.Equal (Lines ("start unity demo-------------", "GoogleGame raises achievement", "achievement-----------unlocked"), log.ToString ());
	}
}
