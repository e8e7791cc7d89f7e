/*
 * Opens the new-account box, turning menu navigation off while it is shown.
 */
using UnityEngine;

public class CreateNewAccountMenu : MonoBehaviour {
	
	public GameObject playerBox;
	
	public void InitiliazeMenuList() {
		MenuGlobals.menuManager.menuNavigator.navigationActive = false;
		playerBox.SetActive(true);	
	}
	
}
