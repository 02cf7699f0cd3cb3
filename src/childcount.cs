/*
 * Sets the shared levelndscript.totalenemy count to 10 when the object starts.
 */
using UnityEngine;

public class childcount : MonoBehaviour {
	void Start () {

        levelndscript.totalenemy = 10;
		     
	}
	void Update () {
		
	}
}
