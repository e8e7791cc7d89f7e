using UnityEngine;

public class SaveLocalization : MonoBehaviour
{
	/// <summary>
	/// The Start check below does nothing with the stored language, whatever this flag holds.
	/// </summary>
	public static bool localizationScreenSkipped;

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.HasKey("LocalizationLanguage") && !localizationScreenSkipped)
		{
		}
	}
}
