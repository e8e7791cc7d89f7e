/*
 * Removes the "MenuMusic" object on scene start, if one exists.
 */
using UnityEngine;

public class StopMenuMusic : MonoBehaviour {
	
	void Start() {
		GameObject menuMusic = GameObject.Find("MenuMusic");
		if(menuMusic != null) {
			Destroy(menuMusic);
		}
	}
}
