/*
 * Slides this object vertically so the highlighted row stays in view, easing toward row listNum
 * times .666 each frame.
 */
using UnityEngine;

public class ListScroller : MonoBehaviour {
	
	public MenuList scrollingList;
	
	/// <summary>
	/// Last target row, kept so the list holds its place while another menu is active.
	/// </summary>
	int scrollPosition;
	
	void Update () {
		// With a list assigned, the target follows only while that list is the selected menu; with
		// none, it follows any selection.
		if(scrollingList != null) {
			if(MenuGlobals.menuManager.menuNavigator.selectedMenu == scrollingList && MenuGlobals.menuManager.menuNavigator.selectedElement != null) {
				scrollPosition = MenuGlobals.menuManager.menuNavigator.selectedElement.listNum;
			}
		}
		else {
			scrollPosition = MenuGlobals.menuManager.menuNavigator.selectedElement.listNum;
		}
		
		// At 60 fps deltaTime times 30 is about 0.5, so the list covers half the remaining
		// distance each frame.
		transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x,scrollPosition*.666f,0), Time.deltaTime * 30);
	}
	
}
