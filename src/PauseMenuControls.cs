/*
 * Activated through SendMessage, it moves the pause menu's selection to this entry's right-linked
 * neighbour and switches the menu into its controls view.
 */
using UnityEngine;

public class PauseMenuControls : MonoBehaviour
{
public void Activate()
	{
		Globals.gameManager.pauseMenuManager.selectedElement.Deselect();
		Globals.gameManager.pauseMenuManager.selectedElement = GetComponent<PauseMenuElement>().connectedRight;
		Globals.gameManager.pauseMenuManager.selectedElement.Select();
		
		Globals.gameManager.pauseMenuManager.viewingControls = true;
	}	
}
