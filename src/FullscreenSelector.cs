/*
 * Switches fullscreen on or off, according to its flag, when its own element is the highlighted
 * one.
 */
using UnityEngine;

public class FullscreenSelector : MonoBehaviour {
	
	public bool fullScreen;
	
	public void SelectMenuElement() {
		if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
			// The current width and height are passed back unchanged, so only the fullscreen mode
			// changes.
			Screen.SetResolution(Screen.width, Screen.height, fullScreen);
		}
	}
	
}
