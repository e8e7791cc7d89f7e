/*
 * Runs a match from setup to results. Globals.Awake calls NewGame, which activates the chosen
 * arena, spawns one ball per selected player and resets the field. ResetField starts a countdown
 * that Update ticks down while holding every ball still, and StartGame then lets them move.
 * ScoreGoal updates scores and player stats, decides whether the match is over and schedules
 * EndRound, which starts a replay. EndMatch then hands out medals, saves account stats, unlocks
 * achievements and loads the match-over scene for a finished match. The steps share state through
 * roundOver, matchOver, startCountdown and each team's member list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
		
	public GameObject puck;
	public GameObject gameCam;
	/// <summary>
	/// Entries 0 and 1 are indexed directly by InitilizeArena, ScoreGoal and EndMatch, and
	/// PlayerData.team is used as an index into this list, so it needs at least two teams.
	/// </summary>
	public List<TeamData> teams;
	public bool roundOver;
	public bool matchOver;
	public PathfindingManager pathfindingManager;
	public GameObject ballPrefab;
	/// <summary>
	/// Read by ScoreGoal, which in TIMED mode ends the match on the next goal that breaks a tie,
	/// and by MusicManager, which restarts its song at a higher pitch once this turns true.
	/// </summary>
	public bool suddenDeath;
	public GameObject suddenDeathText;
	public GameObject disrespectText;
	public GameObject[] arenas;
	public Arena currentArena;
	public TextMesh countdownText;
    public Color lightGreyColor;
    public Color darkGreyColor;
	
	/// <summary>
	/// Seconds left before play starts. While it is above zero, Update keeps every ball from moving
	/// or shoving and shows the countdown digits.
	/// </summary>
	public float startCountdown;

    /// <summary>
    /// Fireworks spawned by ScoreGoal for the match winner; EndRound destroys them, and NewGame
    /// clears the reference.
    /// </summary>
    public GameObject fireworksInstance;
	public ParticleManager particleManager;
    public SoundManager soundManager;
    public MusicManager musicManager;
    public CheeringManager cheeringManager;
	public PauseMenu pauseMenuManager;
    public MedalManager medalManager;	
	public ReplayManager replayManager;
	public BloodSplatterManager bloodSplatterManager;
	public TargetPractice_Manager targetPracticeManager;
	public ObstacleCourse_Manager obstacleCourseManager;
	public Shootout_Manager shootoutManager;
	public BallMaterialManager ballMaterialManager;
	public ChallengeOver_Info challengeOverInfo;
	public GoaliePractice_Manager goaliePracticeManager;
	public GoalMaterialManager goalMaterialManager;
	public CP99StatsAndAchievements achievementManager;

	
	/// <summary>
	/// Set by SpawnPlayers to the human-controlled ball; with several human players, the last one
	/// spawned is kept.
	/// </summary>
	public BallData mainPlayer;
	
	//GAME MODES////////////////////////////////////////
	public bool targetPractice;
	public bool obstacleCourse;
	public bool shootout;
	public bool goaliePractice;
	///////////////////////////////////////////
	
	
	
	public void NewGame(){
        fireworksInstance = null;
		//If the player didn't run a GameStart we run one so that the game can work from the gameScene (when testing things) without ussues.
		if(PlayerSelectionManager_V2.players == null){
			Application.LoadLevel("LoadPlayerSelectionNew");
			return;
		}
        // The order matters. InitilizeArena assigns the team spawn points, and SpawnPlayers fills
        // the member lists; ResetField needs both to respawn each member.
        InitilizeArena();

		SpawnPlayers();
		
		ResetField();

	}

    /// <summary>
    /// Shows only the arena whose name matches ArenaManager.arenaName, builds its pathfinding data
    /// and copies its spawn points, goal nodes and goalie nodes into the two teams.
    /// </summary>
    public void InitilizeArena() {

        
        // Non-matching arenas are deactivated. If several names match, the last one becomes
        // currentArena; if none match, currentArena keeps whatever value it already had.
        foreach (GameObject arena_ in arenas) {

            if (arena_.GetComponent<Arena>().arenaName == ArenaManager.arenaName) {
                currentArena = arena_.GetComponent<Arena>();
            }
            else {
                arena_.gameObject.SetActive(false);
            }
        }

        currentArena.gameObject.SetActive(true);

        pathfindingManager = currentArena.pathfindingManager;
        // ORs one bit per named layer into a single mask, so walls, spikes and forcefields all
        // count for the pathfinding mesh.
        pathfindingManager.CalculatePathfindingMesh((1 << LayerMask.NameToLayer("Wall")) | (1 << LayerMask.NameToLayer("Spike")) | (1 << LayerMask.NameToLayer("Forcefield")));
        
        // The two teams get mirrored data: team 0 takes index 0 of each arena array and
        // goalNodes[1] as its other goal, and team 1 takes the reverse.
        teams[0].spawnPoints = currentArena.spawnPoints[0];
        teams[0].goalNode = currentArena.goalNodes[0];
        teams[0].otherGoalNode = currentArena.goalNodes[1];
        teams[0].goalieNodes = currentArena.goalieNodes[0];

        teams[1].spawnPoints = currentArena.spawnPoints[1];
        teams[1].goalNode = currentArena.goalNodes[1];
        teams[1].otherGoalNode = currentArena.goalNodes[0];
        teams[1].goalieNodes = currentArena.goalieNodes[1];

        // The team colors come from ColorManager, and each team's goal text is tinted to match.
        teams[0].teamColor = ColorManager.team1Color;
        teams[1].teamColor = ColorManager.team2Color;
        teams[0].goalText.GetComponent<TextMesh>().color = ColorManager.GetColor(ColorManager.team1Color);
        teams[1].goalText.GetComponent<TextMesh>().color = ColorManager.GetColor(ColorManager.team2Color);
    }
	
	/// <summary>
	/// Instantiates ballPrefab at the origin for each selected player, configures it as AI or
	/// human, then gives it its team, layer and material and adds it to that team's member list.
	/// ResetField places the balls later.
	/// </summary>
	public void SpawnPlayers(){
        foreach (PlayerData playerData in PlayerSelectionManager_V2.players) {
            
			GameObject newPlayer = Instantiate(ballPrefab,Vector3.zero, Quaternion.identity) as GameObject;
			
            // AI
			if(playerData.AI){
				newPlayer.GetComponent<BallData>().robotIndicator.SetActive(true);
				
				newPlayer.GetComponent<BallAI_v2>().enabled = true;
				newPlayer.GetComponent<BallMovement>().enabled = true;
                newPlayer.GetComponent<BallData>().AI = true;
				
				newPlayer.GetComponent<BallData>().baseSpeed = 600.0f;
				// The AI skill arrays are indexed by team, so every AI on the same team shares one
				// difficulty setting.
				newPlayer.GetComponent<BallAI_v2>().skill_aggression = AIDifficultyManager.skill_aggression[playerData.team];
				newPlayer.GetComponent<BallAI_v2>().skill_agility = AIDifficultyManager.skill_agility[playerData.team];
				newPlayer.GetComponent<BallAI_v2>().skill_goaltending = AIDifficultyManager.skill_goaltending[playerData.team];
				newPlayer.GetComponent<BallAI_v2>().skill_shooting = AIDifficultyManager.skill_shooting[playerData.team];
			} 
			// User controlled
			else{
				// There is no break after a human is found, so mainPlayer ends up as the last
				// human in PlayerSelectionManager_V2.players.
				mainPlayer = newPlayer.GetComponent<BallData>();
				newPlayer.GetComponent<BallData>().robotIndicator.SetActive(false);
				
				newPlayer.GetComponent<BallAI_v2>().enabled = false;
				newPlayer.GetComponent<BallMovement>().enabled = true;
				newPlayer.GetComponent<BallData>().AI = false;
				
				newPlayer.GetComponent<BallData>().baseSpeed = 600.0f;
				
				
			
				// joystickNum 0 selects the keyboard and mouse names. Any other value appends it
				// as a suffix: for joystickNum 2, the names become "Joystick1X_P2", "R1_P2",
				// "A_P2" and so on. Sprint reuses the charge buttons in both branches.
				if (playerData.joystickNum == 0){									
					// Keyboard, mouse, xbox controller
					newPlayer.GetComponent<BallInput>().axisName_x1 = "HorizontalKeyboard";
                    newPlayer.GetComponent<BallInput>().axisName_y1 = "VerticalKeyboard";
                    newPlayer.GetComponent<BallInput>().axisName_x2 = "Mouse X";
					newPlayer.GetComponent<BallInput>().axisName_y2 = "Mouse Y";
					newPlayer.GetComponent<BallInput>().buttonName_shoot = "ShootKeyboard";
					newPlayer.GetComponent<BallInput>().buttonName_shootAlt = "ShootKeyboard";
					newPlayer.GetComponent<BallInput>().buttonName_charge = "ChargeKeyboard";
					newPlayer.GetComponent<BallInput>().buttonName_chargeAlt = "ChargeKeyboard";
					newPlayer.GetComponent<BallInput>().buttonName_sprint = "ChargeKeyboard";
					newPlayer.GetComponent<BallInput>().buttonName_sprintAlt = "ChargeKeyboard";
				} else {
					// Gamepads
					newPlayer.GetComponent<BallInput>().axisName_x1 = "Joystick1X_P"+playerData.joystickNum;
                    newPlayer.GetComponent<BallInput>().axisName_y1 = "Joystick1Y_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().axisName_x2 = "Joystick2X_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().axisName_y2 = "Joystick2Y_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_shoot = "R1_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_shootAlt = "A_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_charge = "L1_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_chargeAlt = "B_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_sprint = "L1_P"+playerData.joystickNum;
					newPlayer.GetComponent<BallInput>().buttonName_sprintAlt = "B_P"+playerData.joystickNum;
				}
			}
			
			
			
			/// Team Specific Stuff ///
			
			if(playerData.team == 0){
				// Only teams 0 and 1 get an obstruction layer; any other team value leaves the
				// prefab's layer unchanged.
				newPlayer.GetComponent<BallData>().obstructionCollider.layer = LayerMask.NameToLayer("RedTeamObstruction");
			} else if(playerData.team == 1){
				newPlayer.GetComponent<BallData>().obstructionCollider.layer = LayerMask.NameToLayer("BlueTeamObstruction");
			}

			newPlayer.GetComponent<BallData>().playerData = playerData;
			// playerData.team must be a valid index into teams, or this line and the member-list
			// Add below throw.
			newPlayer.GetComponent<BallData>().team = teams[playerData.team];
			
			// The teamColor enum is cast to an int index, so ballMaterials needs one entry per
			// color value. The symbols and the robot symbol get the same material.
			newPlayer.GetComponent<BallData>().ballMesh.renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[(int)(playerData.teamColor)];
            for (int j = 0; j < newPlayer.GetComponent<BallSymbol>().symbols.Length; j++) {
                newPlayer.GetComponent<BallSymbol>().symbols[j].renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[(int)(playerData.teamColor)];
	
                newPlayer.GetComponent<BallSymbol>().robotSymbol.renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[(int)(playerData.teamColor)];	
			}
            teams[playerData.team].members.Add(newPlayer.GetComponent<BallData>());
            
        }
	}
	
	/// <summary>
	/// Starts a new round. In target practice it only hides the sudden-death text. Otherwise it
	/// resets the puck to the origin, respawns every member near a random spawn point of their
	/// team, hides the goal and disrespect texts, clears roundOver and starts the countdown.
	/// </summary>
	public void ResetField(bool suddenDeath_ = false) {
		if(targetPractice){
			DisableSuddenDeathText();
		} else{
		
			puck.GetComponent<Puck>().ResetPuck(new Vector3(0.0f,0.0f,0.0f));

		    foreach(TeamData team in teams){
		        foreach(BallData member in team.members){
                    member.team = team;
		            // Adds up to 0.4 units of random offset in x and y, so two members drawn to
		            // the same spawn point are unlikely to overlap exactly.
		            member.GetComponent<BallDeathRespawn>().Respawn(team.GetRandomSpawnPoint().transform.position+new Vector3(Random.Range(-0.4f,0.4f),Random.Range(-0.4f,0.4f),0.0f),true);
		        }
		        team.goalText.SetActive(false);
		    }
			
			// The sudden-death text stays visible for 2.5 seconds, matching the delayed beep in
			// the sudden-death branch below.
			Invoke("DisableSuddenDeathText",2.5f);
			disrespectText.SetActive(false);
		    
		    roundOver = false;
		    
		    // Sudden death gives a 5.5-second countdown with the beep started 2.5 seconds later.
		    // Update shows blank text while the countdown is at or above 3.0, so the digits 3, 2,
		    // 1 line up with the delayed beep just as they do in a normal 3.0-second round.
		    if (suddenDeath_ == true) {
		        startCountdown = 5.5f;
                Invoke("BeginBeepCountdown",2.5f);
		    } else {
		        startCountdown = 3.0f;
                BeginBeepCountdown();
		    }
		}
	}
    
    /// <summary>
    /// Plays the sound manager's beep-countdown clip at the world origin. ResetField calls it
    /// either directly or through Invoke.
    /// </summary>
    public void BeginBeepCountdown() {
        Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.beepCountdown, 5.0f, 0.575f, 1.0f, true, new Vector3(0.0f,0.0f,0.0f));
    }
		
	public void DisableSuddenDeathText(){
		suddenDeathText.SetActive(false);
	}
	
	/// <summary>
	/// Called by Update when the countdown reaches zero; it undoes the per-frame freeze Update
	/// applied during the countdown.
	/// </summary>
	public void StartGame(){
	    foreach(TeamData team in teams){
	        foreach(BallData member in team.members){
	            member.canMove = true;
	            member.canShove = true;
	        }
        }
	}
	
	/// <summary>
	/// Invoked two seconds after the start text appears, to clear it.
	/// </summary>
	public void TurnOffCountdownText(){
		countdownText.text = "";
	}
	
	
	
	/// <summary>
	/// otherTeam is the team credited with the goal. Its score rises by one, and roundOver is set
	/// so other code can tell play has stopped.
	/// </summary>
	public void ScoreGoal(TeamData otherTeam, Goal.GoalType goalType){
	    roundOver = true;
		otherTeam.score++;
		// Turns off carrying for every member of every team, not only the scoring side.
		foreach(TeamData team in teams){
			foreach (BallData member in team.members) {
	        	member.canCarry = false;
	            
			}
		}

        // Stats change only when someone carried the puck last. If no one did, the goal counts
        // toward the score but credits no player.
        if (puck.GetComponent<Puck>().lastCarryer != null) {
		
	        if (puck.GetComponent<Puck>().lastCarryer.GetComponent<BallData>().team == otherTeam) {
	            puck.GetComponent<Puck>().lastCarryer.GetComponent<BallData>().playerData.goals++;
	            // An assist needs a second-to-last carrier who is on the scoring team and is a
	            // different ball from the scorer. Example: red player A passes to red player B,
	            // who scores, so B gets the goal and A the assist.
	            if (puck.GetComponent<Puck>().lastLastCarryer != null && puck.GetComponent<Puck>().lastCarryer != puck.GetComponent<Puck>().lastLastCarryer && puck.GetComponent<Puck>().lastLastCarryer.GetComponent<BallData>().team == otherTeam) {
	                puck.GetComponent<Puck>().lastLastCarryer.GetComponent<BallData>().playerData.assists++;
	            }
	        } else {
	            // If the last carrier is on the other team, the goal is recorded as a self goal
	            // and no assist is given.
	            puck.GetComponent<Puck>().lastCarryer.GetComponent<BallData>().playerData.selfGoals++;
	        }


        }

		// ONETWO uses the same localized text as NORMAL. Any other goal type leaves the text from
		// the previous round in place.
		otherTeam.goalText.SetActive(true);
        if (goalType == Goal.GoalType.NORMAL) {
            otherTeam.goalText.GetComponent<TextMesh>().text = (string)(LocalizationManager.gameTextHashTable["inGame_goal"]);
        } else if (goalType == Goal.GoalType.OOPSIE){
            otherTeam.goalText.GetComponent<TextMesh>().text = (string)(LocalizationManager.gameTextHashTable["inGame_oopsie"]);
        } else if (goalType == Goal.GoalType.SLAMDUNK) {
            otherTeam.goalText.GetComponent<TextMesh>().text = (string)(LocalizationManager.gameTextHashTable["inGame_slamDunk"]);
        } else if (goalType == Goal.GoalType.ONETWO) {
            otherTeam.goalText.GetComponent<TextMesh>().text = (string)(LocalizationManager.gameTextHashTable["inGame_goal"]);
        }
	    
		// In SCORE mode, every team at or above the goal target is marked as the winner and plays
		// the buzzer.
		if(GameModeManager.gameMode == GameModeManager.GameMode.SCORE){
		
		    for (int i = 0; i< teams.Count; i++){
		        if (teams[i].score >= NumGoalsToWinManager.numGoalsToWin){
		            soundManager.CreateSound(soundManager.buzzerSound,2.0f,0.5f,0.75f,true, new Vector3(0.0f,0.0f,0.0f));
		            teams[i].wonMatch = true;
		            matchOver = true;
		        }
		        
		    }
		    
		} else if (GameModeManager.gameMode == GameModeManager.GameMode.TIMED && suddenDeath == true){
		    // A goal in timed sudden death always plays the buzzer. The match ends only if the
		    // scores differ; on a tie, matchOver stays false.
		    soundManager.CreateSound(soundManager.buzzerSound,2.0f, 0.5f, 0.75f, true, new Vector3(0.0f,0.0f,0.0f));
		    
		    if (teams[0].score > teams[1].score) {
		        teams[0].wonMatch = true;
		        matchOver = true;
		    } else if (teams[0].score < teams[1].score) {
		        teams[1].wonMatch = true;
		        matchOver = true;
		    }
		}
		
		// In a challenge match, goals credited to team 1 add to the challenge score.
		if(ChallengeMatch_Manager.challengeMatch && otherTeam == teams[1]){
			ChallengeManager.challengeScore++;
		}

		// Replay capture keeps running for 0.75 seconds after the goal, so the shot itself ends up
		// in the replay.
		Invoke("StopCapturingReplay",0.75f);
		
		if(matchOver){

            // The fireworks appear at the winner's goalNodes entry, using the prefab indexed by
            // the winner's team color.
            if (teams[0].wonMatch) {
                fireworksInstance = Instantiate(particleManager.fireworksParticlesPrefabs[(int)teams[0].teamColor], currentArena.goalNodes[0].transform.position, Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;
            } else if (Globals.gameManager.teams[1].wonMatch) {
                fireworksInstance = Instantiate(particleManager.fireworksParticlesPrefabs[(int)teams[1].teamColor], currentArena.goalNodes[1].transform.position, Quaternion.Euler(0.0f,0.0f,0.0f)) as GameObject;
            }
			// A finished match waits 5 seconds before EndRound, which leaves time for the
			// fireworks; an ordinary goal waits 3.5 seconds.
			Invoke("EndRound",5.0f);
		} else {
			Invoke("EndRound",3.5f);			
		}
	}
	
	/// <summary>
	/// Removes any fireworks, then hands control to the replay manager.
	/// </summary>
	public void EndRound(){
        if (fireworksInstance != null) {
            Destroy(fireworksInstance);
        }

        replayManager.StartReplay();
	}
	
	
	//Called at the end of StartReplay in ReplayManager.
	public void EndMatch() {
		// Does nothing unless ScoreGoal has set matchOver. A challenge match shows its overlay and
		// skips the stats, achievements and scene change below.
		if(matchOver){
			
			if(ChallengeMatch_Manager.challengeMatch){
				challengeOverInfo.ShowChallengeInfoOverlay();
			} else {
			
				// Medals are assigned before the win and loss counters change. AssignMedals reads
				// this match's per-player stats from playerData.
				medalManager.AssignMedals();
			
				for (int i = 0; i < teams.Count; i++) {	
					for (int j = 0; j < teams[i].members.Count; j++) {
						if (teams[i].wonMatch) {
							teams[i].members[j].playerData.wins++;
							teams[i].members[j].playerData.winner = true;
						} else {
							teams[i].members[j].playerData.losses++;
							teams[i].members[j].playerData.winner = false;
						}
					
						// The stats are applied to every account whose name equals the player's
						// account name, so duplicate names would each receive them.
						for(int k = 0; k < AccountManager.accounts.Count; k++){
							if(AccountManager.accounts[k].name == teams[i].members[j].playerData.account.name){
								AccountManager.accounts[k].ApplyStatsToAccount(teams[i].members[j].playerData);
							}
						}
					}
				}
				// All accounts are saved once, after every member's stats are applied.
				AccountManager.SaveAccounts();
	
				// Achievements are checked only while the Steam manager reports it is initialized,
				// and the stats are stored right after each unlock.
				if(SteamManager.Initialized == true) {
	
					//UNLOCK ACHIEVEMENT
					if(ArenaManager.arenaName == "Minefield"){
			
						for (int i = 0; i < Globals.gameManager.teams.Count; i++) {
							for (int j = 0; j < Globals.gameManager.teams[i].members.Count; j++) {
								if(Globals.gameManager.teams[i].members[j].AI == false){
									if(Globals.gameManager.teams[i].members[j].playerData.winner == true){
										if(Globals.gameManager.teams[i].members[j].playerData.deaths == 0){
											
											// For a human winner with zero deaths in the Minefield
											// arena, this checks that the opposing team has at
											// least one member. Team 0 looks at team 1, and any
											// other team looks at team 0.
											bool aiOpponent = false;
											if(i == 0){
												if(Globals.gameManager.teams[1].members.Count > 0){
													aiOpponent = true;
												}
											} else if(Globals.gameManager.teams[0].members.Count > 0){
												aiOpponent = true;
											}
											
											if(aiOpponent == true){
												Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[10]);
												Steamworks.SteamUserStats.StoreStats();
											}
										}		
									}	
								}
							}
						}		
					}
	
					// Any human who scored three or more goals unlocks this achievement, win or
					// lose.
					for (int i = 0; i < Globals.gameManager.teams.Count; i++) {
						for (int j = 0; j < Globals.gameManager.teams[i].members.Count; j++) {
							if(Globals.gameManager.teams[i].members[j].AI == false){
								if(Globals.gameManager.teams[i].members[j].playerData.goals >= 3){
									Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[7]);
									Steamworks.SteamUserStats.StoreStats();
								}
							}
						}
					}
				}
			
	
				// Runs only in the non-challenge branch, after accounts are saved and achievements
				// are stored.
				GoToMatchOverScreen();
			}
		}
	}
		
	/// <summary>
	/// Loads the "MatchOver" scene by name.
	/// </summary>
	public void GoToMatchOverScreen() {
		Application.LoadLevel("MatchOver");
	}
	
	/// <summary>
	/// Invoked by ScoreGoal after a short delay; clearing the capturing flag stops the replay
	/// manager from recording.
	/// </summary>
	public void StopCapturingReplay() {
		replayManager.capturing = false;
	}
	
	
	
	/// <summary>
	/// Runs the pre-round countdown each frame while startCountdown is positive. It does nothing
	/// otherwise.
	/// </summary>
	void Update(){
	    if(startCountdown > 0.0f){
	        
	        // The digit shown is the truncated time plus one. For example, 2.9 shows 3, 1.5 shows
	        // 2 and 0.2 shows 1, while values of 3.0 or more show nothing.
	        if (startCountdown < 3.0f) {
	            countdownText.text = ((int)(startCountdown) + 1).ToString();
	        } else {
	            countdownText.text = "";
	        }
	        
	        // This runs every frame of the countdown, so the balls stay frozen even if other code
	        // turns movement on in the meantime.
	        foreach(TeamData team in teams){
	            foreach(BallData member in team.members){
	                member.canMove = false;
	                member.canShove = false;
	            }
	        }
	        startCountdown -= Time.deltaTime;
	        
	        // The countdown is clamped to exactly zero, so this block runs once per countdown. It
	        // shows the localized start text, clears it two seconds later and lets the balls move.
	        if(startCountdown <= 0.0f){
	            startCountdown = 0.0f;
	            countdownText.text = (string)(LocalizationManager.gameTextHashTable["inGame_start"]);
	            Invoke("TurnOffCountdownText",2.0f);
	            StartGame();
	        }
	    }
	}
}
