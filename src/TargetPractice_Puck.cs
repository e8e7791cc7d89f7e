using UnityEngine;

public class TargetPractice_Puck : MonoBehaviour
{
	public bool enteredArena; //turns true when it moves away from the indicator to begin a potential effort

	// Update is called once per frame
	void Update()
	{
		//delete the puck whenever it drops below a certain speed to get rid of the annoying stragglers
		if(enteredArena)
		{
			// Only checked after the puck has crossed the barrier, so the puck waiting at the
			// spawner isn't removed.
			if(rigidbody2D.velocity.magnitude < 2)
			{
				DestroyPuck();
			}
		}
	}
	
	//also called when the puck leaves the arena backwards
	public void DestroyPuck()
	{
		Globals.gameManager.targetPracticeManager.puckSpawner.pucksDestroyed += 1;
		
		// After ten pucks are gone the round ends even if targets remain.
		if(Globals.gameManager.targetPracticeManager.puckSpawner.pucksDestroyed >= 10)
		{
			Globals.gameManager.targetPracticeManager.EndTargetPractice();
		}
		
		Destroy (gameObject);
	}
}
