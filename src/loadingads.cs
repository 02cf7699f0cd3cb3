/*
 * Shows a loading screen, then after two seconds swaps it for the menu, unless Controlmanager.r is
 * set, which activates the mode object instead.
 */
using UnityEngine;
using System.Collections;

public class loadingads : MonoBehaviour {
	public GameObject Menu;
	public GameObject mode;
	void Start () {
		AudioListener.volume = 1;
		Time.timeScale = 1;
	}  
	
	// Update is called once per frame
	void Update () {
		if (Controlmanager.r) {
			mode.SetActive(true);
			// Clearing the flag lets the next frame fall through to the timed menu switch.
			Controlmanager.r=false;
		}else {
		StartCoroutine (gotogame ());
		}
	}
	IEnumerator gotogame(){
		yield return new WaitForSeconds (2);
		gameObject.SetActive (false);
		Menu.SetActive (true);
		print ("start loading here");
	
	}
}
