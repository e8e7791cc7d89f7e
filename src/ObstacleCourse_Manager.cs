using UnityEngine;

public class ObstacleCourse_Manager : MonoBehaviour
{
	/// <summary>
	/// Manager tracking checkpoint progress, lives and the end of the obstacle challenge.
	/// </summary>
	public int currentElementNumber; //set by the ObstacleCourse_Element script, increases as the ball reaches elements on the course, used to set respawn location
	
	public GameObject[] spawnPoints; //array of spawn points, although only 1 is used in a standard obstacle challenge
	
	public ObstacleCourse_Generator generator; //generator child object, which contains the script that generates the obstacle course level

	public GameObject backgroundGradient; //changes colors
	public Material[] backgroundGradientMaterials;
	
	public GameObject finishText;
	public bool gameEnded;
	
	public TextMesh livesRemainingText;
	public int livesRemaining;

	void Start()
	{
		// Lives start at 10; both the score and the deaths display are 10 minus this value.
		livesRemaining = 10;
		
		Globals.gameManager.obstacleCourse = true;
		// The shared puck is parked far off screen because this challenge doesn't use it.
		Globals.gameManager.puck.transform.position = new Vector3(-1000000f,0,0);
		
		backgroundGradient.renderer.material = backgroundGradientMaterials[Random.Range(0, backgroundGradientMaterials.Length)];
	}
	
	public void EndGame()
	{
		// The flag makes repeated calls harmless, so the score is written and the overlay
		// scheduled only once.
		if(!gameEnded)
		{
			gameEnded = true; //only ends the game if the flag isn't set
			finishText.SetActive(true); //activate the 'Finished!' text
			Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringGoalSound, 8, 1, 1, true, Vector3.zero);
			Globals.gameManager.cheeringManager.actionLevel = 2;
			// Example: 3 lives left gives a score of 7.
			ChallengeManager.challengeScore = 10-livesRemaining; //the player's score is the number of deaths, so a lower score is better
			Invoke("SwitchToEndGameScene", 4f);
		}
	}
	public void SwitchToEndGameScene()
	{
		Globals.gameManager.challengeOverInfo.ShowChallengeInfoOverlay();
	}
	
	// Update is called once per frame
	void Update()
	{	
		if(Globals.gameManager.challengeOverInfo.overlayOpen)
		{
			livesRemainingText.text = "";
		}
		else
		{
			livesRemainingText.text = "Deaths: "+(10-livesRemaining).ToString()+"/10";
		}
	}
}
