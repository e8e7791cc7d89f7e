/*
 * Loads "PlayerSelectionV2" a third of a second after this object is enabled.
 */
using UnityEngine;

public class PlayMatchButton : MonoBehaviour {

	void OnEnable() {
		Invoke("PlayMatch",0.333f);
	}
	
	public void PlayMatch() {
		Application.LoadLevel("PlayerSelectionV2");
	}
}
