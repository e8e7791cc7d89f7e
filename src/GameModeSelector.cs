using UnityEngine;

public class GameModeSelector : MonoBehaviour
{
	public GameModeManager.GameMode gameMode;
	
	// Update is called once per frame
	void Update ()
	{
		if (MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>())
		{
			// The setting follows whatever element is highlighted, with no confirm press needed.
			GameModeManager.gameMode = gameMode;
		}
	}
}
