using UnityEngine;

public class rotateobject : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.name == "kanty dar") {
			transform.Rotate (Vector3.right * Time.deltaTime * 300f);	
		} 
		else {
			transform.Rotate(Vector3.up*Time.deltaTime*30f,Space.World);
			
		}
		// Objects named "kanty dar Left" also get the 30 degrees per second world-up spin from the
		// else branch.
		if (gameObject.name == "kanty dar Left") {
			transform.Rotate (Vector3.left * Time.deltaTime * 1600f);	
		}
	}

}
