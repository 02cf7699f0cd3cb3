/*
 * Static flag that turns true once the ladder soldier reaches the ground.
 */
using UnityEngine;

public class main_loading_ads : MonoBehaviour {
	public static bool loadcall;
}
