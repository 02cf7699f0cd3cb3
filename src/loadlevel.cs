using UnityEngine;

public class loadlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// s must name a scene included in the build settings.
	/// </summary>
	public void level(string s){
		Application.LoadLevel (s);
	}
}
