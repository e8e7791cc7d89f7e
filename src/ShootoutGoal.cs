using UnityEngine;

/// <summary>
/// This script is for detecting when a goal has been scored
/// </summary>
public class ShootoutGoal : MonoBehaviour {

	public TeamData otherTeam; // The team we score on
	
	void OnTriggerStay2D(Collider2D collider2D)
	{
		
		// Same rules as GoaliePracticeGoal, but it checks and reports to the shootout manager.
		if (!Globals.gameManager.roundOver && Globals.gameManager.startCountdown <= 0 && collider2D.gameObject.GetComponent<Puck>() && !Globals.gameManager.shootoutManager.goalScored)
		{ // Make sure it's a puck
			
			bool goalOK = false;
			
			// Loose puck, or a puck carried by an otherTeam player, scores; anything else returns
			// early.
			if (collider2D.gameObject.GetComponent<Puck>().carryer == null)
			{
				goalOK = true;
			} else if (collider2D.gameObject.GetComponent<Puck>().carryer.GetComponent<BallData>().team == otherTeam) {
				goalOK = true;
			}
			
			if (!goalOK)
			{
				return;
			}
			
			
			
			// We scored a goal
			Globals.gameManager.shootoutManager.ScoreShot();          
			
			// PARTY!
			// And make the crowd react
			if (Random.value < 0.5f)
			{
				Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound, 8, 0.4f, 1);
			}
			else
			{
				Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound2, 8, 0.4f, 1);
			}
			
		}
	}

}
