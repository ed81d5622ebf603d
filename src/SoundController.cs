/*
 * Plays the click sound through a shared instance set in Awake.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	
	public static SoundController Static;
	
	public AudioSource click;
	
	void Awake () {
		Static = this;
	}
	
	public void PlayClickSound () {
		click.Play();
	}
}
