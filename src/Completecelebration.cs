/*
 * Empty behaviour whose enabled flag is off in the level and on once the mission is completed.
 */
using UnityEngine;

public class Completecelebration : MonoBehaviour {
}
