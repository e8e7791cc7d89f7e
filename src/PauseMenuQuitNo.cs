/*
 * Cancels the quit confirmation by returning the selection to the left-linked entry and clearing
 * viewingQuit, the same steps as the back key and B button.
 */
using UnityEngine;

public class PauseMenuQuitNo : MonoBehaviour
{
public void Activate()
	{
		Globals.gameManager.pauseMenuManager.selectedElement.Deselect();
		Globals.gameManager.pauseMenuManager.selectedElement = GetComponent<PauseMenuElement>().connectedLeft;
		Globals.gameManager.pauseMenuManager.selectedElement.Select();
		
		Globals.gameManager.pauseMenuManager.viewingQuit = false;
	}	
}
