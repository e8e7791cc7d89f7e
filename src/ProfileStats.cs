/*
 * Shows the selected account's statistics, each as a localized label, a space and the value,
 * rebuilt every frame.
 */
using UnityEngine;

public class ProfileStats : MonoBehaviour {
	
	public TextMesh winsText;
	public TextMesh lossesText;
	public TextMesh goalsText;
	public TextMesh oopsiesText;
	
	public TextMesh deathsText;
	public TextMesh checksText;
	public TextMesh holdTimeText;
	
	void Update() {
		// Each label comes from the key on the text mesh's own LocalizedTextMesh, so the language
		// follows the current table.
		winsText.text = (string)LocalizationManager.gameTextHashTable[winsText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.wins.ToString();
		lossesText.text = (string)LocalizationManager.gameTextHashTable[lossesText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.losses.ToString();
		goalsText.text = (string)LocalizationManager.gameTextHashTable[goalsText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.goals.ToString();
		// The self-goals count is shown under the oopsies label.
		oopsiesText.text = (string)LocalizationManager.gameTextHashTable[oopsiesText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.selfGoals.ToString();
		
		checksText.text = (string)LocalizationManager.gameTextHashTable[checksText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.checks.ToString();
		deathsText.text = (string)LocalizationManager.gameTextHashTable[deathsText.GetComponent<LocalizedTextMesh>().textKey]+" "+MenuGlobals.menuManager.selectedAccount.deaths.ToString();
		
		// Hold time is in seconds and shown as minutes:seconds.
		float holdTime = MenuGlobals.menuManager.selectedAccount.holdTime;	
		string zero = string.Empty;
		// Pads seconds below ten, so 65.5 gives "1:05" and 125 gives "2:05".
		if(holdTime%60 < 10) {
			zero = "0";
		}				
		holdTimeText.text = (string)LocalizationManager.gameTextHashTable[holdTimeText.GetComponent<LocalizedTextMesh>().textKey]+" "+((int)(holdTime/60)).ToString()+":"+zero+((int)(holdTime%60)).ToString();
	}
}
