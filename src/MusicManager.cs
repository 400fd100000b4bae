/*
 * PlaySound puts sounds[soundIndex] on the one AudioSource and plays it; an index outside the
 * array throws.
 */
using UnityEngine;


public class MusicManager : MonoBehaviour {

	public static MusicManager musicManager;
	public AudioSource audioSource;
	public AudioClip[] sounds; // 0 - menu music, 1 - game music, 2 - unlock


	void Awake() {
		musicManager = this;
	}

	public void PlaySound(int soundIndex) {
		audioSource.clip = sounds [soundIndex];
		audioSource.Play ();
	}
}
