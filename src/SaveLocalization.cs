using UnityEngine;

public class SaveLocalization : MonoBehaviour
{
	/// <summary>
	/// Set once a saved language has skipped the screen, so a later visit from the menu shows it.
	/// </summary>
	public static bool localizationScreenSkipped;

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.HasKey("LocalizationLanguage") && !localizationScreenSkipped)
		{
			LocalizationManager.language = PlayerPrefs.GetString("LocalizationLanguage");
			localizationScreenSkipped = true;
			Application.LoadLevel("LoadMainMenuNew");
		}
	}
}
