/*
 * One quality option in the settings menu. On wake it makes itself the default if it matches the
 * current quality level, and it applies its level when chosen while highlighted.
 */
using UnityEngine;

public class QualitySelector : MonoBehaviour {

	/// <summary>
	/// Values 0 to 4 are passed straight to QualitySettings as level indices.
	/// </summary>
	public enum QualitySetting {POTATO = 0, LOW = 1, MEDIUM = 2, HIGH = 3, MAXIUMUM = 4};
	
	public QualitySetting qualitySetting;
	
	void Awake() {
		if(QualitySettings.GetQualityLevel() == (int)qualitySetting) {
			// The parent's MenuList opens on the option that is already in effect.
			transform.parent.GetComponent<MenuList>().defaultElement = GetComponent<ListElement>();
		}
	}
	
	public void SelectMenuElement() {
		if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
			QualitySettings.SetQualityLevel((int)qualitySetting);
		}
	}
}
