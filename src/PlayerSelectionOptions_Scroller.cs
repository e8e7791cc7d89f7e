using UnityEngine;

/// <summary>
/// One row of the player selection options panel: an int kept within minValue..maxValue, shown on
/// valueText as the number, or as the localized text of valueTextKeys[currentValue - minValue]
/// when keys are given (menu_easy, menu_medium, menu_hard for the AI difficulty).
/// </summary>
public class PlayerSelectionOptions_Scroller : MonoBehaviour
{
	public int currentValue = 0;
	public int minValue = 0;
	public int maxValue = 10;

	public TextMesh valueText;
	public string[] valueTextKeys;

	// Shown while the options panel has this row selected.
	public GameObject selectionBox;

	public void Scroll(int amount)
	{
		currentValue = Mathf.Clamp(currentValue + amount, minValue, maxValue);
		ShowValue();
	}

	// Redrawn every frame too, so the text follows the language once the tables are loaded.
	void Update()
	{
		ShowValue();
	}

	void ShowValue()
	{
		if (valueText == null)
			return;

		if (valueTextKeys == null || valueTextKeys.Length == 0)
		{
			valueText.text = currentValue.ToString();
			return;
		}

		// Until LocalizationManager has a table (or for a missing key) the text is left as it is.
		int index = Mathf.Clamp(currentValue - minValue, 0, valueTextKeys.Length - 1);
		if (LocalizationManager.gameTextHashTable == null)
			return;
		string localized = LocalizationManager.gameTextHashTable[valueTextKeys[index]] as string;
		if (localized != null)
			valueText.text = localized.Replace("<br>", "\n");
	}
}
