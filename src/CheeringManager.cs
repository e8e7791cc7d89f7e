/*
 * Drives crowd audio volume from how close the puck is to either goal. Each frame actionLevel
 * drifts toward a baseline that is higher within 5 units of a goal, and drops to zero when the
 * round ends. The AudioSource volume then eases toward actionLevel and is muted while paused.
 */
using UnityEngine;

public class CheeringManager : MonoBehaviour
{
	float baselineActionLevel;
	float cheeringVolume;
	public float actionLevel;

	void Start()
	{
		actionLevel = 1f;
	}

	void Update()
	{
		float distanceBetweenPuckAndGoal1 = Vector3.Distance(Globals.gameManager.puck.transform.position, Globals.gameManager.currentArena.goalNodes[0].transform.position);
		float distanceBetweenPuckAndGoal2 = Vector3.Distance(Globals.gameManager.puck.transform.position, Globals.gameManager.currentArena.goalNodes[1].transform.position);

		if(distanceBetweenPuckAndGoal1 < 5 || distanceBetweenPuckAndGoal2 < 5)
		{
			baselineActionLevel = 0.5f;
		}
		else
		{
			baselineActionLevel = 0.05f;
		}

		// actionLevel is public, so it is capped at 1 here before it drifts.
		if(actionLevel > 1)
		{
			actionLevel = 1;
		}

		// At 0.1333 per second, falling from the cap of 1 to 0.05 takes about 7 seconds.
		actionLevel = Mathf.MoveTowards(actionLevel, baselineActionLevel, Time.deltaTime * 0.1333f);

		if(Globals.gameManager.roundOver)
		{
			actionLevel = 0;
			baselineActionLevel = 0;
		}

		cheeringVolume = Mathf.Lerp(cheeringVolume, actionLevel, Time.deltaTime * 3);

		if(Globals.gameManager.pauseMenuManager.paused)
		{
			GetComponent<AudioSource>().volume = 0;
		}
		else
		{
			GetComponent<AudioSource>().volume = cheeringVolume;
		}
	}
}
