/*
 * Runs the end-of-challenge results overlay. ShowChallengeInfoOverlay freezes game time, prepares
 * the texts and medals, and saves the player's score and unlocks. Update then plays a chain of
 * timed states: each one advances stateTimer from 0 to 1 at approximateDeltaTime times its
 * stateSpeed, then resets it and hands over to the next state. The bonus state is skipped when
 * there is no bonus, and a missed medal threshold jumps straight to the reward state. The final
 * controls state waits for a confirm input and calls EndChallenge, which grants achievements and
 * restores time before loading the challenge menu. Scores always compare as score plus bonus,
 * where higher or lower is better depending on the challenge's score type.
 */
using UnityEngine;

public class ChallengeOver_Info : MonoBehaviour {
	
	
	/// <summary>
	/// Fixed per-frame step captured before time is frozen, because with timeScale at 0
	/// Time.deltaTime stops advancing and could not drive the animations.
	/// </summary>
	public float approximateDeltaTime;
	
	/// <summary>
	/// Gates Update, so nothing animates until ShowChallengeInfoOverlay sets it.
	/// </summary>
	public bool overlayOpen;
	
	public AnimationCurve slideInCurve;
	public AnimationCurve titleMoveCurve;
	
	public GameObject background;
	public TextMesh scoreTitleText;
	public TextMesh scoreValueText;
	public TextMesh bonusValueText;
	public GameObject newHighScoreText;
	public GameObject challengeTitle;
	public GameObject medalsTitle;
	public GameObject[] emptyMedals;
	public GameObject[] filledMedals;
	public TextMesh[] medalValues;
	public AnimationCurve medalAppearCurve;
	public TextMesh rewardTitleText;
	public TextMesh rewardText;
	
	public GameObject controls;
	
	public GrayscaleEffect grayscaleEffect;
	
	/// <summary>
	/// gotAMedal is decided from the bronze threshold when the overlay opens; gotGold is set by the
	/// GOLDAPPEAR state. EndChallenge reads both to choose achievements.
	/// </summary>
	public bool gotAMedal;
	public bool gotGold;
	
	
	
	/// <summary>
	/// Defaults to SLIDINGIN, the enum's first value; Update only ever moves it forward.
	/// </summary>
	public InfoState currentState;
	private float stateTimer;
	/// <summary>
	/// Assigned inside each state's branch after the timer step, so the first frame of a state
	/// still uses the previous state's speed, and the very first frame uses 0.
	/// </summary>
	private float stateSpeed;
	
	public enum InfoState2
	{
		SLIDINGIN,
		CHALLENGETITLE,
		SCORETITLE,
		SCORE,
		HIGHSCORETITLE,
		HIGHSCORE,
		MEDALSAPPEAR,
		BRONZEAPPEAR,
		SILVERAPPEAR,
		GOLDAPPEAR,
		REWARDTITLE,
		REWARD,
		CONTROLS
	}
	public enum InfoState
	{
		SLIDINGIN,
		CHALLENGETITLE,
		ELEMENTSAPPEAR,
		SCORE,
		BONUS,
		HIGHSCORE,
		BRONZEAPPEAR,
		SILVERAPPEAR,
		GOLDAPPEAR,
		REWARD,
		CONTROLS
	}
	/// <summary>
	/// Decided while saving and read later by the HIGHSCORE state, which cannot rely on the stored
	/// score because it may already have been overwritten.
	/// </summary>
	private bool newHighScore;
	
	
	/// <summary>
	/// Must run once when the challenge ends, since it computes everything the animation states
	/// read later.
	/// </summary>
	public void ShowChallengeInfoOverlay ()
	{
		
		// smoothDeltaTime is read before timeScale is set to 0; in a challenge match it is divided
		// by 0.3, so a 0.006 step becomes 0.02.
		approximateDeltaTime = Time.smoothDeltaTime;
		if (ChallengeMatch_Manager.challengeMatch)
		 	approximateDeltaTime /= .3f;
		Time.timeScale = 0.0f;
		
		overlayOpen = true;
		
		// Set proper texts
		Color invisibleWhite = new Color(1, 1, 1, 0);
		// Hides every medal, its child and its value label through zero alpha; filledMedals,
		// medalValues and medalScores need at least as many entries as emptyMedals.
		for (int i = 0; i < emptyMedals.Length; ++i)
		{
			emptyMedals [i].renderer.material.color = invisibleWhite;
			emptyMedals [i].transform.GetChild(0).renderer.material.color = invisibleWhite;
			filledMedals [i].renderer.material.color = invisibleWhite;
			filledMedals [i].transform.GetChild(0).renderer.material.color = invisibleWhite;
			medalValues [i].color = invisibleWhite;
			medalValues [i].text = ChallengeManager.currentChallenge.medalScores [i] + " " + ChallengeManager.currentChallenge.bestScoreUnit;
		}
		
		
		if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
		{
			scoreTitleText.text = ChallengeManager.currentChallenge.bestScoreUnit + ":\n" + ((string)LocalizationManager.gameTextHashTable["menu_bestscore"]);
		}
		else
		{
			scoreTitleText.text = ChallengeManager.currentChallenge.bestScoreUnit + ":\n" + ((string)LocalizationManager.gameTextHashTable["menu_bestscore"]);
		}
		
		// The reward needs non-empty reward text, a combined score that reaches the gold threshold
		// medalScores[2] in the score type's direction, and a reward key not yet set to 1; each &&
		// pair binds before the ||. Example: HIGHSCORE with gold at 500, score 480 and bonus 30
		// gives 510, so the reward unlocks. Writing 1 right after means it is announced only once.
		if (ChallengeManager.currentChallenge.rewardText != string.Empty && (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores [2] && ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE || ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores [2] && ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.LOWSCORE) && PlayerPrefs.GetInt(ChallengeManager.currentChallenge.rewardKey, 0) != 1)
		{
			rewardText.text = ((string)LocalizationManager.gameTextHashTable["inGame_unlock"]).Replace("<c>", ((string)LocalizationManager.gameTextHashTable[ChallengeManager.currentChallenge.rewardKey]));
			PlayerPrefs.SetInt(ChallengeManager.currentChallenge.rewardKey, 1);
		}
		else
		{
			rewardText.text = "---";
		}
		
		
		
		
		// Save score
		for (int i = 0; i < AccountManager.accounts.Count; ++i)
		{
			// Only the account whose name matches player 0's account is updated.
			if (AccountManager.accounts[i].name == PlayerSelectionManager_V2.players[0].account.name)
			{
				// Reaching at least bronze (medalScores[0]) unlocks the next challenge type.
				bool unlockNextTier = false;
				if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
						unlockNextTier = true;
				}
				else
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
						unlockNextTier = true;
				}
				// The < 9 check keeps the next index at most 9. Only a -2 entry is changed to -1,
				// so a next challenge that already has a score keeps it.
				if (unlockNextTier && ((int)ChallengeManager.currentChallenge.challengeType) < 9) // If next level isn't unlocked yet
					if (AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType + 1)] == -2)
					{
						AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType + 1)] = -1;
						AccountManager.SaveAccounts();
					}
				
				
				
				newHighScore = false;
				// Any negative stored value counts as no score yet, so the first result is always
				// saved. For LOWSCORE this is required: a result of 30 < -1 would otherwise never
				// count.
				if (AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType)] < 0)
					newHighScore = true;
				
				
				
				// If new score is higher than high score, save as high score
				if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus > AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType)])
						newHighScore = true;
				}
				else
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus < AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType)])
						newHighScore = true;
				}
				
				if (newHighScore)
				{
					// The stored score includes the bonus.
					AccountManager.accounts[i].challengeScores[((int)ChallengeManager.currentChallenge.challengeType)] = ChallengeManager.challengeScore + ChallengeManager.challengeBonus;
					AccountManager.SaveAccounts();
				}
			}
		}
		
		
		// Reset stuff
		scoreTitleText.color = invisibleWhite;
		medalsTitle.GetComponent<TextMesh>().color = invisibleWhite;
		rewardTitleText.color = invisibleWhite;
		rewardText.color = invisibleWhite;
		
		// These match the start values of the CHALLENGETITLE lerps, so the title and background
		// don't jump when that state begins.
		challengeTitle.transform.localPosition = Vector3.zero;
		challengeTitle.transform.localScale = Vector3.one * .1f;
		
		background.transform.localScale = new Vector3(12, 2, 1);
		
		
		// Controls stay hidden until the CONTROLS state, and the empty score texts are filled by
		// SCORE and BONUS.
		controls.SetActive(false);
		scoreValueText.text = string.Empty;
		bonusValueText.text = string.Empty;
		
		grayscaleEffect.enabled = true;
		
        // Same bronze test as in the save loop, repeated outside it so the value holds even when
        // no account matches.
        gotAMedal = false;
        if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
        {
            if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
                gotAMedal = true;
        }
        else
        {
            if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
                gotAMedal = true;
        }
        if (!gotAMedal)
            challengeTitle.GetComponent<TextMesh>().text = ((string)LocalizationManager.gameTextHashTable["menu_challengefailed"]);
        else
            challengeTitle.GetComponent<TextMesh>().text = ((string)LocalizationManager.gameTextHashTable["inGame_challengecomplete"]);
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if (overlayOpen)
		{
			// MoveTowards stops the timer at 1. With a 0.02 step and speed 1.5, a state lasts
			// about 34 frames (1 / 0.03 = 33.3).
			stateTimer = Mathf.MoveTowards(stateTimer, 1, approximateDeltaTime * stateSpeed);
			
			if (currentState == InfoState.SLIDINGIN)
			{
				stateSpeed = .8f;
				// Slides the overlay from x -20 to x 0 following slideInCurve.
				transform.position = new Vector3(Map.map(slideInCurve.Evaluate(stateTimer), 0, 1, -20.0f, 0.0f), 0, 0);
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.CHALLENGETITLE;
				}
			}
			else if (currentState == InfoState.CHALLENGETITLE)
			{
				stateSpeed = 1.75f;
				// The title rises to y 2.25 and shrinks from 0.1 to 0.075 while the background
				// grows from height 2 to 7, all driven by the same curve value.
				challengeTitle.transform.localPosition = Vector3.Lerp(Vector3.zero, new Vector3(0.0f, 2.25f, 0.0f), titleMoveCurve.Evaluate(stateTimer));
				challengeTitle.transform.localScale = Vector3.Lerp(Vector3.one * 0.1f, Vector3.one * 0.075f, titleMoveCurve.Evaluate(stateTimer));
				background.transform.localScale = Vector3.Lerp(new Vector3(12, 2, 1), new Vector3(12, 7, 1), titleMoveCurve.Evaluate(stateTimer));
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.ELEMENTSAPPEAR;
				}
			}
			else if (currentState == InfoState.ELEMENTSAPPEAR)
			{
				stateSpeed = 1.5f;
				// Alpha runs from 0 to 1 while the timer runs from 0 to 0.8 (timer 0.4 gives 0.5).
				// Filled medals stay hidden in this state.
				Color appearColor = new Color(1, 1, 1, Map.map(stateTimer, 0.0f, 0.8f, 0.0f, 1.0f));
				scoreTitleText.color = appearColor;
				rewardTitleText.color = appearColor;
				medalsTitle.GetComponent<TextMesh>().color = appearColor;
				for (int i = 0; i < emptyMedals.Length; ++i)
				{
					emptyMedals [i].renderer.material.color = appearColor;
					emptyMedals [i].transform.GetChild(0).renderer.material.color = appearColor;
					medalValues [i].color = appearColor;
				}
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.SCORE;
				}
			}
			else if (currentState == InfoState.SCORE)
			{
				stateSpeed = 1.5f;
				// Shows the plain score, without the bonus.
				scoreValueText.text = ChallengeManager.challengeScore.ToString();
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.BONUS;
				}
			}
			else if (currentState == InfoState.BONUS)
			{
				stateSpeed = 1.5f;
				// Without a positive bonus this state moves to HIGHSCORE on its first frame and
				// leaves the bonus text empty.
				if (ChallengeManager.challengeBonus <= 0)
				{
					stateTimer = 0;
					currentState = InfoState.HIGHSCORE;
				}
				else
				{
					bonusValueText.text = "+" + ChallengeManager.challengeBonus.ToString() + " " + ((string)LocalizationManager.gameTextHashTable["inGame_bonus"]);
					if (stateTimer >= 1)
					{
						stateTimer = 0;
						currentState = InfoState.HIGHSCORE;
					}
				}
			}
			else if (currentState == InfoState.HIGHSCORE)
			{
				stateSpeed = 1.5f;
				// This is read after saving. When newHighScore is set, the stored value is already
				// the new one, so that branch shows score plus bonus itself; otherwise it is the
				// earlier best, and a negative value shows None.
				int localBestScore = PlayerSelectionManager_V2.players[0].account.challengeScores[(int)ChallengeManager.currentChallenge.challengeType];
				if (newHighScore)
				{
					newHighScoreText.SetActive(true);
					scoreValueText.text = ChallengeManager.challengeScore.ToString() + "\n" + (ChallengeManager.challengeScore + ChallengeManager.challengeBonus).ToString();
				}
				else if (localBestScore < 0)
				{
					scoreValueText.text = ChallengeManager.challengeScore.ToString() + "\nNone";
				}
				else
				{
					scoreValueText.text = ChallengeManager.challengeScore.ToString() + "\n" + localBestScore.ToString();
				}
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.BRONZEAPPEAR;
				}
			}
			else if (currentState == InfoState.BRONZEAPPEAR)
			{
				stateSpeed = 1.5f;
				bool wonBronzeMedal = false;
				if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
						wonBronzeMedal = true;
				}
				else
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores[0]) // If won a medal
						wonBronzeMedal = true;
				}
				
				// Missing bronze jumps to REWARD, but the rest of this branch still runs this
				// frame with timer 0, so the filled medal is drawn at alpha 0.
				if (!wonBronzeMedal)
				{
					stateTimer = 0;
					currentState = InfoState.REWARD;
				}
				
				Color appearColor = new Color(1, 1, 1, stateTimer);
				// Scale moves from 1.5 to 0.666 along medalAppearCurve while alpha equals the
				// timer, so the medal drops in as it fades in.
				filledMedals [0].transform.localScale = Vector3.one * Map.map(medalAppearCurve.Evaluate(stateTimer), 0, 1, 1.5f, .666f);
				filledMedals [0].renderer.material.color = appearColor;
				filledMedals [0].transform.GetChild(0).renderer.material.color = appearColor;
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.SILVERAPPEAR;
				}
			}
			else if (currentState == InfoState.SILVERAPPEAR)
			{
				stateSpeed = 1.5f;
				bool wonSilverMedal = false;
				if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores[1]) // If won a medal
						wonSilverMedal = true;
				}
				else
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores[1]) // If won a medal
						wonSilverMedal = true;
				}
				
				// Missing silver ends the medals here, with only bronze shown.
				if (!wonSilverMedal)
				{
					stateTimer = 0;
					currentState = InfoState.REWARD;
				}
				
				Color appearColor = new Color(1, 1, 1, stateTimer);
				filledMedals [1].transform.localScale = Vector3.one * Map.map(medalAppearCurve.Evaluate(stateTimer), 0, 1, 1.5f, .666f);
				filledMedals [1].renderer.material.color = appearColor;
				filledMedals [1].transform.GetChild(0).renderer.material.color = appearColor;
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.GOLDAPPEAR;
				}
			}
			else if (currentState == InfoState.GOLDAPPEAR)
			{
				stateSpeed = 1.5f;
				// Within this class, only this state sets gotGold to true.
				gotGold = false;
				if (ChallengeManager.currentChallenge.scoreType == Challenge.ScoreType.HIGHSCORE)
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus >= ChallengeManager.currentChallenge.medalScores[2]) // If won a medal
						gotGold = true;
				}
				else
				{
					if (ChallengeManager.challengeScore + ChallengeManager.challengeBonus <= ChallengeManager.currentChallenge.medalScores[2]) // If won a medal
						gotGold = true;
				}
				
				if (!gotGold)
				{
					stateTimer = 0;
					currentState = InfoState.REWARD;
				}
				
				Color appearColor = new Color(1, 1, 1, stateTimer);
				filledMedals [2].transform.localScale = Vector3.one * Map.map(medalAppearCurve.Evaluate(stateTimer), 0, 1, 1.5f, .666f);
				filledMedals [2].renderer.material.color = appearColor;
				filledMedals [2].transform.GetChild(0).renderer.material.color = appearColor;
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					// Gold is the last medal, so success also leads to REWARD.
					currentState = InfoState.REWARD;
				}
			}
			else if (currentState == InfoState.REWARD)
			{
				stateSpeed = 1.5f;
				// The reward text fades in and shrinks from 0.2 to 0.075; with no reward earned it
				// shows the --- set earlier.
				Color appearColor = new Color(1, 1, 1, stateTimer);
				rewardText.color = appearColor;
				rewardText.transform.localScale = Vector3.one * Map.map(medalAppearCurve.Evaluate(stateTimer), 0, 1, 0.2f, .075f);
				
				if (stateTimer >= 1)
				{
					stateTimer = 0;
					currentState = InfoState.CONTROLS;
				}
			}
			else if (currentState == InfoState.CONTROLS)
			{
				// Nothing leaves this state or clears overlayOpen, so this branch runs every frame
				// until the scene changes.
				controls.SetActive(true);
				// Height over width sets the x position: 0.5625 (16:9) gives 8.5 and 0.8 gives
				// 6.25.
				float scaleFactor = (float)Screen.height / Screen.width;
				controls.transform.localPosition = new Vector3(Map.map(scaleFactor, 0.5625f, 0.8f, 8.5f, 6.25f), -7.1f, 0);
				
				
				// Checks pad buttons A_P1 to A_P8. If several are pressed in the same frame,
				// EndChallenge is called more than once.
				for (int i = 1; i < 9; ++i)
				{
					if (Input.GetButtonDown("A_P" + i.ToString()))
						EndChallenge();
				}
				
				if (Input.GetKeyDown(KeyCode.Space))
					EndChallenge();
			}
		}
	}
	
	
	/// <summary>
	/// Achievements need Steam to be initialised. Slot 0 is for any medal on fire team; slots 1, 2
	/// and 3 are for gold on fire team, target practice and goalie practice. Each unlock is
	/// followed by StoreStats.
	/// </summary>
	public void EndChallenge()
	{
		if (SteamManager.Initialized)
		{
			if (ChallengeManager.currentChallenge.challengeType == Challenge.ChallengeType.FIRETEAM && gotAMedal)
			{
				Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[0]);
				Steamworks.SteamUserStats.StoreStats();
			}
			
			if (gotGold)
			{
				if (ChallengeManager.currentChallenge.challengeType == Challenge.ChallengeType.FIRETEAM)
				{
					Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[1]);
					Steamworks.SteamUserStats.StoreStats();
				}
				else if (ChallengeManager.currentChallenge.challengeType == Challenge.ChallengeType.TARGETPRACTICE)
				{
					Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[2]);
					Steamworks.SteamUserStats.StoreStats();
				}
				else if (ChallengeManager.currentChallenge.challengeType == Challenge.ChallengeType.GOALIEPRACTICE)
				{
					Globals.gameManager.achievementManager.UnlockAchievement(Globals.gameManager.achievementManager.m_Achievements[3]);
					Steamworks.SteamUserStats.StoreStats();
				}
			}
		}
		
		// timeScale goes back to 1 before the load, because ShowChallengeInfoOverlay left it at 0
		// and Unity keeps timeScale across scene loads.
		Time.timeScale = 1.0f;
		Application.LoadLevel("LoadChallengeMenu");
	}
}
