using UnityEngine;
/// <summary>
/// Adds no behaviour to its object; Start and Update do nothing.
/// </summary>
public class Panelads : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
