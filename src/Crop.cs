using UnityEngine;
public class Crop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Harvester" ) {

			gameObject.GetComponent<Animation>().Play ();

			// The one-second delay lets the animation play before the crop is removed.
			Destroy (gameObject,1f);

		
		}
	}
}
