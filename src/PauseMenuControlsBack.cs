/*
 * Leaves the controls view by moving the pause menu's selection back to this entry's left-linked
 * neighbour and clearing viewingControls.
 */
using UnityEngine;

public class PauseMenuControlsBack : MonoBehaviour
{
public void Activate()
	{
		Globals.gameManager.pauseMenuManager.selectedElement.Deselect();
		Globals.gameManager.pauseMenuManager.selectedElement = GetComponent<PauseMenuElement>().connectedLeft;
		Globals.gameManager.pauseMenuManager.selectedElement.Select();
		
		Globals.gameManager.pauseMenuManager.viewingControls = false;
	}	
}
