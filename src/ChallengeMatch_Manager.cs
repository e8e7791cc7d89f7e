/*
 * Holds one static challengeMatch flag, which starts false.
 */
using UnityEngine;

public class ChallengeMatch_Manager : MonoBehaviour {
	
 	public static bool challengeMatch = false;
}
