using UnityEngine;


using StartApp;

using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		
		global::StartApp.StartAppWrapper.init ();
		global::StartApp.StartAppWrapper.loadAd ();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void AdmobInter()
	{
	}
	public void Unity()
	{
		
		Advertisement.Show ();
		
	}

	public void Heyzap()
	{
	}

	public void StartApp()
	{
		
		global::StartApp.StartAppWrapper.showAd ();
		// Loads the next StartApp ad right after showing, so the following call has one ready.
		global::StartApp.StartAppWrapper.loadAd();
	}
	public void Applovin()
	{
	}
}
