/*
 * Sets up eight medal definitions with localized titles and textures at start. When a match ends,
 * it picks a top player for each medal from the members' match stats. It then shuffles the medals,
 * copies up to three that have a top player into the static chosenMedals array, adds to the
 * per-account counters for three of the medal kinds and saves the accounts.
 */
using UnityEngine;

public class MedalManager : MonoBehaviour {
	public Texture2D mostGoalsTexture;
	public Texture2D mostChecksTexture;
	public Texture2D mostOopsiesTexture;
	public Texture2D mostUselessTexture;
	public Texture2D mostAssistsTexture;
	public Texture2D mostInterceptionsTexture;
	public Texture2D mostDeathsTexture;
	public Texture2D leastDeathsTexture;
	
	/// <summary>
	/// Filled in Start in the same order as MedalType; AssignMedals reorders it.
	/// </summary>
	public Medal[] medals;
	/// <summary>
	/// Static, so the chosen medals remain readable after the scene changes; it holds at most three
	/// entries.
	/// </summary>
	public static Medal[] chosenMedals;
	
	public enum MedalType {MOSTGOALS, MOSTCHECKS, MOSTOOPSIES, MOSTUSELESS, MOSTASSISTS, MOSTINTERCEPTIONS, MOSTDEATHS, LEASTDEATHS};
	
	/// <summary>
	/// Start needs LocalizationManager.gameTextHashTable loaded, because every title is looked up
	/// there by key.
	/// </summary>
	void Start () {
        medals = new Medal[8];
        medals[0] = new Medal(MedalType.MOSTGOALS, (string)(LocalizationManager.gameTextHashTable["medals_sharpshooter"]), mostGoalsTexture, null);
        medals[1] = new Medal(MedalType.MOSTCHECKS, (string)(LocalizationManager.gameTextHashTable["medals_roughhouser"]), mostChecksTexture, null);
        medals[2] = new Medal(MedalType.MOSTOOPSIES, (string)(LocalizationManager.gameTextHashTable["medals_traitor"]), mostOopsiesTexture, null);
        medals[3] = new Medal(MedalType.MOSTUSELESS, (string)(LocalizationManager.gameTextHashTable["medals_useless"]), mostUselessTexture, null);
        medals[4] = new Medal(MedalType.MOSTASSISTS, (string)(LocalizationManager.gameTextHashTable["medals_assistant"]), mostAssistsTexture, null);
        medals[5] = new Medal(MedalType.MOSTINTERCEPTIONS, (string)(LocalizationManager.gameTextHashTable["medals_shotblocker"]), mostInterceptionsTexture, null);
        medals[6] = new Medal(MedalType.MOSTDEATHS, (string)(LocalizationManager.gameTextHashTable["medals_sirDiesALot"]), mostDeathsTexture, null);
        medals[7] = new Medal(MedalType.LEASTDEATHS, (string)(LocalizationManager.gameTextHashTable["medals_untouchable"]), leastDeathsTexture, null);
        chosenMedals = new Medal[3];
	}
	
	/// <summary>
	/// The stat checks address medals by their Start positions. Those positions hold only until the
	/// shuffle at the end of this method reorders the array.
	/// </summary>
	public void AssignMedals() {
		for (int i = 0; i < Globals.gameManager.teams.Count; i++) {	
			for (int j = 0; j < Globals.gameManager.teams[i].members.Count; j++) {
				
				// Each "most" medal needs a count above zero, and ties keep the player seen first.
				// Example: goals of 1, 3, 3 give the medal to the second player.
				if(Globals.gameManager.teams[i].members[j].playerData.goals > 0){
					if(medals[0].topPlayer == null){
						medals[0].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.goals > medals[0].topPlayer.goals){
						medals[0].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				
				if(Globals.gameManager.teams[i].members[j].playerData.checks > 0){
					if(medals[1].topPlayer == null){
						medals[1].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.checks > medals[1].topPlayer.checks){
						medals[1].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				if(Globals.gameManager.teams[i].members[j].playerData.selfGoals > 0){
					if(medals[2].topPlayer == null){
						medals[2].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.selfGoals > medals[2].topPlayer.selfGoals){
						medals[2].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				if(Globals.gameManager.teams[i].members[j].playerData.assists > 0){
					if(medals[4].topPlayer == null){
						medals[4].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.assists > medals[4].topPlayer.assists){
						medals[4].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				if(Globals.gameManager.teams[i].members[j].playerData.interceptions > 0){
					if(medals[5].topPlayer == null){
						medals[5].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.interceptions > medals[5].topPlayer.interceptions){
						medals[5].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				
				if(Globals.gameManager.teams[i].members[j].playerData.deaths > 0){
					if(medals[6].topPlayer == null){
						medals[6].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.deaths > medals[6].topPlayer.deaths){
						medals[6].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				
				// This flag is the same for every player: it is true when anyone in the match died
				// at least once. The least-deaths medal is considered only in that case.
				bool someonePlayerOneDeaths = false;
				for (int i2 = 0; i2 < Globals.gameManager.teams.Count; i2++) {	
					for (int j2 = 0; j2 < Globals.gameManager.teams[i2].members.Count; j2++) {
						if(Globals.gameManager.teams[i2].members[j2].playerData.deaths > 0){
							someonePlayerOneDeaths = true;
						}
					}
				}
				// Strictly fewer deaths replaces the current holder, so ties keep the first player
				// seen. Example: deaths of 2, 0, 0 give the medal to the second player.
				if(someonePlayerOneDeaths == true){
					if(medals[7].topPlayer == null){
						medals[7].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					} else if(Globals.gameManager.teams[i].members[j].playerData.deaths < medals[7].topPlayer.deaths){
						medals[7].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
					}
				}
				
				if(medals[3].topPlayer != null && medals[3].topPlayer.goals > 0){
					medals[3].topPlayer = null;
				}
				
				// The medal at index 3 considers only players who scored no goals.
				if(Globals.gameManager.teams[i].members[j].playerData.goals == 0){
					
					bool mostChecks = true;
					for (int i2 = 0; i2 < Globals.gameManager.teams.Count; i2++) {	
						for (int j2 = 0; j2 < Globals.gameManager.teams[i2].members.Count; j2++) {
							// The flag turns false when anyone has fewer checks than this player,
							// so it stays true only for a player tied for the lowest check count.
							if(Globals.gameManager.teams[i2].members[j2].playerData.checks < Globals.gameManager.teams[i].members[j].playerData.checks){
								mostChecks = false;
							}
						}
					}
					// The player is skipped if they currently hold the assists or interceptions
					// medal. That is judged against the players checked so far, and a later
					// qualifying player replaces the earlier one.
					if(mostChecks == true){
						bool ignoreMe = true;
						if(medals[4].topPlayer != null && medals[4].topPlayer == Globals.gameManager.teams[i].members[j].playerData){
							ignoreMe = false;
						}
						if(medals[5].topPlayer != null && medals[5].topPlayer == Globals.gameManager.teams[i].members[j].playerData){
							ignoreMe = false;
						}
						
						if(ignoreMe == true){
							medals[3].topPlayer = Globals.gameManager.teams[i].members[j].playerData;
						}
					}
					
				}

			}
		}
		
		//Randomize the order we'll try to hand out medals.
		for (int i = 0; i < 20; i++) {
			// Twenty swaps of two random positions; a position may be swapped with itself.
			int tempNum1 = Random.Range(0, medals.Length);
			int tempNum2 = Random.Range(0, medals.Length);
			
			Medal tempMedal = medals[tempNum1];
			medals[tempNum1] = medals[tempNum2];
			medals[tempNum2] = tempMedal;
			
		}
		
		// Walks the shuffled array and takes the first three medals that have a top player. If
		// fewer than three qualify, the rest of chosenMedals keeps its previous contents.
		int numAwardedMedals = 0;
		for (int i = 0; i < medals.Length; i++) {
			if(numAwardedMedals < 3){
				if(medals[i].topPlayer != null){
					// If no account name matches, accountNum stays 0. If several match, the last
					// match is used.
					int accountNum = 0;
					for(int j = 0; j < AccountManager.accounts.Count; j++){
						if(AccountManager.accounts[j].name == medals[i].topPlayer.account.name){
							accountNum = j;
						}
					}
					
					// Only the checks, interceptions and least-deaths medals raise an account
					// counter. The other kinds are only placed in chosenMedals.
					if(medals[i].medalType == MedalType.MOSTCHECKS){
						AccountManager.accounts[accountNum].roughhouserMedals++;
					} else if(medals[i].medalType == MedalType.MOSTINTERCEPTIONS){
						AccountManager.accounts[accountNum].shotblockerMedals++;
					} else if(medals[i].medalType == MedalType.LEASTDEATHS){
						AccountManager.accounts[accountNum].untouchableMedals++;
					}
					chosenMedals[numAwardedMedals] = medals[i];
					numAwardedMedals++;
				}
			}
		}
		
		// Saves the accounts here; EndMatch saves them again after applying the match stats.
		AccountManager.SaveAccounts();
	}
}
