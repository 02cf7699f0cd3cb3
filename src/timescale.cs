using UnityEngine;

public class timescale : MonoBehaviour {
	public GameObject c;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Resumes time at 1 so scaled waits and physics run again.
	/// </summary>
	public void startgame(){
		Time.timeScale = 1;
		c.SetActive(false);
	}
}
