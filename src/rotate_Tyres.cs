using UnityEngine;

public class rotate_Tyres : MonoBehaviour {
	public static float rotatespeed;
	void Start ()
	{
		rotatespeed = 0f;
	}
	
	// Update is called once per frame
	void Update () {
			// Fixed 80 degrees per second about local X, independent of frame rate.
			transform.Rotate(Vector3.right * Time.deltaTime * 80f);	
	}
}
