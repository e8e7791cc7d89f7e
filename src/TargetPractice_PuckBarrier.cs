/*
 * Pucks crossing this trigger leftward are destroyed; rightward ones are marked as in the arena
 * and the next puck spawns.
 */
using UnityEngine;

public class TargetPractice_PuckBarrier : MonoBehaviour
{
	public TargetPractice_PuckSpawner puckSpawner;
	void OnTriggerEnter2D(Collider2D c)
	{
		//only need to consider puck collisions
		if(c.gameObject.GetComponent<Puck>())
		{
			if(c.rigidbody2D.velocity.x < 0)
			{
				c.gameObject.GetComponent<TargetPractice_Puck>().DestroyPuck();
			}
			else
			{
				c.gameObject.GetComponent<TargetPractice_Puck>().enteredArena = true;
				puckSpawner.SpawnPuck();
			}
		}
	}
}
