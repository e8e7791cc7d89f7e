/*
 * Runs one challenge tile in a menu. Start fills its title, description and lock text from the
 * localization table and builds the Challenge record. Every frame, Update turns currentState into
 * which parts are visible and into a timer target. The timer slides toward that target and feeds a
 * curve that moves the two halves and fades the texts, screenshot and medals, so state changes
 * animate instead of snapping. Update also redraws the best score and leaves exactly one of four
 * medal objects active, chosen from currentScore, medalScores and scoreType.
 */
using UnityEngine;

public class ChallengeMenu_Box : MonoBehaviour 
{
	public enum BoxState
	{
		LOCKED,
		UNSELECTED,
		SELECTED
	};

	public BoxState currentState;
	
	public Challenge.ChallengeType challengeType;
	public Challenge.ChallengeType nextChallenge;
	
	public Challenge challenge;
		
	public GameObject lockObject;
	public GameObject topHalf;
	public GameObject bottomHalf;
	
	public GameObject descriptionText;
	public GameObject titleText;
	public GameObject screenshotObject;
	
	public GameObject[] bestScoreMedals;
	public GameObject bestScoreNumber;
	public GameObject bestScoreTitle;
	public GameObject lockText;
	
	public GameObject lockQuestionMarks;
	
	public int[] medalScores;
	
	public string bestScoreUnit;
	
	public string title;
	public string description;
	
	public string rewardText;
	public string rewardKey;
	public string previousChallengeTitle;
	
	//material
	public Material screenshotMaterialColor;
	public Material screenshotMaterialGreyscale;
	
	public Challenge.ScoreType scoreType;
	
	/// <summary>
	/// Timer units per second; at 4, a full swing between 0 and 1 takes 0.25 seconds.
	/// </summary>
	private float openCloseSpeed = 4f;
	
	public AnimationCurve openCloseCurve;
	
	void Start()
	{
		description = description.Replace("<br>", "\n");
		
		descriptionText.GetComponent <TextMesh>().text = ((string)LocalizationManager.gameTextHashTable["menu_" + title + "desc"]).Replace("<br>", "\n");
		title = title.Replace("<br>", "\n");
		// The number shown is the enum value plus one, so the first ChallengeType reads "1. ".
		titleText.GetComponent <TextMesh>().text = (((int)challengeType + 1) + ". " + LocalizationManager.gameTextHashTable["menu_" + title]).Replace("<br>", "\n");
		
		string prevChallengeTitle = ((string)LocalizationManager.gameTextHashTable["menu_" + previousChallengeTitle]).Replace("<br>", " ");
		
		// The <c> placeholder is filled with the previous challenge's title, whose <br> markers
		// were turned into spaces so the title stays on one line.
		lockText.GetComponent <TextMesh>().text = ((string)LocalizationManager.gameTextHashTable["inGame_earnmedal"]).Replace("<c>", prevChallengeTitle).Replace("<br>", "\n");
		
		screenshotObject.renderer.material = screenshotMaterialGreyscale;
		
		challenge = new Challenge(challengeType, title, description, bestScoreUnit, rewardText, rewardKey, scoreType, medalScores, nextChallenge);
	}
	
	/// <summary>
	/// Best score for this tile; -1 shows N/A and the plain medal.
	/// </summary>
	public int currentScore;
	
	private float openCloseTimer;
	private float openCloseTimerTarget;
	
	void Update()
	{
		// Locked and unselected drive the timer to 1 and selected drives it to 0, so timer 0 is
		// the open, selected look.
		if(currentState == BoxState.LOCKED)
		{
			topHalf.SetActive(false);
			bottomHalf.SetActive(false);
			lockObject.SetActive(true);
			
			openCloseTimerTarget = 1f;
		}
		else if(currentState == BoxState.UNSELECTED)
		{
			topHalf.SetActive(true);
			bottomHalf.SetActive(true);
			lockObject.SetActive(false);
			
			screenshotObject.renderer.material = screenshotMaterialGreyscale;
			
			openCloseTimerTarget = 1f;
		}
		else if(currentState == BoxState.SELECTED)
		{
			topHalf.SetActive(true);
			bottomHalf.SetActive(true);
			lockObject.SetActive(false);
			
			screenshotObject.renderer.material = screenshotMaterialColor;
			
			openCloseTimerTarget = 0f;
		}
		
		// MoveTowards never overshoots, so the timer stays between its targets. Example: from 1
		// toward 0 with deltaTime 0.05, it steps by 0.2 to 0.8.
		openCloseTimer = Mathf.MoveTowards(openCloseTimer, openCloseTimerTarget, Time.deltaTime * openCloseSpeed);
		
		// Both halves read the same curve value: at output 1 the top sits at -1.25 and the bottom
		// at +1.25; at 0 both sit at their origin.
		topHalf.transform.localPosition = new Vector3(0f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 0f, -1.25f), 0f);
		bottomHalf.transform.localPosition = new Vector3(0f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 0f, 1.25f), 0f);
		
		// At curve output 0 everything is opaque. At 1 the description vanishes, the screenshot
		// drops to 0.25 alpha, and the title, score texts and medals drop to 0.5.
		descriptionText.GetComponent <TextMesh>().color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0f));
		screenshotObject.renderer.material.color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0.25f));
		titleText.GetComponent <TextMesh>().color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0.5f));
		bestScoreNumber.GetComponent <TextMesh>().color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0.5f));
		bestScoreTitle.GetComponent <TextMesh>().color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0.5f));
		
		for(int i = 0; i < bestScoreMedals.Length; i++)
		{
			bestScoreMedals[i].renderer.material.color = new Color(1f, 1f, 1f, Map.map(openCloseCurve.Evaluate(openCloseTimer), 0f, 1f, 1f, 0.5f));
		}
		
		if(currentScore == -1)
		{
			bestScoreNumber.GetComponent <TextMesh>().text = "N/A";
		}
		else
		{
			// Only the displayed number is clamped to 0..100; the medal checks below compare the
			// raw score.
			bestScoreNumber.GetComponent <TextMesh>().text = Mathf.Clamp(currentScore, 0, 100) + " " + bestScoreUnit;
		}
		
		//gold
		if(((currentScore >= medalScores[2] && scoreType == Challenge.ScoreType.HIGHSCORE) || (currentScore <= medalScores[2] && scoreType == Challenge.ScoreType.LOWSCORE)) && currentScore >= 0)
		{
			// Indices are 3 gold, 2 silver, 1 bronze and 0 plain, tested best first against
			// medalScores[2], [1] and [0]. HIGHSCORE passes at score >= threshold and LOWSCORE at
			// score <= threshold. The score >= 0 term keeps -1 on the plain medal.
			bestScoreMedals[3].SetActive(true);
			bestScoreMedals[2].SetActive(false);
			bestScoreMedals[1].SetActive(false);
			bestScoreMedals[0].SetActive(false);
		}
		//silver
		else if(((currentScore >= medalScores[1] && scoreType == Challenge.ScoreType.HIGHSCORE) || (currentScore <= medalScores[1] && scoreType == Challenge.ScoreType.LOWSCORE)) && currentScore >= 0)
		{
			// Example: LOWSCORE thresholds {60, 45, 30} with score 40 fail gold because 40 > 30,
			// and land here on silver.
			bestScoreMedals[3].SetActive(false);
			bestScoreMedals[2].SetActive(true);
			bestScoreMedals[1].SetActive(false);
			bestScoreMedals[0].SetActive(false);
		}
		//bronze
		else if(((currentScore >= medalScores[0] && scoreType == Challenge.ScoreType.HIGHSCORE) || (currentScore <= medalScores[0] && scoreType == Challenge.ScoreType.LOWSCORE)) && currentScore >= 0)
		{
			bestScoreMedals[3].SetActive(false);
			bestScoreMedals[2].SetActive(false);
			bestScoreMedals[1].SetActive(true);
			bestScoreMedals[0].SetActive(false);
		}
		//normal
		else
		{
			bestScoreMedals[3].SetActive(false);
			bestScoreMedals[2].SetActive(false);
			bestScoreMedals[1].SetActive(false);
			bestScoreMedals[0].SetActive(true);
		}
	}
	

}
