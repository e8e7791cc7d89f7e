/*
 * Persists across scene loads, tracks scaled music volume, and self-destructs once in game.
 */
using UnityEngine;

public class MenuMusic : MonoBehaviour {
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		GetComponent<AudioSource>().volume = VolumeManager.musicVolume*0.16f;
		if(Globals.inGame) Destroy(gameObject);
	}
}
