using UnityEngine;
/// <summary>
/// Attaching this has no effect: both Unity callbacks are empty.
/// </summary>
public class MENULOADADS : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
