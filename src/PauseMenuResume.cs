/*
 * Resumes play by calling UnPause on the pause menu.
 */
using UnityEngine;

public class PauseMenuResume : MonoBehaviour
{
public void Activate()
	{
		Globals.gameManager.pauseMenuManager.UnPause();
	}	
}
