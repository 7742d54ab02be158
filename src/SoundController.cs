/*
 * Plays the pi and pirori clips one-shot through the AudioSource that Awake fetches from this
 * object, so both play methods depend on Awake having run first.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject.
/// </summary>
public class SoundController : MonoBehaviour {

	public static SoundController Instance;

	[SerializeField]
	private AudioClip pi;
	[SerializeField]
	private AudioClip pirori;

	private AudioSource audioSource;

	public void play_pi() {
		audioSource.PlayOneShot (pi);
	}

	public void play_pirori() {
		audioSource.PlayOneShot (pirori);
	}

	void Awake() {
		Instance = this;
		audioSource = GetComponent<AudioSource> ();
	}
}
