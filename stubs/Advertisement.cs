// Stand-in for the Unity Ads service: it shows no ad, and logs what it was asked.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;
		public static void Initialize (string gameId) {
			initialized = true;
			Debug.Log ("Unity Ads initialised with " + gameId);
		}
		public static void Show () {
			Debug.Log (initialized ? "Unity Ads ad shown" : "Unity Ads not initialised: no ad shown");
		}
	}
}
