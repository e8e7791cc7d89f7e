/*
 * Ends the obstacle course when any ball enters this trigger.
 */
using UnityEngine;

public class ObstacleCourse_EndZone : MonoBehaviour {
	
	void OnTriggerEnter2D (Collider2D c)
	{
		if (c.GetComponent<BallData>())
		{
			Globals.gameManager.obstacleCourseManager.EndGame();
		}
	}

}
