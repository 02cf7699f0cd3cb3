/*
 * Ends the level when the Player enters this trigger: it adds to the saved score, plays the
 * celebration, slows time, freezes the car, starts the camera orbit, then shows the completion
 * panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class missioncomplete : MonoBehaviour {
	public GameObject completepanel;
	public GameObject PlayerCar;
	public GameObject Destination;
	public GameObject rcccam;
	public Text coin;
	int i;
	AudioSource celb;
	// Use this for initialization
	void Start () {
		PlayerCar = GameObject.FindGameObjectWithTag ("Player");	//find cars
		celb = GameObject.FindGameObjectWithTag ("celebration").GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the saved score into the coin text every frame.
		coin.text = PlayerPrefs.GetInt ("score").ToString ();



	

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {		//player destination
			// Adds 500 to the stored score, so 1200 becomes 1700.
			PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score") + 500);

			gameObject.GetComponent<Completecelebration>().enabled=true;
			celb.Play ();
			StartCoroutine (levelend ());
			Destination.SetActive (false);

			// Looked up here because levelend reads it after its first wait.
			rcccam = GameObject.FindGameObjectWithTag ("rccCam");

		}
	}
	IEnumerator levelend(){
		// WaitForSeconds uses scaled time, so at scale 0.3 the 0.3 s wait takes about 1 s of real
		// time and the 2 s wait about 6.7 s.
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds (0.3f);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ().isKinematic = true;
		rcccam.GetComponent<rotatearound> ().enabled = true;
		print ("p");
		yield return new WaitForSeconds (2f);

		completepanel.SetActive (true);	// set active the complete panel when complete
	
	}

	public void completegame(){
		levelndscript.totalenemy = 0;
		completepanel.SetActive (true);	// set active the complete panel when complete
	}
	public void killme(GameObject g){
		g.SetActive (false);
	}
}
