using UnityEngine;

public class Arrowfollow : MonoBehaviour {
	GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-found each frame so the arrow tracks whichever object is tagged check.
		target=GameObject.FindGameObjectWithTag("check");
		gameObject.transform.LookAt( target.transform);
	}
}
