/*
 * Keeps the profile screen in step with the profile list it came from. Each frame and on open, it
 * matches the scroller to the highlighted account row and reloads that row's symbols from the
 * selected account. A symbol changed on this screen therefore shows in the list at once.
 */
using UnityEngine;

public class ProfileScreen : MonoBehaviour {
	
	public ProfileList profileList;
	public GameObject listScroller;
	
	void Update () {
		// previousMenu is the profile list; the work is skipped while it has no current entry.
		if(GetComponent<MenuList>().previousMenu.selectedElement) {
			// Same .666-per-row easing as the list itself, so this screen lines up with the chosen
			// row.
			listScroller.transform.localPosition = Vector3.Lerp(listScroller.transform.localPosition, new Vector3(0,GetComponent<MenuList>().previousMenu.selectedElement.listNum*.666f,0), Time.deltaTime * 30);	
			// Symbol number from the selected account indexes the profile list's material arrays.
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().darkSymbol = profileList.darkSymbols[MenuGlobals.menuManager.selectedAccount.symbol]; 
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().lightSymbol = profileList.lightSymbols[MenuGlobals.menuManager.selectedAccount.symbol];
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().UpdateSymbols();
		}
	}
	
	void InitiliazeMenuList() {
		if(GetComponent<MenuList>().previousMenu.selectedElement) {
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().darkSymbol = profileList.darkSymbols[MenuGlobals.menuManager.selectedAccount.symbol]; 
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().lightSymbol = profileList.lightSymbols[MenuGlobals.menuManager.selectedAccount.symbol];
			GetComponent<MenuList>().previousMenu.selectedElement.GetComponent<ProfileListElement>().UpdateSymbols();
		}
	}
	
}
