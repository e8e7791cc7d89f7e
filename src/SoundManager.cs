/*
 * Plays sound effects through a fixed pool of AudioSources, one per child object, so overlapping
 * sounds don't cut each other off. When a source starts, its timer is set to the clip's length.
 * CreateSound takes the first source whose timer has run out, or returns null if every source is
 * busy.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioClip bumperSound;
	public AudioClip shootSound;
	public AudioClip wallBounceSound;
	public AudioClip chargeSound;
	public AudioClip boostSound;
	public AudioClip thrustSound;
	public AudioClip thrustHitSound;
	public AudioClip splatSound;
	public AudioClip beepCountdown;
	public AudioClip cheeringGoalSound;
	public AudioClip cheeringGoalSound2;
	public AudioClip[] cheeringOoohSounds;
	public AudioClip cheeringBooSound;
	public AudioClip cheeringAwwSound;
	public AudioClip whistleSound;
	public AudioClip fireworkSound;
	public AudioClip buzzerSound;
	
	//Prevent audio clipping
	private int currentAudioSource;
	private AudioSource[] audioSources;
	private float[] audioTimers;
	
	private void Awake() {
		audioSources = new AudioSource[transform.childCount];
		for(int i = 0; i < transform.childCount; i++) {
			audioSources[i] = transform.GetChild(i).gameObject.GetComponent<AudioSource>();
		}
		audioTimers = new float[transform.childCount];
		for(int i = 0; i < transform.childCount; i++) {
			audioTimers[i] = 0;
		}
	}
	
	private void Update () {
		// Timers count scaled time, so with Time.timeScale at 0.3 a source stays reserved for over
		// three times its clip's length in real seconds.
		for(int i = 0; i < transform.childCount; i++) {
			if(audioTimers[i] > 0)
				audioTimers[i] -= Time.deltaTime;
		}
	}
	
	public AudioSource CreateSound(AudioClip clip, float lifetime, float volume = 1.0f, float pitch = 1.0f, bool reverb = true, Vector3 position = new Vector3()) {
		for (int i = 0; i < audioSources.Length; i++) {
			if (audioTimers[i] <= 0) {
				audioSources[i].clip = clip;
				audioSources[i].pitch = pitch;
				// Volume is scaled by the global effects setting: a volume of 0.75 with
				// effectsVolume at 0.5 plays at 0.375.
				audioSources[i].volume = volume * VolumeManager.effectsVolume;
				audioSources[i].Play();
				audioTimers[i] = clip.length;
				return audioSources[i];
			}
		}
		return null;
	}
}
