using UnityEngine;

/// <summary>
/// Runs the shootout: resets each shot, times out misses and counts goals into the challenge score.
/// </summary>
public class Shootout_Manager : MonoBehaviour
{
	public int shotsRemaining; //completely standard shootout, 10 shots plus 1 tiebreaker
	public int shotsScored; //sent over to the 'Challenge Over' screen to let the player know their score
	public int shotsMissed;
	
	//ok so here's why this is hard
	public bool puckReleased; //making the puck not respawn until a player enters the goalie zone was too tough
	public float timeSinceRelease; //so I made the puck respawn on a 3 second delay after being released, which is a little unrealistic
	//but honestly it was either that or trying to change the code almost everywhere else
	public bool goalScored; //Goalie_Manager keeps track of done flag to trigger respawn, this class keeps track of a flag too
	public float timeSinceGoal; //wait 2 seconds after scoring to respawn puck

	public GameObject goalText; //turns on when a shot is scored
	public TextMesh shotsRemainingText;
	public bool gameEnded;
	
	// Use this for initialization
	void Start()
	{
		Globals.gameManager.shootout = true;
		
		//tiebreaker shootout
		shotsRemaining = 11;
		
		shotsScored = 0;
		shotsMissed = 0;
		
		ResetRound();
	}
	
	//ResetRound only if the code doesn't know that the round is ending (like the Goalie_Manager object doesn't respawn when the ball is out of position if it's actually time to end the game)
	public void ResetRound()
	{
		// When shotsRemaining reaches 0 the next reset ends the game instead of starting another
		// shot, so the last of the 11 shots shows 0.
		if(shotsRemaining > 0)
		{
			goalText.SetActive(false);
			
			//set the start countdown to 3 seconds so player and puck stay still for a short bit after a round resets
			Globals.gameManager.startCountdown = 3f;
			
			//respawn all the players at a random spawn point of their team
			for (int i = 0; i < Globals.gameManager.teams.Count; i++) //2 teams
		    {
		        for (int j = 0; j < Globals.gameManager.teams[i].members.Count; j++) //just players right now
		        {
		            Globals.gameManager.teams[i].members[j].GetComponent<BallDeathRespawn>().Respawn(Globals.gameManager.teams[i].GetRandomSpawnPoint().transform.position, false);
		            Globals.gameManager.teams[i].members[j].rigidbody2D.velocity = Vector2.zero; //make the players stop moving when the puck gets into the goalie zone
		        }
		    }

			//respawn puck in the middle of the field, because that's the way I made the spawn points for the goalie manager to pick from
			Globals.gameManager.puck.transform.position = Vector3.zero;
			Globals.gameManager.puck.rigidbody2D.velocity = Vector2.zero; //kill any velocity it had stored from previous round
			Globals.gameManager.teams[0].members[0].GetComponent<BallHandling>().Carry(Globals.gameManager.puck); //stick puck to attacking side's initial holder
			
			// Counted at the start of each shot, so the display shows shots still to come after
			// this one.
			shotsRemaining--;
			
			timeSinceRelease = 0;
			puckReleased = false;
			timeSinceGoal = 0;
			goalScored = false;
		}
		else //if all shots have been taken, then leave the game
		{
			EndGame();
		}
	}
	public void EndGame()
	{
		if(!gameEnded)
		{
			gameEnded = true; //only ends the game if the flag isn't set
			Invoke("SwitchToEndGameScene", 3f);
		}
	}
	
	public void SwitchToEndGameScene()
	{
		Globals.gameManager.challengeOverInfo.ShowChallengeInfoOverlay();
	}
	
	//tells the game manager that the shot has been scored, flag set so puck won't respawn when Goalie_Manager expects it
	public void ScoreShot()
	{
		// The flag stops a puck that touches the goal trigger several times from scoring more than
		// once.
		if(!goalScored)
		{
			goalScored = true;
			goalText.SetActive(true);
			
			ChallengeManager.challengeScore++;
			shotsScored++;
		}
	}
	
	void Update()
	{
		//automatically reset if a player doesn't score
		if(puckReleased && !goalScored && !gameEnded)
		{
			timeSinceRelease += Time.deltaTime;
			if(timeSinceRelease > 3f)
			{
				shotsMissed++;
				ResetRound();
			}
		}
		else if(goalScored)
		{
			timeSinceGoal += Time.deltaTime;
			if(timeSinceGoal > 2f)
			{
				ResetRound();
			}
		}
		
		//dumb startCooldown exception
		if(Globals.gameManager.startCountdown > 0f && Globals.gameManager.puck.GetComponent<Puck>().carryer == null) //for some reason when the puck gets stuck in the back of the net teleports back into the player
		{
			Globals.gameManager.puck.transform.position = Vector3.zero;
			Globals.gameManager.teams[0].members[0].GetComponent<BallHandling>().Carry(Globals.gameManager.puck);
			Globals.gameManager.teams[0].members[0].transform.position = Vector3.zero;
		}

		if(Globals.gameManager.challengeOverInfo.overlayOpen)
		{
			shotsRemainingText.text = "";
		}
		else
		{
			shotsRemainingText.text = "Shots Remaining: "+shotsRemaining.ToString();
		}
	}
}
