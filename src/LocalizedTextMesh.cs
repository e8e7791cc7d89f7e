using UnityEngine;

public class LocalizedTextMesh : MonoBehaviour
{
	public string textKey;
	public string text;
	bool initialized;
	string shownLanguage;

	/// <summary>
	/// Called by LocalizationManager; the &lt;br&gt; replacement throws if the key has no entry and
	/// newText is null.
	/// </summary>
	public void Initialize(string newText)
	{
		// Replace the <br> tags to make multi-lines
		GetComponent<TextMesh>().text = newText.Replace("<br>", "\n");

		initialized = true;
		shownLanguage = LocalizationManager.language;
	}

	void Update()
	{
		// Meshes created after the manager ran, or hidden while the language changed, pick up
		// their text here, once.
		if((!initialized || shownLanguage != LocalizationManager.language) && MenuGlobals.menuManager.localizationManager.initialized)
		{
			GetComponent<TextMesh>().text = ((string)LocalizationManager.gameTextHashTable[textKey]).Replace("<br>", "\n");
			
			initialized = true;
			shownLanguage = LocalizationManager.language;
		}
	}
}
