/*
 * Keeps the chosen level name in a static field that outlives any one object.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {
	
	public static string levelName;
}
