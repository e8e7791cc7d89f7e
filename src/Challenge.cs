/*
 * Plain data for one challenge: its display texts, a reward key, whether a low or a high score
 * wins, medal score thresholds and which challenge type follows it. The constructor copies each
 * argument into its field.
 */
using UnityEngine;

public class Challenge {
	public string bestScoreUnit;
	public string title;
	public string description;
	public string rewardText;
	public string rewardKey;
	
	public ScoreType scoreType;

	public ChallengeType challengeType;
	public ChallengeType nextChallenge;

	/// <summary>
	/// Medal thresholds are stored as given, with no check on their count or order.
	/// </summary>
	public int[] medalScores;
	
	public enum ScoreType {LOWSCORE, HIGHSCORE};
	public enum ChallengeType {
		SPARKLETEAM, 
		TARGETPRACTICE, 
		TOXICTEAM, 
		OBSTACLECOURSE, 
		NEONTEAM, 
		SHOOTOUT, 
		GOLDTEAM, 
		GOALIEPRACTICE, 
		FIRETEAM
	};
	
	//constructor
	public Challenge(ChallengeType challengeType_, string title_, string description_, string bestScoreUnit_, string rewardText_, string rewardKey_, ScoreType scoreType_, int[] medalScores_, ChallengeType nextChallenge_)
	{
		
		challengeType = challengeType_;
		title = title_;
		description = description_;
		bestScoreUnit = bestScoreUnit_;
		rewardText = rewardText_;
		rewardKey = rewardKey_;
		scoreType = scoreType_;
		medalScores = medalScores_;
		nextChallenge = nextChallenge_;
	}
	
	
}
