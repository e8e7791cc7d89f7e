/*
 * Swaps a profile entry's symbol between a light material when highlighted and a dark one
 * otherwise. The check is repeated on wake, on moves and on menu open.
 */
using UnityEngine;

public class ProfileListElement : MonoBehaviour {
	
	public Material darkSymbol;
	public Material lightSymbol;
	
	/// <summary>
	/// First child of this entry, whose renderer shows the symbol.
	/// </summary>
	GameObject symbolGraphic;

	void Awake () {
		symbolGraphic = transform.GetChild(0).gameObject;
		// Run on wake so the symbol is right before any navigation event.
		UpdateSymbols();
	}
	
	public void MoveUpList() {
		UpdateSymbols();
	}
	
	public void MoveDownList() {
		UpdateSymbols();
	}
	
	public void InitiliazeMenuList() {
		UpdateSymbols();
	}

	public void UpdateSymbols() {
		if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
			symbolGraphic.renderer.material = lightSymbol;
		}
		else {
			symbolGraphic.renderer.material = darkSymbol;
		}
	}
}
