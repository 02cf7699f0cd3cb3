// The start: it does the engine's part. It builds each scene in code as the scene would hold it,
// plays frames, sends the triggers that physics would, and presses the keys and buttons a player would.
using System;
using System.Linq;
using google.service.game;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main fixes the order of the run: ladder, main menu, level one, then back to the menu, with one
/// state line at each checkpoint. The scene builders below make each scene's objects when
/// Application.LoadLevel calls them.
/// </summary>
class play {
	/// <summary>
	/// The scene builders set these and Main reads them afterwards. After a later load they still
	/// point at objects that are no longer in Engine.objects.
	/// </summary>
	static GameObject soldier, menu, player;
	static missioncomplete complete;

	static void Main (string[] args) {
		// Each argument is a key=value pair stored as a PlayerPrefs int, so "unlock=5" sets unlock
		// to 5. An argument without '=' throws on index 1, and a value that is not an integer
		// throws in int.Parse.
		foreach (var a in args) PlayerPrefs.SetInt (a.Split ('=')[0], int.Parse (a.Split ('=')[1]));
		// Builders are registered before the first load, because LoadLevel only builds scenes it
		// finds in this table.
		Engine.scenes["ladder"] = Ladder;
		Engine.scenes["mainmenu"] = Mainmenu;
		Engine.scenes["level1"] = Level1;

		Application.LoadLevel ("ladder");
		// Once the soldier has climbed down to y 0, the ground contact is sent by hand below.
		Until (() => soldier.transform.position.y <= 0);
		soldier.SendMessage ("OnTriggerEnter", Find ("ground").GetComponent<Collider> ());
		// Mainmenu is loaded by the game's own scripts after the ground contact; Until only plays
		// frames until that has happened.
		Until (() => Application.loadedLevelName == "mainmenu");
		State ("ladder", "soldier at " + soldier.transform.position + ", climbexit " + soldier.GetComponent<Animator> ().GetBool ("climbexit")
			+ ", loadcall " + main_loading_ads.loadcall + ", loaded " + Application.loadedLevelName);

		Until (() => menu.activeSelf);
		// Level k counts as open when its button is active and its lock is hidden.
		var open = Enumerable.Range (1, 15).Where (k => Find ("b" + k).activeSelf && !Find ("lock" + k).activeSelf);
		State ("mainmenu", "Menu shown " + menu.activeSelf + ", loading hidden " + !Find ("loading").activeSelf + ", levels open " + string.Join (",", open)
			+ ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
		Find ("level1 button").GetComponent<loadlevel> ().level ("level1");

		// One frame comes first, so every level script has run Start before the buttons and events
		// below.
		Engine.Frame (0.1f);
		Find ("ads").GetComponent<AdsScript> ().Unity ();
		Find ("ads").GetComponent<AdsScript> ().StartApp ();
		Find ("resume button").GetComponent<timescale> ().startgame ();
		GoogleGame.Instance ().Raise (0, "achievement", "first drive");
		Find ("crop").SendMessage ("OnTriggerEnter", Find ("Harvester").GetComponent<Collider> ());
		Find ("ai zone").SendMessage ("OnTriggerEnter", Find ("aicar").GetComponent<Collider> ());
		// Moves the player and camera 0.5 a frame from z 0 to 20, which takes forty frames, with
		// each frame's Update running in between.
		while (player.transform.position.z < 20) {
			Engine.Frame (0.1f);
			player.transform.Translate (0, 0, 0.5f);
			Find ("camera").transform.Translate (0, 0, 0.5f);
		}
		complete.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		Until (() => complete.completepanel.activeSelf);
		State ("level1", "score " + complete.coin.text + ", complete panel shown " + complete.completepanel.activeSelf + ", Destination shown " + complete.Destination.activeSelf
			+ ", celebration " + complete.GetComponent<Completecelebration> ().enabled + ", Player kinematic " + player.GetComponent<Rigidbody> ().isKinematic
			+ ", camera orbiting " + Find ("camera").GetComponent<rotatearound> ().enabled + " at " + Find ("camera").transform.position
			+ ", time scale " + Time.timeScale + ", enemies " + levelndscript.totalenemy + ", crop gone " + (Find ("crop") == null)
			+ ", aicar " + Find ("aicar").GetComponent<Rigidbody> ().constraints + ", pause panel shown " + Find ("pause panel").activeSelf);
		foreach (var n in new[] { "tyre", "car tyre", "kanty dar", "kanty dar Left", "windmill", "arrow" })
			State ("level1", n + " angles " + Find (n).transform.eulerAngles);
		complete.completepanel.GetComponent<loadlevel> ().level ("mainmenu");

		// Release marks Escape for the next frame only, since Frame clears released keys at its
		// end; the back script's Update sees it in that frame.
		Until (() => menu.activeSelf);
		Engine.Release (KeyCode.Escape);
		Engine.Frame (0.1f);
		State ("mainmenu", "Escape released, playing " + Engine.playing + ", loaded " + Application.loadedLevelName);
	}

	/// <summary>
	/// Plays 0.1 s frames until done holds, giving up after 1000 frames without an error, so a
	/// checkpoint that is never reached still prints its state line.
	/// </summary>
	static void Until (Func<bool> done) {
		for (int i = 0; i < 1000 && !done (); i++) Engine.Frame (0.1f);
	}

	/// <summary>
	/// Returns the first object with that name in the loaded scene, or null when there is none, as
	/// for crop once it is destroyed.
	/// </summary>
	static GameObject Find (string name) {
		return Engine.objects.Find (o => o.name == name);
	}

	/// <summary>
	/// FindGameObjectWithTag skips inactive objects, and their scripts get no Start or Update.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", bool active = true) {
		var o = new GameObject (name) { tag = tag };
		o.SetActive (active);
		return o;
	}

	static void State (string scene, string state) {
		Console.WriteLine ("== " + scene + ": " + state);
	}

	static void Ladder () {
		soldier = Make ("soldier", "Player");
		soldier.transform.position = new Vector3 (0, 3, 0);
		soldier.AddComponent<Animator> ();
		soldier.AddComponent<Soldierladder> ().audio = soldier.AddComponent<AudioSource> ();
		Make ("ground", "ground").AddComponent<Collider> ();
	}

	static void Mainmenu () {
		Make ("ads").AddComponent<AdInitialization> ();
		var loading = Make ("loading").AddComponent<loadingads> ();
		loading.Menu = menu = Make ("Menu", active: false);
		loading.mode = Make ("mode", active: false);
		var levels = Make ("level select").AddComponent<LOCKMANAGERSCRIPT> ();
		for (int k = 1; k <= 15; k++) {
			// Fields b1..b15 and lock1..lock15 are set by name through reflection. Only b1 starts
			// shown, and only lock1 starts hidden.
			typeof (LOCKMANAGERSCRIPT).GetField ("b" + k).SetValue (levels, Make ("b" + k, active: k == 1));
			typeof (LOCKMANAGERSCRIPT).GetField ("lock" + k).SetValue (levels, Make ("lock" + k, active: k > 1));
		}
		Make ("back").AddComponent<StartAppBackPlugin> ();
		Make ("level1 button").AddComponent<loadlevel> ();
	}

	static void Level1 () {
		Make ("celebration sound", "celebration").AddComponent<AudioSource> ();
		player = Make ("Player car", "Player");
		player.AddComponent<Rigidbody> ();
		player.AddComponent<Collider> ();
		Make ("camera", "rccCam").AddComponent<rotatearound> ().enabled = false;
		Find ("camera").transform.position = new Vector3 (0, 3, -6);
		var goal = Make ("destination trigger");
		goal.AddComponent<Completecelebration> ().enabled = false;
		complete = goal.AddComponent<missioncomplete> ();
		complete.Destination = Make ("Destination");
		complete.completepanel = Make ("complete panel", active: false);
		complete.completepanel.AddComponent<loadlevel> ();
		complete.coin = Make ("coin").AddComponent<Text> ();
		// xtyrerotation reads this speed of 50 to turn "car tyre".
		Make ("car", "car").AddComponent<RCC_CarControllerV3> ().speed = 50;
		Make ("car tyre").AddComponent<xtyrerotation> ();
		Make ("tyre").AddComponent<rotate_Tyres> ();
		foreach (var n in new[] { "kanty dar", "kanty dar Left", "windmill" }) Make (n).AddComponent<rotateobject> ();
		Make ("check", "check").transform.position = new Vector3 (10, 0, 10);
		Make ("arrow").AddComponent<Arrowfollow> ();
		Make ("crop").AddComponent<Animation> ();
		Find ("crop").AddComponent<Crop> ();
		Make ("Harvester", "Harvester").AddComponent<Collider> ();
		Make ("aicar", "aicar").AddComponent<Rigidbody> ();
		Find ("aicar").AddComponent<Collider> ();
		Make ("ai zone").AddComponent<rigidbodysettings> ();
		Make ("enemies").AddComponent<childcount> ();
		Make ("play area").AddComponent<playareaads> ();
		Make ("ads").AddComponent<AdsScript> ();
		Make ("pause panel");
		Make ("resume button").AddComponent<timescale> ().c = Find ("pause panel");
		Make ("service").AddComponent<playgamedemo> ();
	}
}
