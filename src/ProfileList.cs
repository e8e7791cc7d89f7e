/*
 * Builds the profile list from the saved accounts. It rebuilds the child entries on each menu open
 * and links them into a ring with the create-account entry. It maps the highlighted row back to an
 * account. Each frame it scrolls the list and copies the highlighted row into the profile
 * submenu's entries.
 */
using UnityEngine;

public class ProfileList : MonoBehaviour {
		
	/// <summary>
	/// Indexed by each account's symbol number, so both arrays need an entry for every symbol in
	/// use.
	/// </summary>
	public Material[] darkSymbols;
	public Material[] lightSymbols;
	
	public GameObject accountPrefab;
	/// <summary>
	/// Kept when the list is rebuilt; every other child is destroyed.
	/// </summary>
	public ListElement newAccountElement;
	public MenuNavigator menuNavigator;
	public MenuList individualProfileMenu;
	
	/// <summary>
	/// Entry that wraps to the first account going down and to the last account going up.
	/// </summary>
	public ListElement CreateNewAccountElement;
	
	ListElement previousElement;
	ListElement firstElement;
	

	void Update () {
		if(menuNavigator.selectedMenu == transform.parent.parent.gameObject.GetComponent<MenuList>()) {
			transform.parent.localPosition = Vector3.Lerp(transform.parent.localPosition, new Vector3(0,menuNavigator.selectedElement.listNum*.666f,0), Time.deltaTime * 30);					
		}
		
		// Every entry in the profile submenu takes the highlighted row number, so scrollers there
		// keep the same offset as this list.
		for(int x = 0; x < individualProfileMenu.transform.childCount; x++) {
			if(individualProfileMenu.transform.GetChild(x).gameObject.GetComponent<ListElement>()) {
				individualProfileMenu.transform.GetChild(x).gameObject.GetComponent<ListElement>().listNum = menuNavigator.selectedElement.listNum;
			}
		}
	}
	
	public void SelectMenuElement() {
		// Row 0 is not an account; rows from 1 map to accounts[row - 1], so row 3 selects
		// accounts[2]. On row 0 the previous selection is kept.
		if(menuNavigator.selectedElement.listNum > 0) {
			MenuGlobals.menuManager.selectedAccount = AccountManager.accounts[(menuNavigator.selectedElement.listNum-1)];
		}
	}
	
	public void InitiliazeMenuList() {
		// Reset before listing, so new entries are placed relative to an unscrolled parent.
		transform.parent.localPosition = Vector3.zero;
		ListProfiles();		
	}
	
	public void ListProfiles() {
		
		// Clears entries from an earlier listing before the accounts are reloaded.
		for(int x = 0; x < transform.childCount; x++) {
			if(transform.GetChild(x).gameObject.GetComponent<ListElement>() != newAccountElement) {
				Destroy(transform.GetChild(x).gameObject);
			}
		}
		
		// Linked to itself, so up and down never leave this entry.
		newAccountElement.connectedUp = newAccountElement;
		newAccountElement.connectedDown = newAccountElement;
		
		// Self-links cover the case of no accounts; the loop replaces them when any exist.
		CreateNewAccountElement.connectedDown = CreateNewAccountElement;
		CreateNewAccountElement.connectedUp = CreateNewAccountElement;
		
		
		// Reloaded so the list reflects any account just created, changed or removed.
		AccountManager.LoadAccounts();
		
		for(int x = 0; x < AccountManager.accounts.Count; x++) {
			
			float currentAspectRatio = (float)Screen.width/(float)Screen.height;			
			float scrollAmount = Map.map(currentAspectRatio,1.77777f,1f,.666f,.47f);
			float positionOffset = Map.map(currentAspectRatio, 1.77777f, 1f, -3f, -2f);
			
			// Account x is drawn x+1 rows down, leaving row 0 above it.
			GameObject newAccount = Instantiate(accountPrefab,transform.position+new Vector3(positionOffset,-((x+1)*scrollAmount),0),Quaternion.identity) as GameObject;
			// Leading spaces keep the name clear of the symbol graphic.
			newAccount.GetComponent<TextMesh>().text = "    "+AccountManager.accounts[x].name;
			newAccount.transform.parent = transform;
			// Row x+1 matches the offset used in SelectMenuElement.
			newAccount.GetComponent<ListElement>().listNum = x+1;
			newAccount.GetComponent<ListElement>().connectedMenu = individualProfileMenu;
			newAccount.GetComponent<ProfileListElement>().darkSymbol = darkSymbols[AccountManager.accounts[x].symbol];
			newAccount.GetComponent<ProfileListElement>().lightSymbol = lightSymbols[AccountManager.accounts[x].symbol];
			newAccount.GetComponent<ProfileListElement>().UpdateSymbols();
			
			float textScale = Map.map(currentAspectRatio,1.77777f,1f,.1f,.1f);
			newAccount.transform.localScale = Vector3.one * textScale; 
			
			// The first account links up to the create-account entry, which links down to it.
			if(x == 0) {
				firstElement = newAccount.GetComponent<ListElement>();				
				firstElement.connectedDown = CreateNewAccountElement;
				newAccount.GetComponent<ListElement>().connectedUp = CreateNewAccountElement;
				CreateNewAccountElement.connectedDown = newAccount.GetComponent<ListElement>();
				// Refreshes the selected account from the highlighted row once the first account
				// exists.
				SelectMenuElement();
			}
			else {
				newAccount.GetComponent<ListElement>().connectedUp = previousElement;
				previousElement.connectedDown = newAccount.GetComponent<ListElement>();
			}
			
			// Each pass makes the newest account wrap down to the create-account entry and that
			// entry wrap up to it. With two accounts, down from the second reaches the
			// create-account entry.
			newAccount.GetComponent<ListElement>().connectedDown = CreateNewAccountElement;
			CreateNewAccountElement.connectedUp = newAccount.GetComponent<ListElement>();
			
			previousElement = newAccount.GetComponent<ListElement>();
		}	
		
	}
	
}
