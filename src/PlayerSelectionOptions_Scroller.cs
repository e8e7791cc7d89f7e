using UnityEngine;

/// <summary>
/// One value of the player selection options panel (an AI count or an AI difficulty of a team),
/// kept within 0..maxValue and shown on valueText: as the number, or as the text of
/// valueTextKeys[currentValue] when keys are given (menu_easy, menu_medium, menu_hard).
/// </summary>
public class PlayerSelectionOptions_Scroller : MonoBehaviour
{
	public int currentValue;
	public int maxValue;

	public TextMesh valueText;
	public string[] valueTextKeys;

	/// <summary>
	/// Called with an argument by the panel's arrow buttons (SendMessageButton) and by the player
	/// selection scripts.
	/// </summary>
	public void Scroll(int amount)
	{
		currentValue = Mathf.Clamp(currentValue + amount, 0, maxValue);
	}

	void Update()
	{
		if (valueTextKeys.Length == 0)
			valueText.text = currentValue.ToString();
		else
			valueText.text = (string)LocalizationManager.gameTextHashTable[valueTextKeys[currentValue]];
	}
}
