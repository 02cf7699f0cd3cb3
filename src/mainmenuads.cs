using UnityEngine;
using UnityEngine.Advertisements;
/// <summary>
/// Adds no behaviour to its object; Start and Update do nothing.
/// </summary>
public class mainmenuads : MonoBehaviour{
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
