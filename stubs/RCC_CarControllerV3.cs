// Stand-in for the controller of the outside vehicle asset: only the speed that xtyrerotation reads,
// set by the host as the asset's physics would.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float speed;
}
