/*
 * One symbol choice on the profile screen. Its graphic is light when highlighted and dark
 * otherwise, and choosing it stores the symbol number on the selected account and saves all
 * accounts.
 */
using UnityEngine;

public class SymbolGraphic : MonoBehaviour {
	
	public Material darkSymbol;
	public Material lightSymbol;
	
	/// <summary>
	/// Index into the profile list's symbol material arrays.
	/// </summary>
	public int symbolNum;

	GameObject symbolGraphic;

	void Awake () {
		symbolGraphic = transform.GetChild(0).gameObject;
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
	
	public void SelectMenuElement() {
		MenuGlobals.menuManager.selectedAccount.symbol = symbolNum;
		// Saved immediately, so the choice survives leaving the menu.
		AccountManager.SaveAccounts();
	}
	
	void UpdateSymbols() {
		if(MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>()) {
			symbolGraphic.renderer.material = lightSymbol;
		}
		else {
			symbolGraphic.renderer.material = darkSymbol;
		}
	}
}
