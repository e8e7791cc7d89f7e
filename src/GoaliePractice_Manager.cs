/*
 * Runs goalie practice as a loop of rounds on the shared game manager. Start sets the
 * goalie-practice flag, gives eleven shots and resets the first round. Each round respawns every
 * team member at a random spawn point, centres the puck and hands it to the first member of team
 * 1. Update ends a round 2.25 seconds after a release with no goal, counted as a miss, or 2.25
 * seconds after a goal. Once one shot remains, the next ResetRound ends the game, and EndGame
 * shows the result overlay three seconds later.
 */
using UnityEngine;

public class GoaliePractice_Manager : MonoBehaviour {
	
	public int shotsRemaining;
	public int shotsScored;
	public int shotsMissed;
	public bool puckReleased = false;
	public float timeSinceRelease = 0f;
	public bool goalScored = false;
	public float timeSinceGoal = 0;
	public GameObject goalText;
	public TextMesh shotsRemainingText;
		
	public bool gameEnded = false;
	
	// Use this for initialization
	void Start () {
		Globals.gameManager.goaliePractice = true;
		// Eleven because the first ResetRound spends one: rounds run from 10 down to 1, so ten
		// shots are taken before the check at one calls EndGame.
		shotsRemaining = 11;
		shotsScored = 0;
		shotsMissed = 0;
		ResetRound();
	}
	
	public void ResetRound ()
	{		
		if (shotsRemaining > 1)
		{
		
			goalText.SetActive(false);
			
			Globals.gameManager.startCountdown = 3f;
			
			//move players and pucks to defensive spawn positions
			for (int i = 0; i < Globals.gameManager.teams.Count; i++)
			{
				for (int j = 0; j < Globals.gameManager.teams[i].members.Count; j++)
				{
					Globals.gameManager.teams[i].members[j].GetComponent<BallDeathRespawn>().Respawn(Globals.gameManager.teams[i].GetRandomSpawnPoint().transform.position);
					Globals.gameManager.teams[i].members[j].rigidbody2D.velocity = Vector2.zero;
				}
			}
			
			Globals.gameManager.puck.transform.position = Vector3.zero;
			Globals.gameManager.puck.rigidbody2D.velocity = Vector2.zero;
			
			Globals.gameManager.teams[1].members[0].GetComponent<BallHandling>().Carry(Globals.gameManager.puck);
			
			shotsRemaining -= 1;
			
			timeSinceRelease = 0f;
			puckReleased = false;
			
			timeSinceGoal = 0f;
			goalScored = false;
		}
		
		else
		{
			EndGame();
		}
	}
	
	public void EndGame ()
	{
		// gameEnded makes repeat calls harmless, so the overlay is scheduled only once.
		if (!gameEnded)
		{
			gameEnded = true;
			
			Invoke ("SwitchToEndGameScene", 3f);
		}
	}
	
	public void SwitchToEndGameScene ()
	{
		Globals.gameManager.challengeOverInfo.ShowChallengeInfoOverlay();
	}
	
	public void ScoreShot ()
	{
		// This guard gives at most one point per round, however often the goal is entered before
		// the round resets.
		if (!goalScored)
		{
			goalScored = true;
			goalText.SetActive(true);
			
			ChallengeManager.challengeScore += 1;
			
			shotsScored += 1;
		}
	}
	
	void Update () {
		
		if (puckReleased && !goalScored && !gameEnded)
		{
			timeSinceRelease += Time.deltaTime;
			
			if (timeSinceRelease > 2.25f)
			{
				shotsMissed += 1;
				ResetRound();
			}
		}
		
		else if (goalScored)
		{
			timeSinceGoal += Time.deltaTime;
			
			if (timeSinceGoal > 2.25f)
			{
				ResetRound ();
			}
		}
		
		// During the countdown an uncarried puck is put back at the origin, with team 1's first
		// member carrying it.
		if (Globals.gameManager.startCountdown > 0f && Globals.gameManager.puck.GetComponent<Puck>().carryer == null)
		{
			Globals.gameManager.puck.transform.position = Vector3.zero;
			Globals.gameManager.teams[1].members[0].GetComponent<BallHandling>().Carry(Globals.gameManager.puck);
			Globals.gameManager.teams[1].members[0].transform.position = Vector3.zero;
		}
		
		if (Globals.gameManager.challengeOverInfo.overlayOpen)
		{
			shotsRemainingText.text = string.Empty;
		}
		
		else
		{
			shotsRemainingText.text = "Shots Remaining: " + shotsRemaining.ToString();
		}
	}
}
