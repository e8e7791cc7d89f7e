/*
 * When a ball enters this trigger, it advances the obstacle course's progress and moves every
 * respawn point next to the element that has been reached.
 */
using UnityEngine;

public class ObstacleCourse_Checkpoint : MonoBehaviour {
	
	public ObstacleCourse_Element parentElement;
	
	void OnTriggerEnter2D (Collider2D c)
	{
		if (c.GetComponent<BallData>())
		{
			// Progress only moves forward: passing an earlier checkpoint keeps the higher number
			// but still repositions the spawns.
			if (parentElement.elementNumber > Globals.gameManager.obstacleCourseManager.currentElementNumber)
			{
				Globals.gameManager.obstacleCourseManager.currentElementNumber = parentElement.elementNumber;
				if (Globals.gameManager.obstacleCourseManager.currentElementNumber < 0)
				{
					Globals.gameManager.obstacleCourseManager.currentElementNumber = 0;
				}
			}
			
			for (int i = 0; i < Globals.gameManager.obstacleCourseManager.spawnPoints.Length; i++)
			{
				// Each spawn point goes to the element's position minus its unit up vector, so an
				// element at (5, 10) facing world up puts spawns at (5, 9).
				Globals.gameManager.obstacleCourseManager.spawnPoints[i].transform.position = Globals.gameManager.obstacleCourseManager.generator.elementList[Globals.gameManager.obstacleCourseManager.currentElementNumber].transform.position - Globals.gameManager.obstacleCourseManager.generator.elementList[Globals.gameManager.obstacleCourseManager.currentElementNumber].transform.up;
			}
		}
	}
}
