using UnityEngine;

/// <summary>
/// This script is for detecting when a goal has been scored
/// </summary>
public class GoaliePracticeGoal : MonoBehaviour {

    public TeamData otherTeam; // The team we score on

    void OnTriggerStay2D(Collider2D collider2D)
    {

        // OnTriggerStay2D rather than Enter, so a puck already inside the goal still counts once
        // the round is live and the countdown has reached zero.
        if (!Globals.gameManager.roundOver && Globals.gameManager.startCountdown <= 0 && collider2D.gameObject.GetComponent<Puck>() && !Globals.gameManager.goaliePracticeManager.goalScored)
        { // Make sure it's a puck

            bool goalOK = false;

            // A loose puck always counts. A carried puck counts only if its carrier's team is
            // otherTeam.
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
            Globals.gameManager.goaliePracticeManager.ScoreShot();          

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
