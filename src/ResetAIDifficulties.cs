/*
 * Sets all four AI skill arrays to two entries each, every entry 1, when the scene starts.
 */
using UnityEngine;

public class ResetAIDifficulties : MonoBehaviour {
	
	void Start () {
		// Fresh arrays replace any values left from an earlier scene.
		AIDifficultyManager.skill_shooting = new int[2];
		AIDifficultyManager.skill_aggression = new int[2];
		AIDifficultyManager.skill_agility = new int[2];
		AIDifficultyManager.skill_goaltending = new int[2];
		
		for(int x = 0; x < 2; x++) {
			AIDifficultyManager.skill_shooting[x] = 1;
			AIDifficultyManager.skill_aggression[x] = 1;
			AIDifficultyManager.skill_agility[x] = 1;
			AIDifficultyManager.skill_goaltending[x] = 1;
		}
	}	
	
}
