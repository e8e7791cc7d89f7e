/*
 * Quits the application when chosen.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {

	public void SelectMenuElement() {
		Application.Quit();	
	}	
}
