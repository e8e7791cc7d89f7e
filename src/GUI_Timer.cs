/*
 * Runs the match clock for timed games and ends the match. Update counts timeLeft down once the
 * start countdown is over and while no round is over. It flashes and beeps during the last ten
 * seconds. At zero it either schedules SuddenDeath on a tie, or fires fireworks and schedules
 * EndGame. EndGame hands out medals, records wins, losses and stats to saved accounts, unlocks
 * Steam achievements, and loads the match-over scene.
 */
using UnityEngine;
using Steamworks;

public class GUI_Timer : MonoBehaviour {

	float timeLeft;
	public GameObject gameOverText;
	bool gameEnded = false;
	public AnimationCurve scalingEffectCurve;
	public AudioClip beepSound;
	bool beepSoundPlayed = false;

	void Awake () {
		// The length is read once, in Awake, from GameTimerManager.
		timeLeft = GameTimerManager.gameLength;
		gameOverText.SetActive(false);

		// In non-timed modes the text is blanked here, and Update never writes it.
		if(GameModeManager.gameMode != GameModeManager.GameMode.TIMED){
			GetComponent<TextMesh>().text = string.Empty;
		}
	}

	/// <summary>
	/// This runs 7.5 seconds after the clock expires without a tie.
	/// </summary>
	public void EndGame(){
		Globals.gameManager.medalManager.AssignMedals();
		//determine winner accounting for ties
		bool tie = true;
		// Only teams 0 and 1 are compared. Equal scores leave wonMatch unset for both.
		if(Globals.gameManager.teams[0].score > Globals.gameManager.teams[1].score){
			Globals.gameManager.teams[0].wonMatch = true;
			tie = false;
		} else if(Globals.gameManager.teams[0].score < Globals.gameManager.teams[1].score){
			Globals.gameManager.teams[1].wonMatch = true;
			tie = false;
		}

		//apply stats to players
		for(int i = 0; i < Globals.gameManager.teams.Count; i++){
			for(int x = 0; x < Globals.gameManager.teams[i].members.Count; x++){

				// On a tie, wins, losses and winner stay unchanged, but account stats are still
				// applied below.
				if(!tie){
					//winner or loser
					if(Globals.gameManager.teams[i].wonMatch){
						Globals.gameManager.teams[i].members[x].playerData.wins++;
						Globals.gameManager.teams[i].members[x].playerData.winner = true;
					} else {
						Globals.gameManager.teams[i].members[x].playerData.losses++;
						Globals.gameManager.teams[i].members[x].playerData.winner = false;
					}
				}

				//apply stats to each account
				for(int a = 0; a < AccountManager.accounts.Count; a++){
					// Accounts are matched by name, and every account with that name receives the
					// stats.
					if(AccountManager.accounts[a].name == Globals.gameManager.teams[i].members[x].playerData.account.name){
						AccountManager.accounts[a].ApplyStatsToAccount(Globals.gameManager.teams[i].members[x].playerData);
					}
				}
			}
		}

		AccountManager.SaveAccounts();

		//UNLOCK ACHIEVEMENTS
		if(SteamManager.Initialized) {
			//Long game (10 minutes)
			if(GameTimerManager.gameLength > 590f){
				Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[9]);
				SteamUserStats.StoreStats();
			}

			//Minefield - all your team alive at end of game, with player winning
			if(ArenaManager.arenaName == "Minefield"){
				for(int i = 0; i < Globals.gameManager.teams.Count; i++){
					for(int x = 0; x < Globals.gameManager.teams[i].members.Count; x++){
						if(!Globals.gameManager.teams[i].members[x].AI){
							if(Globals.gameManager.teams[i].members[x].playerData.winner && Globals.gameManager.teams[i].members[x].playerData.deaths == 0){
								//make sure opponent team had at least 1 player playing
								bool opponentPlaying = false;
								// The opposing team is the other of teams 0 and 1, and it counts
								// as playing if it has any members.
								if(i == 0){
									if(Globals.gameManager.teams[1].members.Count > 0){
										opponentPlaying = true;
									}
								} else {
									if(Globals.gameManager.teams[0].members.Count > 0){
										opponentPlaying = true;
									}
								}

								if(opponentPlaying){
									Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[10]);
									SteamUserStats.StoreStats();
								}
							}
						}
					}
				}
			}

			//Check for got 3 goals
			for(int i = 0; i < Globals.gameManager.teams.Count; i++){
				for(int x = 0; x < Globals.gameManager.teams[i].members.Count; x++){
					// The unlock and StoreStats run once for each qualifying human player.
					if(!Globals.gameManager.teams[i].members[x].AI && Globals.gameManager.teams[i].members[x].playerData.goals >= 3){
						Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[8]);
						SteamUserStats.StoreStats();
					}
				}
			}
		}
		GoToMatchOverScreen();
	}

	public void GoToMatchOverScreen(){
		Application.LoadLevel("MatchOver");
	}

	/// <summary>
	/// Invoked 3.5 seconds after a tied clock expiry. It resets the field with sudden death on, and
	/// from then on Update blanks the clock.
	/// </summary>
	public void SuddenDeath(){
		gameOverText.SetActive(false);

		Globals.gameManager.suddenDeath = true;
		Globals.gameManager.suddenDeathText.SetActive(true);

		Globals.gameManager.ResetField(true);
		Globals.gameManager.TurnOffCountdownText();
	}

	void Update () {
		if(GameModeManager.gameMode == GameModeManager.GameMode.TIMED){
			if(Globals.gameManager.suddenDeath){
				GetComponent<TextMesh>().text = string.Empty;
			} else {
				string zero = string.Empty;

				// The seconds field is zero-padded. For example, 65.3 seconds gives 65.3 % 60 =
				// 5.3, below 10, so "1:05".
				if(timeLeft % 60 < 10){
					zero = "0";
				}
			
				//last 10 seconds of the game - scale and change color
				if(timeLeft <= 10f){
					// The scale and colour follow the curve over the fraction of the current
					// second.
					transform.localScale = Vector3.one * Mathf.Lerp(0.1f,0.15f,scalingEffectCurve.Evaluate(timeLeft % 1f));
					GetComponent<TextMesh>().color = Color.Lerp(Color.white,Color.red,scalingEffectCurve.Evaluate(timeLeft % 1f));

					// timeLeft falls, so each second's fraction runs from near 1 down to 0. The
					// beep plays once in the upper half and the flag re-arms in the lower half,
					// giving one beep per second.
					if(timeLeft % 1f > 0.5f){
						if(!beepSoundPlayed){
							Globals.gameManager.soundManager.CreateSound(beepSound,0.5f,1f,1f,true,new Vector3());
							beepSoundPlayed = true;
						}

					} else {
						beepSoundPlayed = false;
					}
				}

				GetComponent<TextMesh>().text = ((int)(timeLeft/60f)).ToString() + ":" + zero +((int)(timeLeft%60f)).ToString();

				// The clock stops after expiry because roundOver is set below.
				if(Globals.gameManager.startCountdown <= 0f && !Globals.gameManager.roundOver){
					timeLeft -= Time.deltaTime;
				}

				if(timeLeft < 0f){
					// gameEnded limits the sounds and the scheduling to one time. The lines after
					// this block repeat every frame while timeLeft stays below zero.
					if(!gameEnded){
						Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.buzzerSound,2f,0.5f,0.75f,true, new Vector3());
						
						gameEnded = true;
						Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound,8f,0.4f,1f,true,new Vector3());
						
						//is game a tie? if so go to sudden death
						if(Globals.gameManager.teams[0].score == Globals.gameManager.teams[1].score){
							Invoke("SuddenDeath",3.5f);
						} else {
							Globals.gameManager.matchOver = true;
							if(Globals.gameManager.teams[0].score > Globals.gameManager.teams[1].score){
								// The fireworks prefab is indexed by the winner's team colour
								// value and placed at that team's goal node (0 or 1).
								Instantiate(Globals.gameManager.particleManager.fireworksParticlesPrefabs[(int)Globals.gameManager.teams[0].teamColor],Globals.gameManager.currentArena.goalNodes[0].transform.position,Quaternion.Euler(0f,0f,0f));
							} else if(Globals.gameManager.teams[0].score < Globals.gameManager.teams[1].score){
								Instantiate(Globals.gameManager.particleManager.fireworksParticlesPrefabs[(int)Globals.gameManager.teams[1].teamColor],Globals.gameManager.currentArena.goalNodes[1].transform.position,Quaternion.Euler(0f,0f,0f));
							}
							Globals.gameManager.musicManager.Invoke("FadeOutMusic",4f);
							Invoke("EndGame",7.5f);
						}
					}
					
					gameOverText.SetActive(true);
					Globals.gameManager.TurnOffCountdownText();
					Globals.gameManager.roundOver = true;
				}
			}
		}
	}
}
