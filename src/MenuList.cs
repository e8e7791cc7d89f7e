/*
 * A menu page: its back link, default and current entries, and an optional tint applied to the GUI
 * while the page is active.
 */
using UnityEngine;

public class MenuList : MonoBehaviour {
	
	/// <summary>
	/// Menu that PreviousMenu and related screens treat as the parent page.
	/// </summary>
	public MenuList previousMenu;
		
	public ListElement defaultElement;
	public ListElement selectedElement;
	
	public bool tintUI;
	public Color tintColor;
	
	void Update () {
		if(selectedElement) {
			// Re-applied every frame, so the current entry stays light grey whatever else
			// recolours it.
			selectedElement.GetComponent<TextMesh>().color = MenuGlobals.menuManager.lightGreyColor;
		}
		// The tint is pushed only while this page is the navigator's selected menu.
		if(tintUI && MenuGlobals.menuManager.menuNavigator.selectedMenu == this) {
			MenuGlobals.menuManager.guiColorChanger.color = tintColor;
		}
	}
}
