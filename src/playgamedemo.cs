using UnityEngine;
using google.service.game;

public class playgamedemo : MonoBehaviour {
	private GoogleGame game;
	// Use this for initialization
	void Start () {
		Debug.Log ("start unity demo-------------");
		this.game=GoogleGame.Instance ();
		game.gameEventHandler+=onGameEvent;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void onGameEvent(int result_code,string eventName,string data){
		// Logs each event's name and data; result_code is not logged.
		Debug.Log (eventName + "-----------" + data);
	}
}
