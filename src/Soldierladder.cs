/*
 * Moves the object down each frame until its trigger meets a collider tagged "ground". It then
 * stops the object, sets the animator's "climbexit" flag, sets main_loading_ads.loadcall, stops
 * the audio and loads "mainmenu" two seconds later. Audio playback begins two seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Soldierladder : MonoBehaviour {
    bool ground;
    Animator animator;
    public AudioClip clip;
    public AudioSource audio;
	// Use this for initialization
	void Start () {
        animator = GetComponent<Animator>();
        StartCoroutine(playaudio());
        
    }

	// Update is called once per frame
	void Update () {
        if (!ground)
        {
            // Scaling by deltaTime gives a descent of one unit per second, whatever the frame
            // rate.
            transform.Translate(0, -1f * Time.deltaTime, 0);
        }
	}
    IEnumerator playaudio()
    {
        yield return new WaitForSeconds(2);
        audio.Play();
        audio.Play(44100);
    }
    IEnumerator gotomain()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("mainmenu");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ground")
        {
            animator.SetBool("climbexit", true);
            ground = true;
            main_loading_ads.loadcall = true;
            StartCoroutine(gotomain());
            audio.Stop();
        }
    }
}
