/*
 * Initializes Unity Ads and StartApp on start and offers public methods that show a Unity Ads or
 * StartApp ad.
 */
using UnityEngine;


using StartApp;

using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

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
		
		StartAppWrapper.showAd ();
		// Loads the next StartApp ad right after showing one, so a later call has one ready.
		StartAppWrapper.loadAd();
	}
	public void Applovin()
	{
	}
}
