/*
 * Plays sound through one AudioSource, reached via a static instance set in Awake: PlayEffect
 * layers one-shots, while PlayLoop replaces the source's own clip, which StopLoop halts and
 * clears.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource effectSource;

	[Header("Sound Clips")]
	public AudioClip buttonClick;
	public AudioClip hitPSEffect;
	public AudioClip LetsPlay;
	public AudioClip LetsGetCreative;

	[Header("Chear Ups")]
	public AudioClip[] arrayOfCheerUps = new AudioClip[0];

	void Awake () {
		instance = this;
	}

	public void PlayEffect(AudioClip clip){
		effectSource.PlayOneShot (clip);
	}

	public void PlayLoop(AudioClip clip){
		effectSource.clip = clip;
		effectSource.Play ();
	}

	public void StopLoop(AudioClip clip){
		effectSource.Stop ();
		effectSource.clip = null;
	}

}
