/*
 * Scores when the puck is inside this trigger while a round is live, and picks the goal type from
 * who carries or last carried the puck. Both scoring and the choice of goal type depend on
 * otherTeam, which is also passed to ScoreGoal. Start gives the goal the material of whichever of
 * the two team colors otherTeam does not have, indexed by that color's enum value.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
    public enum GoalType
    {
        NORMAL,
        OOPSIE,
        SLAMDUNK,
        ONETWO
    }

    public TeamData otherTeam;

    void Start()
    {
        if (otherTeam != null)
        {
            if (otherTeam.teamColor == ColorManager.team1Color)
            {
                renderer.material = Globals.gameManager.goalMaterialManager.goalMaterials[(int)ColorManager.team2Color];
            }
            else
            {
                renderer.material = Globals.gameManager.goalMaterialManager.goalMaterials[(int) ColorManager.team1Color];
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collider2D)
    {
        // The stay callback runs on every physics step while the puck is inside, so a puck already
        // in the goal when the countdown reaches zero still scores.
        if (Globals.gameManager && !Globals.gameManager.roundOver && Globals.gameManager.startCountdown <= 0)
        {
            if( collider2D.gameObject.GetComponent<Puck>() )
            {
                GoalType goalType = GoalType.NORMAL;
                bool goal = false;                
                // A loose puck always scores. It is an OOPSIE when its last carrier belonged to a
                // team other than otherTeam, and it stays NORMAL when there was no last carrier.
                if( collider2D.gameObject.GetComponent<Puck>().carryer == null )
                {
                    goal = true;
                    //OOOOPSIE, look who just dropped the ball
                    if (collider2D.gameObject.GetComponent<Puck>().lastCarryer != null && collider2D.gameObject.GetComponent<Puck>().lastCarryer.GetComponent<BallData>().team != otherTeam)
                    {
                        goalType = GoalType.OOPSIE;
                    }

                }
                else
                {
                    // A carried puck scores only if its carrier is on otherTeam, which makes it a
                    // SLAMDUNK; a carrier from any other team scores nothing here.
                    if (collider2D.gameObject.GetComponent<Puck>().carryer.GetComponent<BallData>().team == otherTeam)
                    {
                        goal = true;
                        goalType = GoalType.SLAMDUNK;
                    }
                }

                //get goal!
                if (goal)
                {
                    Globals.gameManager.ScoreGoal(otherTeam, goalType);
                    
                    // Each of the two cheering sounds is picked with equal chance.
                    if (UnityEngine.Random.value < 0.5f)
                    {
                        Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound, 8, 0.4f, 1, true, default(Vector3));
                    }
                    else
                    {
                        Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound2, 8, 0.4f, 1, true, default(Vector3));
                    }
                }
            }
        }
    }    
}
