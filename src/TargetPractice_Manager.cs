using UnityEngine;

public class TargetPractice_Manager : MonoBehaviour
{
	public bool targetPracticeOver;
	public GameObject finishText;
	
	// Use this for initialization
	void Start()
	{
		targetPracticeOver = false;
		
		puckSpawner.SpawnPuck();
	}
	
	public TargetPractice_PuckSpawner puckSpawner;
	public TargetPractice_Generator generator;
	
	// Update is called once per frame
	void Update()
	{
		// Ten targets broken ends the challenge.
		if(ChallengeManager.challengeScore >= 10)
		{
			EndTargetPractice();
		}
	}
	
	public void EndTargetPractice()
	{
		if(targetPracticeOver) return;
		
		// SpawnPuck decrements even when it spawns nothing, so pucksLeft can sit one below the
		// real remainder; adding 1 gives the bonus.
		ChallengeManager.challengeBonus = puckSpawner.pucksLeft+1; //compensate for spawn next puck call trying to go a little below 0
		
		targetPracticeOver = true;
		finishText.SetActive(true);
		//show the challenge over overlay after a bit
		Invoke("SwitchToEndGameScene", 4f);
	}
	
	public void SwitchToEndGameScene()
	{
		Globals.gameManager.challengeOverInfo.ShowChallengeInfoOverlay();
	}
}
