/*
 * Static flag r: when it is set, the loading screen shows mode and clears the flag.
 */
using UnityEngine;

public class Controlmanager : MonoBehaviour {
	public static bool r;
}
