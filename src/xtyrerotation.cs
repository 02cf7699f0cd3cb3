using UnityEngine;

public class xtyrerotation : MonoBehaviour {
	public GameObject car;
	// Use this for initialization
	void Start () {
		car = GameObject.FindGameObjectWithTag ("car");
	}
	
	// Update is called once per frame
	void Update () {
		// Turns speed/5 degrees per frame, e.g. speed 50 gives 10.
		transform.Rotate (car.GetComponent<RCC_CarControllerV3>().speed/5, 0, 0);
	}
}
