using UnityEngine;

public class rotatearound : MonoBehaviour {
	GameObject target;
	void Start () {
		target = GameObject.FindGameObjectWithTag ("Player");
	}

	// Update is called once per frame
	void Update () {
		transform.RotateAround (target.transform.position, Vector3.up, 20f * Time.deltaTime);
	}
}
