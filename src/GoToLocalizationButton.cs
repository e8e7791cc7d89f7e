/*
 * Loads "LocalizationSelection" a third of a second after this object is enabled.
 */
using UnityEngine;

public class GoToLocalizationButton : MonoBehaviour {

	void OnEnable() {
		Invoke("GoToLocalization",0.333f);
	}
	
	public void GoToLocalization() {
		Application.LoadLevel("LocalizationSelection");
	}
}
