/*
 * Deletes the profile currently held in the menu manager, then steps back one menu.
 */
using UnityEngine;

public class DeleteProfile : MonoBehaviour {
	
	public MenuNavigator menuNavigator;
	
	public void SelectMenuElement() {
		// With no selected account, nothing is removed and the menu stays put.
		if(MenuGlobals.menuManager.selectedAccount != null) {
			AccountManager.RemoveAccount(MenuGlobals.menuManager.selectedAccount);
			menuNavigator.PreviousMenu();
		}
	}
	
}
