using UnityEngine;
using UnityEngine.Advertisements;
/// <summary>
/// Imports UnityEngine.Advertisements but calls nothing; both callbacks are empty.
/// </summary>
public class gameoverads : MonoBehaviour{
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
