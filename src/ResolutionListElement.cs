/*
 * One screen resolution entry, tied to Screen.resolutions by index. It marks itself as default
 * when it matches the current size and applies its mode when chosen.
 */
using UnityEngine;

public class ResolutionListElement : MonoBehaviour {
	
	public int resolutionIndex;
	
	void Start() {
		if(Screen.width == Screen.resolutions[resolutionIndex].width && Screen.height == Screen.resolutions[resolutionIndex].height) {
			// Sets the default on the navigator's selected menu at Start, so it relies on that
			// menu being selected then.
			MenuGlobals.menuManager.menuNavigator.selectedMenu.defaultElement = GetComponent<ListElement>();
		}
		
	}
	
	public void SelectMenuElement() {
		// Fullscreen state is left as it is; only the size changes.
		Screen.SetResolution(Screen.resolutions[resolutionIndex].width, Screen.resolutions[resolutionIndex].height, Screen.fullScreen);
	}
	
}
