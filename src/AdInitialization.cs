/*
 * Resets game speed on wake, then, unless ads were unlocked, initializes Unity Ads and StartApp
 * and preloads a StartApp ad.
 */
using UnityEngine;

public class AdInitialization : MonoBehaviour {

		
	// Use this for initialization
	void Awake () {
	
		Time.timeScale = 1;
		
		// A missing key reads as 0, so ads start by default.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			StartApp.StartAppWrapper.init ();
			StartApp.StartAppWrapper.loadAd ();
			ShowInterstitial ();
		}
	}
	void ShowNextLevel()
	{

	}
	void ShowInterstitial()
	{
	}

	public void func1()
	{
	}
	public void func2()
	{
		
	}
	public void func3()
	{
		
	}
	public void func4()
	{
		
	}
	public void func5()
	{
		
	}
	public void func6()
	{
		
	}
}
