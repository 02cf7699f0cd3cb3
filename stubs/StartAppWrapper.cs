// Stand-in for the StartApp ad service: it shows no ad, and logs what it was asked.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		static bool loaded;
		public static void init () { Debug.Log ("StartApp initialised"); }
		public static void loadAd () {
			loaded = true;
			Debug.Log ("StartApp ad loaded");
		}
		public static void showAd () {
			Debug.Log (loaded ? "StartApp ad shown" : "StartApp has no ad loaded");
			loaded = false;
		}
		// No exit ad here: the back press is never handled, so the game goes on to quit.
		public static bool onBackPressed (string gameObjectName) {
			Debug.Log ("StartApp back pressed on " + gameObjectName + ": not handled");
			return false;
		}
	}
}
