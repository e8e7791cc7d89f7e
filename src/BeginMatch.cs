/*
 * Starts a match: on enable it fades out, freezes menu navigation and loads "Arena3D" 1.75 seconds
 * later.
 */
using UnityEngine;

public class BeginMatch : MonoBehaviour {
	
	public Fader fader;
	
	void OnEnable() {
		// The delay gives the fade time to play before the scene changes.
		Invoke("StartMatch",1.75f);
		fader.BeginFade();
		// Turning navigation off stops further menu input during the fade.
		MenuGlobals.menuManager.menuNavigator.navigationActive = false;
	}
	
	public void StartMatch() {
		Application.LoadLevel("Arena3D");
	}
	
}
