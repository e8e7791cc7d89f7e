/*
 * Builds the resolution menu from Screen.resolutions, one instantiated entry per mode. It links
 * the entries into a wrap-around ring below the default element, and marks the one matching the
 * current screen size as the menu's default. Each frame it then scrolls the list's parent so the
 * highlighted row stays visible.
 */
using UnityEngine;

public class LoadResolutionList : MonoBehaviour {

	public GameObject resolutionPrefab;
	public MenuNavigator menuNavigator;
	/// <summary>
	/// Entry above the generated list; it is linked down to the first resolution.
	/// </summary>
	public ListElement defaultResolutionElement;
	
	/// <summary>
	/// Most recently created entry, used to link the next one beneath it.
	/// </summary>
	ListElement previousElement;
	ListElement firstElement;
	
	void Update() {
		// The parent's parent holds the MenuList; scrolling happens only while that menu is
		// selected.
		if(menuNavigator.selectedMenu == transform.parent.parent.gameObject.GetComponent<MenuList>()) {
			transform.parent.localPosition = Vector3.Lerp(transform.parent.localPosition, new Vector3(0,menuNavigator.selectedElement.listNum*.666f,0), Time.deltaTime * 30);					
		}
	}
	
	void Awake () {
		// Reset before building, so entries are placed relative to an unscrolled parent.
		transform.parent.localPosition = Vector3.zero;
		ListResolutions();
	}
	
	public void ListResolutions() {
		for(int x = 0; x < Screen.resolutions.Length; x++) {
			
			// Spacing and x offset come from Map.map applied to the aspect ratio, with input ends
			// 1.77777 and 1 and output ends .666/.47 and -3/-2.
			float currentAspectRatio = (float)Screen.width/(float)Screen.height;			
			float scrollAmount = Map.map(currentAspectRatio,1.77777f,1f,.666f,.47f);
			float positionOffset = Map.map(currentAspectRatio, 1.77777f, 1f, -3f, -2f);
			
			// Entry x sits x rows below this object; with spacing .666 the third entry is at
			// -1.332.
			GameObject newResolution = Instantiate(resolutionPrefab,transform.position+new Vector3(positionOffset,-(x*scrollAmount),0),Quaternion.identity) as GameObject;
			newResolution.GetComponent<TextMesh>().text = Screen.resolutions[x].width.ToString()+"x"+Screen.resolutions[x].height.ToString();
			newResolution.transform.parent = transform;
			// listNum and resolutionIndex both equal x, tying the row and the chosen mode to the
			// same array slot.
			newResolution.GetComponent<ListElement>().listNum = x;
			newResolution.GetComponent<ListElement>().connectedMenu = null;
			newResolution.GetComponent<ResolutionListElement>().resolutionIndex = x;
			
			// Both output ends are .1, so the text scale stays .1.
			float textScale = Map.map(currentAspectRatio,1.77777f,1f,.1f,.1f);
			newResolution.transform.localScale = Vector3.one * textScale; 
			
			
			// The first entry is linked up to itself for now; the wrap link below replaces that.
			if(x == 0) {
				firstElement = newResolution.GetComponent<ListElement>();				
				defaultResolutionElement.connectedDown = firstElement;
				// Runs once, right after the default element gains the first resolution as its
				// down neighbour.
				MenuGlobals.menuManager.menuNavigator.MoveDownList();
				newResolution.GetComponent<ListElement>().connectedUp = firstElement;
				firstElement.connectedDown = newResolution.GetComponent<ListElement>();
			}
			else {
				newResolution.GetComponent<ListElement>().connectedUp = previousElement;
				previousElement.connectedDown = newResolution.GetComponent<ListElement>();
			}
			
			// Each pass links the newest entry down to the first and the first up to it. With
			// three modes, down from the third returns to the first and up from the first reaches
			// the third.
			newResolution.GetComponent<ListElement>().connectedDown = firstElement;
			firstElement.connectedUp = newResolution.GetComponent<ListElement>();
			
			previousElement = newResolution.GetComponent<ListElement>();
			
			// Records the entry matching the current screen size as the menu's default.
			if(Screen.width == Screen.resolutions[x].width && Screen.height == Screen.resolutions[x].height) {
				transform.parent.parent.GetComponent<MenuList>().defaultElement = newResolution.GetComponent<ListElement>();
			}
					
		}
	}
}
