/*
 * Returns to the "PlayerSelectionV2" scene as soon as the menu navigator highlights this object's
 * list element.
 */
using UnityEngine;

public class BackToPlayerSelection : MonoBehaviour {

	void Update () {
		if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
			Application.LoadLevel("PlayerSelectionV2");
		}	
	}
}
