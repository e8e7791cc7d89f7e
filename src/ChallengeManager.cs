/*
 * Static fields hold the running challenge, its score and bonus, a controller number and an
 * account number.
 */
using UnityEngine;

public class ChallengeManager : MonoBehaviour {
	

	public static int challengeScore;
	public static int challengeBonus;
	
	public static int currentController = 1;
	
	//the challenge currently being played
	public static Challenge currentChallenge;

	public static int accountNumber;
}
