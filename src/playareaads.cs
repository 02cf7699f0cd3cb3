using UnityEngine;
using UnityEngine.Advertisements;
public class playareaads : MonoBehaviour{
	void Start () 
	{
		// Must run before any Advertisement.Show call in this scene.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
