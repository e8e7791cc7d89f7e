/*
 * Blinks the localized instant-replay label. timer advances 5 per second and wraps after 1, a
 * 0.2-second cycle, with the text shown only while timer is above 0.3.
 */
using UnityEngine;

public class InstantReplayText : MonoBehaviour {

	float timer;

	void Update(){
		timer += Time.deltaTime / 0.2f;

		if(timer > 1f){
			timer = 0f;
		} else if(timer > 0.3f){
			GetComponent<TextMesh>().text = (string)LocalizationManager.gameTextHashTable["inGame_instantReplay"];
		} else{
			GetComponent<TextMesh>().text = string.Empty;
		}
	}
}
