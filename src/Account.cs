/*
 * Holds one player's saved profile (name, symbol, career totals, challenge scores and medal
 * counts), with a text summary and a method that adds one match's stats into the totals.
 */
using UnityEngine;

[System.Serializable]
public class Account {
	public string name;
	public bool AI;
	public int symbol;
	public int wins, losses, goals, selfGoals, checks, deaths;
	public float holdTime;
	
	public int[] challengeScores;
	
	public int shotblockerMedals;
	public int roughhouserMedals;
	public int untouchableMedals;
	
	/// <summary>
	/// Every parameter has a default, so new Account() gives an empty profile; challengeScores
	/// always gets 10 entries set to -2, except index 0, which is -1.
	/// </summary>
	public Account(string name_ = "", bool AI_ = false, int symbol_ = 0, int wins_ = 0, int losses_ = 0, int goals_ = 0, int selfGoals_ = 0, int checks_ = 0, int deaths_ = 0, float holdTime_ = 0) {
		name = name_;
		AI = AI_;
		symbol = symbol_;
		wins = wins_;
		losses = losses_;
		goals = goals_;
		selfGoals = selfGoals_;
		checks = checks_;
		deaths = deaths_;
		holdTime = holdTime_;
		
		challengeScores = new int[10];
		for(int i = 0; i < challengeScores.Length; i++) {
			challengeScores[i] = -2;
		}
		challengeScores[0] = -1;
		
		shotblockerMedals = 0;
		roughhouserMedals = 0;
		untouchableMedals = 0;
	}
	
	public string StatsToString() {
		return name + "\nWins: " + wins + "\nLosses: " + losses + "\nGoals: " + goals + "\nSelf Goals: " + selfGoals + "\nChecks: " + checks + "\nDeaths: " + deaths + "\nHold Time: " + holdTime;
	}
	
	/// <summary>
	/// Adds rather than overwrites, so calling this twice with the same PlayerData counts that
	/// match twice.
	/// </summary>
	public void ApplyStatsToAccount(PlayerData playerData) {
		wins += playerData.wins;
		losses += playerData.losses;
		goals += playerData.goals;
		selfGoals += playerData.selfGoals;
		checks += playerData.checks;
		deaths += playerData.deaths;
		holdTime += playerData.holdTime;
	}
}
