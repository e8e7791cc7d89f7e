/*
 * Switches the game language when this choice is highlighted, and shows its flag marker while it
 * stays highlighted. The switch reloads the localization tables, refreshes the listed text meshes
 * and stores the choice in PlayerPrefs. Nothing happens until the localization manager reports
 * itself initialized.
 */
using UnityEngine;

public class LocalizationMenuChoice : MonoBehaviour {
	
	public string language;
	public GameObject flagSelector;
	public LocalizedTextMesh[] textMeshes;
	
	/// <summary>
	/// Set on the first highlighted frame, so the language is applied once per highlight and not
	/// every frame.
	/// </summary>
	bool switched;
	
	void Update() {
		if(MenuGlobals.menuManager.localizationManager.initialized) {
			if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
				if(!switched) {
					switched = true;
					LocalizationManager.language = language;
					
					// Re-run so gameTextHashTable holds the strings for the new language before
					// the texts are refreshed.
					MenuGlobals.menuManager.localizationManager.Initialize();
					
					for(int x = 0; x < textMeshes.Length; x++) {
						textMeshes[x].Initialize((string)LocalizationManager.gameTextHashTable[textMeshes[x].textKey]);
						textMeshes[x].text = (string)LocalizationManager.gameTextHashTable[textMeshes[x].GetComponent<LocalizedTextMesh>().textKey];
					}
					
					// Stored under "LocalizationLanguage" so the choice is kept for later
					// sessions.
					PlayerPrefs.SetString("LocalizationLanguage",language);

				}
				flagSelector.SetActive(true);
			}
			else {
				// Cleared on release, so highlighting this choice again reapplies the language.
				switched = false;
				flagSelector.SetActive(false);
			}
		}
	}
	
}
