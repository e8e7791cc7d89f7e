using UnityEngine;

public class MatchTimeSelector : MonoBehaviour
{
	public float gameLengthInMinutes;
	
	// Update is called once per frame
	void Update ()
	{
		if (MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>())
		{
			// The value is stored in seconds, so 2.5 minutes becomes 150.
			GameTimerManager.gameLength = gameLengthInMinutes * 60;
		}
	}
}
