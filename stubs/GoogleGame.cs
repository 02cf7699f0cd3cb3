// Stand-in for the Google game service: no server; Raise is the service side sending an event.
using System;
using UnityEngine;

namespace google.service.game {
	public class GoogleGame {
		static GoogleGame instance;
		public event Action<int, string, string> gameEventHandler;
		public static GoogleGame Instance () {
			if (instance == null) instance = new GoogleGame ();
			return instance;
		}
		public void Raise (int result_code, string eventName, string data) {
			Debug.Log ("GoogleGame raises " + eventName);
			if (gameEventHandler != null) gameEventHandler (result_code, eventName, data);
		}
	}
}
