using UnityEngine;

public class TargetPractice_PuckSpawner : MonoBehaviour
{
	public int pucksLeft = 10; //spawn puck method decrements the count after spawning
	public int pucksDestroyed;
	
	public GameObject puckPrefab; //set in the inspector to make level changes easier
	
	public TextMesh pucksRemainingText;
	
	public void SpawnPuck()
	{
		if(pucksLeft > 0)
		{
			Instantiate(puckPrefab, transform.position, Quaternion.identity);
		}
		
		// Decrements even at 0, so the count can go negative; display and bonus add 1 back.
		pucksLeft--;
	}
	
	void Update()
	{
		if(Globals.gameManager.challengeOverInfo.overlayOpen)
		{
			pucksRemainingText.text = "";
		}
		else
		{
			// Shows one more because the current puck was already taken from the count at spawn.
			pucksRemainingText.text = "Pucks Remaining: "+(pucksLeft+1).ToString();
		}
	}
}
