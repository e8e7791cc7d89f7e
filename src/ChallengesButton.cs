/*
 * Enters challenge mode a third of a second after this object is enabled, by loading
 * "ChallengeMenu".
 */
using UnityEngine;

public class ChallengesButton : MonoBehaviour {

	void OnEnable() {
		Invoke("EnterChallengeMode",0.333f);
	}
	
	public void EnterChallengeMode() {
		// Cleared so the challenge menu knows it was reached from this menu.
		ChallengeMenu_Manager.comingFromChallenge = false;
		Application.LoadLevel("ChallengeMenu");
	}
}
