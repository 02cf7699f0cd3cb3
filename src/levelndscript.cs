/*
 * Shared enemy count: childcount's Start sets it to 10, and completegame sets it to 0.
 */
using UnityEngine;

public class levelndscript : MonoBehaviour {
	public static int totalenemy;
}
