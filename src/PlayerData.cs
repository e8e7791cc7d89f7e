/*
 * Holds one player's setup and match stats: AI flag and level, joystick, team, chosen account and
 * ready state, plus the counters read and written at match end. The account field is not set by
 * the constructor.
 */
using UnityEngine;

public class PlayerData {

	//INPUT INFO
	public bool AI;
	public int AILevel;
	public int joystickNum;

	//TEAM INFO
	public int team;
	public TeamColor teamColor;

	//ACCOUNT INFO - current chosen player name, symbol
	public Account account;
	public bool playerReady;

	//END OF GAME STATS INFO
	public bool winner;
	public int wins;
	public int losses;
	public int goals;
	public int selfGoals;
	public int checks;
	public int deaths;
	public float holdTime;
	public int interceptions;
	public int assists;

	/// <summary>
	/// AI players start ready, and humans start not ready. All stats start at zero and winner
	/// starts false.
	/// </summary>
	public PlayerData(bool AI_, int AILevel_, int joystickNum_, int team_){
		AI = AI_;
		AILevel = AILevel_;
		joystickNum = joystickNum_;
		team = team_;
		playerReady = false;
		if(AI){
			playerReady = true;
		}	

		wins = 0;
		losses = 0;
		goals = 0;
		selfGoals = 0;
		checks = 0;
		deaths = 0;
		holdTime = 0f;
		interceptions = 0;
		assists = 0;
		winner = false;
	}

}
