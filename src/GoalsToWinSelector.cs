using UnityEngine;

public class GoalsToWinSelector : MonoBehaviour
{
	public int numGoalsToWin;
	
	// Update is called once per frame
	void Update ()
	{
		if (MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>())
		{
			// Written every frame while this element is highlighted, so the last one highlighted
			// wins.
			NumGoalsToWinManager.numGoalsToWin = numGoalsToWin;
		}
	}
}
