/*
 * Confirms quitting. UnPause restores the saved time scale before a new scene loads: the challenge
 * menu if any challenge-mode flag is set, player selection otherwise.
 */
using UnityEngine;

public class PauseMenuQuitYes : MonoBehaviour
{
public void Activate()
	{
		Globals.gameManager.pauseMenuManager.UnPause();
		
		if(Globals.gameManager.shootout || Globals.gameManager.goaliePractice || Globals.gameManager.obstacleCourse 
			|| Globals.gameManager.targetPractice || ChallengeMatch_Manager.challengeMatch)
		{
			Application.LoadLevel("LoadChallengeMenu");
		}
		else
		{
			Application.LoadLevel("LoadPlayerSelectionNew");
		}
	}	
}
