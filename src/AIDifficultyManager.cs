/*
 * Copies the two team scrollers' current values into static per-team skill arrays every frame, so
 * other code can read AI skill without a reference to this component.
 */
using UnityEngine;

public class AIDifficultyManager : MonoBehaviour
{
	public static int[] skill_shooting;
	public static int[] skill_aggression;
	public static int[] skill_agility;
	public static int[] skill_goaltending;
	
	public PlayerSelectionOptions_Scroller[] teamScrollers;

	// Use this for initialization
	void Start ()
	{
		// Index 0 and 1 are the two teams; Update writes here, so it relies on Start having run.
		skill_shooting = new int[2];
		skill_aggression = new int[2];
		skill_agility = new int[2];
		skill_goaltending = new int[2];
	}

	// Update is called once per frame
	void Update ()
	{
		for(int i=0; i<2; i++)
		{
			skill_shooting[i] = teamScrollers[i].currentValue;
			skill_aggression[i] = teamScrollers[i].currentValue;
			skill_agility[i] = teamScrollers[i].currentValue;
			skill_goaltending[i] = teamScrollers[i].currentValue;
		}
	}
}
