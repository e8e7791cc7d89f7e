/*
 * Runs the challenge menu, where one player picks an account and then a challenge, confirms it,
 * and the game loads a challenge match. Start loads the accounts and, after a finished challenge,
 * restores the last account and challenge. Each Update frame lays the challenge boxes out as a
 * wrapping carousel and reads keyboard or joystick input to move between the three MenuState
 * steps. It also refreshes the medal icons and detail texts and animates the blade and the account
 * label. Confirming calls LoadChallenge, which fills static setup fields on other managers and
 * loads the arena scene. Scores use -2 for a locked challenge and -1 for one that is unlocked but
 * unplayed.
 */
using UnityEngine;
using System;

public class ChallengeMenu_Manager : MonoBehaviour
{		
	/// <summary>
	/// Static controller slot; when above zero it is appended to input names such as "A_P" + n and
	/// given to the human PlayerData, and at zero or below only the keyboard is read.
	/// </summary>
	public static int currentControllerNumber;
	
	/// <summary>
	/// Decides which input actions apply and which per-state animation block runs at the end of
	/// Update.
	/// </summary>
	public MenuState currentState;
	
	/// <summary>
	/// Index into AccountManager.accounts; Update indexes with it every frame, so it must stay
	/// within the list's range.
	/// </summary>
	public int currentlySelectedAccount;

	public GameObject challengeBoxRoot;
	/// <summary>
	/// Box i shows challengeScores[i] and pairs with miniMedals[i], so miniMedals needs at least as
	/// many entries, and every account's challengeScores must too.
	/// </summary>
	public GameObject[] challengeBoxes;
	/// <summary>
	/// Wraps in both directions, so moving left from box 0 selects the last box.
	/// </summary>
	public int currentlySelectedBox;

	public GameObject[] miniMedals;
	
	public GameObject accountNameText;
	
	public GameObject fader1;
	public GameObject fader2;
	
	public PlayerBox_ScrollArrow leftArrow;
	public PlayerBox_ScrollArrow rightArrow;
	
	/// <summary>
	/// The medal loop in Update reads indices 0 to 4, so five materials are required.
	/// </summary>
	public Material[] medalMaterials;
	
	public GameObject blade;
	public TextMesh objectiveText;
	public TextMesh challengeTitleText;
	public TextMesh[] goalTexts;
	public TextMesh rewardText;
	public TextMesh rewardTitleText;
	public AnimationCurve bladeCurve;
	/// <summary>
	/// Runs from 0 to 1 and drives the blade along bladeCurve; at speed 3 a full move takes about a
	/// third of a second.
	/// </summary>
	private float bladeTimer;
	private	float bladeTimerSpeed = 3;
	public Vector3 bladePosition1;
	public Vector3 bladePosition2;
	
	public AnimationCurve slideCurve;
	/// <summary>
	/// Set to -1 or 1 by a carousel move and eased back to 0 at 4 per second, which is a quarter of
	/// a second; input is read only once it is exactly 0.
	/// </summary>
	private float slideTimer;
	private float slideTimerSpeed = 4;
	private float slideTimerTarget;
	
	private bool leftPressed;
	/// <summary>
	/// Auto-repeat countdown for the stick; it is 0 after a release, so the first push fires at
	/// once and holding it fires again every 0.4 s.
	/// </summary>
	private float leftPressedTimer;
	private bool rightPressed;
	private float rightPressedTimer;
	
	/// <summary>
	/// Static so it survives the scene load; LoadChallenge sets it, and Start then reopens
	/// challenge selection with the last challenge highlighted.
	/// </summary>
	public static bool comingFromChallenge;
	
	public GameObject noAccountsExistObject;
	/// <summary>
	/// Set by Start when there are no accounts; Update then returns before reading any account
	/// data.
	/// </summary>
	public bool noAccountsExist;
	
	public GameObject chooseAccountTitle;
	
	public AnimationCurve accountSelectorMotionCurve;
	/// <summary>
	/// Moves toward 1 in account selection and toward 0 otherwise; it drives the account label's
	/// height and the title's fade.
	/// </summary>
	private float accountSelectorMotionTimer;
	

	
	/// <summary>
	/// Accounts must be loaded here before Update runs, because Update reads
	/// AccountManager.accounts on every frame.
	/// </summary>
	void Start ()
	{
		AccountManager.LoadAccounts();
		
		ChallengeMatch_Manager.challengeMatch = false;

		
		// With no accounts, only the notice object stays visible, and the early return leaves the
		// rest of the menu uninitialised.
		if (AccountManager.accounts.Count == 0)
		{
			noAccountsExistObject.SetActive(true);
			
			for (int i = 0; i < challengeBoxes.Length; i++)
			{
				challengeBoxes[i].SetActive(false);
				miniMedals[i].SetActive(false);
			}
			
			leftArrow.gameObject.SetActive(false);
			rightArrow.gameObject.SetActive(false);
			accountNameText.SetActive(false);
			chooseAccountTitle.SetActive(false);
		
			noAccountsExist = true;
			
			return;
		}
		
		// Takes the stored account number only when it is a valid index; for example, a stored 3
		// with two accounts leaves currentlySelectedAccount at its serialized value.
		for (int i = 0; i < AccountManager.accounts.Count; i++)
		{
			if (ChallengeManager.accountNumber == i)
			{
				currentlySelectedAccount = i;
			
			}

		}
		if (comingFromChallenge)
		{
			currentState = MenuState.CHALLENGESELECTION;
			// Uses the challenge type's enum value as a box index, which assumes box i holds the
			// challenge whose ChallengeType value is i.
			currentlySelectedBox = (int) ChallengeManager.currentChallenge.challengeType;
		}
	}
	
	/// <summary>
	/// Resets every account so that slot 0 is unlocked but unplayed (-1) and every other slot is
	/// locked (-2), saves, then deletes five stored colour keys; these keys share names with the
	/// TeamColor values that LoadChallenge gives opponent teams.
	/// </summary>
	public void ResetChallengeStats()
	{
		for (int i = 0; i < AccountManager.accounts.Count; i++)
		{
			for (int i2 = 0; i2 < AccountManager.accounts[i].challengeScores.Length; i2++)
			{
				if (i2 == 0)
				{
					AccountManager.accounts[i].challengeScores[i2] = -1;
				}
				else
				{
					AccountManager.accounts[i].challengeScores[i2] = -2;
				}
			}
		}
		AccountManager.SaveAccounts();
		
		PlayerPrefs.DeleteKey("color_glitter");
		PlayerPrefs.DeleteKey("color_toxic");
		PlayerPrefs.DeleteKey("color_strobe");
		PlayerPrefs.DeleteKey("color_gold");
		PlayerPrefs.DeleteKey("color_fire");
	}
	
	/// <summary>
	/// The order inside a frame matters: box states are set first, then input is read, then texts
	/// and animations update, so the confirm check below sees the box state from this same frame.
	/// </summary>
	void Update ()
	{
		
		if (noAccountsExist)
		{
			return;
		}
			
		// MoveTowards lands on exactly 0, which the slideTimer == 0 check depends on.
		slideTimer = Mathf.MoveTowards(slideTimer, 0f, Time.deltaTime * slideTimerSpeed);
		
		// After a move to the right the timer is 1; if slideCurve returns 1 there, the root shifts
		// by +5.5, so the newly centred box starts where it stood one slot to the right and slides
		// back to -0.5.
		challengeBoxRoot.transform.localPosition = new Vector3(-0.5f + Map.map(slideCurve.Evaluate(slideTimer),-1,1, -5.5f, 5.5f), 0, 0);
		
		for (int i = 0; i < challengeBoxes.Length; i++)
		{

			// Box 0 is never treated as locked; a locked box shows its lock text only while
			// highlighted and shows question marks otherwise.
			if (i > 0 && AccountManager.accounts[currentlySelectedAccount].challengeScores[i] == -2)
			{
				challengeBoxes[i].GetComponent <ChallengeMenu_Box>().currentState = ChallengeMenu_Box.BoxState.LOCKED;
					
				if (currentlySelectedBox == i)
				{
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().lockText.SetActive(true);
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().lockQuestionMarks.SetActive(false);
				}
				else
				{
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().lockText.SetActive(false);
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().lockQuestionMarks.SetActive(true);
					
				}
				
			}
			else
			{
				// A box counts as SELECTED only while the menu is past account selection, so
				// during account selection every box appears unselected.
				if (i == currentlySelectedBox && (currentState == MenuState.CHALLENGESELECTION || currentState == MenuState.CHALLENGECONFIRMATION))
				{
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().currentState = ChallengeMenu_Box.BoxState.SELECTED;
					
				}
				else
				{
					challengeBoxes[i].GetComponent <ChallengeMenu_Box>().currentState = ChallengeMenu_Box.BoxState.UNSELECTED;
				}
				// Locked boxes skip this line and keep whatever score was last assigned to them.
				challengeBoxes[i].GetComponent <ChallengeMenu_Box>().currentScore = AccountManager.accounts[currentlySelectedAccount].challengeScores[i];
			}
			
			// Wraps each box's slot offset around the carousel; with 10 boxes and box 9 selected,
			// box 0 gets 0 - 9 = -9, which is below -4, so it becomes 1 and sits one slot to the
			// right.
			int tempScrollAmount = i - currentlySelectedBox; 
			if (tempScrollAmount < -4)
			{
				tempScrollAmount += challengeBoxes.Length;
			}
			else if (tempScrollAmount > challengeBoxes.Length - 4)
			{
				tempScrollAmount -= challengeBoxes.Length;
			}
			
			challengeBoxes[i].transform.localPosition = new Vector3(tempScrollAmount * 5.5f,0,0);
			
		}
		
		
		// The stick is polled only when a controller is assigned; leftPressed and rightPressed are
		// cleared every frame, so each one lasts a single frame.
		if (currentControllerNumber > 0)
		{
			
			leftPressed = false;
			if (Input.GetAxis("Joystick1X_P" + currentControllerNumber) < -0.5f)
			{
				
				leftPressedTimer -= Time.deltaTime;
				if (leftPressedTimer <= 0)
				{
					leftPressed = true;
					leftPressedTimer = 0.4f;
				}
				
			}
			else
			{
	
				leftPressedTimer = 0;
				
			}
			
			rightPressed = false;
			if (Input.GetAxis("Joystick1X_P" + currentControllerNumber) > 0.5f)
			{
				
				rightPressedTimer -= Time.deltaTime;
				if (rightPressedTimer <= 0)
				{
					rightPressed = true;
					rightPressedTimer = 0.4f;
				}
				
			}
			else
			{
	
				rightPressedTimer = 0;
				
			}
		}
			
		// While the carousel slides, all input is ignored; the else-if chain also allows at most
		// one action per frame, with left taking priority over right.
		if (slideTimer == 0)
		{
			if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow) || leftPressed)
			{
				if (currentState == MenuState.CHALLENGESELECTION)
				{
					currentlySelectedBox--;
					if (currentlySelectedBox < 0)
					{
						currentlySelectedBox = challengeBoxes.Length - 1;
					}
					// The sign of the timer matches the direction of the move, so the slide starts
					// from the side the new box came from.
					slideTimer = -1f;
				}
				else if (currentState == MenuState.ACCOUNTSELECTION)
				{
					currentlySelectedAccount--;
					if (currentlySelectedAccount < 0)
					{
						// Account selection wraps like the carousel, but it has no slide delay,
						// only a pulse on the arrow.
						currentlySelectedAccount = AccountManager.accounts.Count - 1;
					}
					// Sets the arrow's size, which PlayerBox_ScrollArrow is expected to animate
					// back.
					leftArrow.currentSize = 0.2f;
						
				}
			}
			else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow) || rightPressed)
			{
				if (currentState == MenuState.CHALLENGESELECTION)
				{
					currentlySelectedBox++;
					if (currentlySelectedBox >= challengeBoxes.Length)
					{
						currentlySelectedBox = 0;
					}
					slideTimer = 1f;
						
				}
				else if (currentState == MenuState.ACCOUNTSELECTION)
				{
					currentlySelectedAccount++;
					if (currentlySelectedAccount >= AccountManager.accounts.Count)
					{
						currentlySelectedAccount = 0;
					}
					rightArrow.currentSize = 0.2f;
						
				}
			}
			else if (Input.GetKeyDown(KeyCode.Space) || (currentControllerNumber > 0 && Input.GetButtonDown("A_P" + currentControllerNumber)))
			{
				if (currentState == MenuState.ACCOUNTSELECTION)
				{
					currentState = MenuState.CHALLENGESELECTION;	
				}
				else if (currentState == MenuState.CHALLENGESELECTION)
				{
					// Locked boxes stay LOCKED rather than SELECTED, so pressing A on them does
					// nothing.
					if (challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().currentState == ChallengeMenu_Box.BoxState.SELECTED)
					{
						currentState = MenuState.CHALLENGECONFIRMATION;
					
					}
						
				}

			}
			else if (Input.GetKeyDown(KeyCode.Return) || (currentControllerNumber > 0 && Input.GetButtonDown("Start_P" + currentControllerNumber)))
			{
				
				if (currentState == MenuState.CHALLENGECONFIRMATION)
				{
					// Passes the highlighted box's type; LoadChallenge also reads
					// currentlySelectedBox for the challenge itself, and both refer to the same
					// box.
					LoadChallenge(challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().challengeType);
										
				}
				
				
			}
			else if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace) || (currentControllerNumber > 0 && Input.GetButtonDown("B_P" + currentControllerNumber)))
			{
				if (currentState == MenuState.CHALLENGESELECTION)
				{
					currentState = MenuState.ACCOUNTSELECTION;	
				}
				else if (currentState == MenuState.CHALLENGECONFIRMATION)
				{
					currentState = MenuState.CHALLENGESELECTION;
					
				}			
			}
			
			else if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow) || (currentControllerNumber > 0 && Input.GetAxis("Joystick1Y_P" + currentControllerNumber) > 0.5f))
			{
				
				
				// The vertical stick has no repeat timer, so holding it retriggers every frame,
				// which only sets the same state again.
				if (currentState == MenuState.ACCOUNTSELECTION)
				{
					currentState = MenuState.CHALLENGESELECTION;	
				}
				
			}
			
			else if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow) || (currentControllerNumber > 0 && Input.GetAxis("Joystick1Y_P" + currentControllerNumber) < -0.5f))
			{
				
				
				if (currentState == MenuState.CHALLENGESELECTION)
				{
					currentState = MenuState.ACCOUNTSELECTION;	
				}
				
			}
		}
		// Refreshed every frame so that account changes show at once; it requires at least one
		// account, which the early return guarantees.
		accountNameText.GetComponent<TextMesh>().text = AccountManager.accounts[currentlySelectedAccount].name;
		
		
		
		//miniMedals
		for (int i = 0; i < challengeBoxes.Length; i++)
		{
			// A score of -2 is checked first, so locked boxes never reach the threshold
			// comparisons.
			int score = AccountManager.accounts[currentlySelectedAccount].challengeScores[i];
			
		
			// Locked boxes get medalMaterials[0]. For unlocked boxes, medalScores[2], [1] and [0]
			// are the thresholds from best to worst, giving materials 4, 3 and 2, with 1 as no
			// medal. HIGHSCORE compares with >= and LOWSCORE with <=. The score >= 0 check
			// keeps an unplayed -1 from counting as a fast time.
			if (score == -2)
			{
				miniMedals[i].GetComponent<Renderer>().material = medalMaterials[0];
			}
			else
			{
				if (((score >= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[2] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.HIGHSCORE) ||
				    (score <= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[2] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.LOWSCORE)) && score >= 0
				)
				{
					miniMedals[i].GetComponent<Renderer>().material = medalMaterials[4];
				}
				else if (((score >= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[1] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.HIGHSCORE) ||
				    (score <= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[1] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.LOWSCORE)) && score >= 0
				)
				{
					miniMedals[i].GetComponent<Renderer>().material = medalMaterials[3];
				}
				else if (((score >= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[0] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.HIGHSCORE) ||
				    (score <= challengeBoxes[i].GetComponent <ChallengeMenu_Box>().medalScores[0] && challengeBoxes[i].GetComponent <ChallengeMenu_Box>().scoreType == Challenge.ScoreType.LOWSCORE)) && score >= 0
				)
				{
					miniMedals[i].GetComponent<Renderer>().material = medalMaterials[2];
				}
				else
				{
					miniMedals[i].GetComponent<Renderer>().material = medalMaterials[1];
				}
				
			}
			// The highlighted medal grows toward 1.025 and the others shrink toward 0.75, each at
			// 2 units of scale per second.
			if (currentlySelectedBox == i)
			{
				miniMedals[i].transform.localScale = Vector3.MoveTowards(miniMedals[i].transform.localScale, Vector3.one * 1.025f, Time.deltaTime * 2);
			}
		
			else
			{
				miniMedals[i].transform.localScale = Vector3.MoveTowards(miniMedals[i].transform.localScale, Vector3.one * 0.75f, Time.deltaTime * 2);
			}
		}
		
		// Each localized entry is cast to string on lookup, so every key used below must exist in
		// the table with a string value.
		challengeTitleText.text = (string) LocalizationManager.gameTextHashTable["menu_details"];
		
		// The key is built as "menu_" + title + "desc", so a box titled "x" reads "menu_xdesc";
		// each "<br>" becomes a line break.
		objectiveText.text = ((string) LocalizationManager.gameTextHashTable["menu_" +  challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().title + "desc"]).Replace("<br>", "\n");
		// Line i shows medalScores[i], so each box needs at least goalTexts.Length medal scores.
		for (int i = 0; i < goalTexts.Length; i++)
		{
			goalTexts[i].text = challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().medalScores[i].ToString() + " " + challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().bestScoreUnit;
		}
		
		// rewardText only decides whether a reward exists; the name shown comes from localizing
		// rewardKey and goes in place of "<c>" in the "menu_unlock" text.
		if (challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().rewardText == string.Empty)
		{
			rewardText.text = "---";
		}
		else
		{
			rewardText.text = ((string) LocalizationManager.gameTextHashTable["menu_unlock"]).Replace("<c>", (string) LocalizationManager.gameTextHashTable[challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().rewardKey]);
			
		}
		
		rewardTitleText.text = (string) LocalizationManager.gameTextHashTable["menu_goldmedalreward"];
		
		if (currentState == MenuState.ACCOUNTSELECTION)
		{
			// The sine pulses the label's scale between 0.1 and 0.12, at 5 radians per second of
			// game time.
			accountNameText.transform.localScale = Vector3.one *Map.map(Mathf.Sin(Time.time*5),-1f,1f,0.1f, 0.12f);
			fader1.SetActive(false);
			leftArrow.gameObject.SetActive(true);
			rightArrow.gameObject.SetActive(true);
			
			bladeTimer = Mathf.MoveTowards(bladeTimer, 0f, Time.deltaTime*bladeTimerSpeed);
			
			accountSelectorMotionTimer = Mathf.MoveTowards(accountSelectorMotionTimer, 1, Time.deltaTime * 4);
			
			
			
		}
		else if (currentState == MenuState.CHALLENGESELECTION)
		{
			accountNameText.transform.localScale = Vector3.one *0.1f;
			fader1.SetActive(false);
			leftArrow.gameObject.SetActive(false);
			rightArrow.gameObject.SetActive(false);
			
			bladeTimer = Mathf.MoveTowards(bladeTimer, 0f, Time.deltaTime*bladeTimerSpeed);
			
			accountSelectorMotionTimer = Mathf.MoveTowards(accountSelectorMotionTimer, 0, Time.deltaTime * 4);
			
			
		}
		else if (currentState == MenuState.CHALLENGECONFIRMATION)
		{
			accountNameText.transform.localScale = Vector3.one *0.1f;
			// fader1 appears only in confirmation, and the account label snaps back at once
			// instead of easing.
			fader1.SetActive(true);
			leftArrow.gameObject.SetActive(false);
			rightArrow.gameObject.SetActive(false);
				
			bladeTimer = Mathf.MoveTowards(bladeTimer, 1f, Time.deltaTime*bladeTimerSpeed);
			accountSelectorMotionTimer = 0;
			
			
		}
		
		// bladeCurve turns the timer's linear motion into the blade's eased path between the two
		// positions.
		blade.transform.localPosition = Vector3.Lerp(bladePosition1, bladePosition2, bladeCurve.Evaluate(bladeTimer));
		// The curve value is passed to Map.map with the range reversed (1 to 0) onto heights 4.6
		// to 4.91, so the label's height changes as the timer moves between 0 and 1.
		accountNameText.transform.localPosition = new Vector3(-2.413f, Map.map(accountSelectorMotionCurve.Evaluate(accountSelectorMotionTimer), 1, 0, 4.6f, 4.91f), 0);
		chooseAccountTitle.transform.localPosition = new Vector3(-2.41f, Map.map(accountSelectorMotionCurve.Evaluate(accountSelectorMotionTimer), 1, 0, 5.4f, 5.05f), 0);
		// The title's alpha is the raw curve value, so it fades in during account selection and
		// out in the other states.
		chooseAccountTitle.GetComponent<TextMesh>().color = new Color(1,1,1, accountSelectorMotionCurve.Evaluate(accountSelectorMotionTimer));

	}
	/// <summary>
	/// Builds the whole match setup through static fields, then loads the "Arena3D" scene. The
	/// human player is created first on team 1's colour, and each challenge type then sets the game
	/// mode, goal target, arena name, extra AI players and skill arrays. A type matching no branch
	/// leaves the mode, arena and goal count at their previous values.
	/// </summary>
	public void LoadChallenge(Challenge.ChallengeType challengeType)
	{
		
		fader2.SetActive(true);
		
		ColorManager.team1Color = TeamColor.RED;
		ColorManager.team2Color = TeamColor.BLUE;
		
		// Replaces any previous player list, so players from an earlier match never carry over.
		PlayerSelectionManager_V2.players = new System.Collections.Generic.List<PlayerData>();
		PlayerData _player = new PlayerData(false, 0, ChallengeMenu_Manager.currentControllerNumber, 0);
		_player.teamColor = ColorManager.team1Color;
		_player.account = AccountManager.accounts[currentlySelectedAccount];
		PlayerSelectionManager_V2.players.Add(_player);
		
		// Cleared before the branches run; the team branches clear challengeScore again.
		ChallengeManager.challengeBonus = 0;
		ChallengeManager.challengeScore = 0;

		if (challengeType == Challenge.ChallengeType.TARGETPRACTICE)
		{
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			// The solo challenges use a goal target of 99.
			NumGoalsToWinManager.numGoalsToWin = 99;
			ArenaManager.arenaName = "TargetArena";
		}
		else if (challengeType == Challenge.ChallengeType.OBSTACLECOURSE)
		{
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 99;
			ArenaManager.arenaName = "ObstacleCourse";
		}
		else if (challengeType == Challenge.ChallengeType.SHOOTOUT)
		{
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 99;
			ArenaManager.arenaName = "ShootoutArena";
			
			// Shootout adds one opponent in team 2's colour with a blank account.
			PlayerData _player2 = new PlayerData(true, 2, -1, 1);
			_player2.teamColor = ColorManager.team2Color;
			_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
			PlayerSelectionManager_V2.players.Add(_player2);
			
			
			// Each skill array is replaced with a new two-entry array, and all entries are 2 here.
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[i] = 2;
				AIDifficultyManager.skill_agility[i] = 2;
				AIDifficultyManager.skill_goaltending[i] = 2;
				AIDifficultyManager.skill_shooting[i] = 2;
			}
		}
		else if (challengeType == Challenge.ChallengeType.GOALIEPRACTICE)
		{
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 99;
			ArenaManager.arenaName = "GoalieArena";
			
			
			PlayerData _player2 = new PlayerData(true, 2, -1, 1);
			_player2.teamColor = ColorManager.team2Color;
			_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
			PlayerSelectionManager_V2.players.Add(_player2);
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[i] = 2;
				AIDifficultyManager.skill_agility[i] = 2;
				// Identical to shootout except that goaltending is 0.
				AIDifficultyManager.skill_goaltending[i] = 0;
				AIDifficultyManager.skill_shooting[i] = 2;
			}
			
		}
		else if (challengeType == Challenge.ChallengeType.SPARKLETEAM)
		{
			ArenaManager.arenaName = "Super Footy";
			ColorManager.team2Color = TeamColor.GLITTER;
			
			// Team challenges put AI allies on team 1 beside the human; here that makes two
			// players against two.
			for (int i = 0; i < 1; i++)
			{
				PlayerData _player2 = new PlayerData(true, 1, -1, 0);
				_player2.teamColor = ColorManager.team1Color;
				_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
				PlayerSelectionManager_V2.players.Add(_player2);
			}
			
			for (int i = 0; i < 2; i++)
			{
				PlayerData _player2 = new PlayerData(true, 1, -1, 1);
				_player2.teamColor = ColorManager.team2Color;
				_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
				PlayerSelectionManager_V2.players.Add(_player2);
			}
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			// The loop writes fixed indices 0 and 1, so both passes give the same result that one
			// pass would.
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[0] = 0;
				AIDifficultyManager.skill_agility[0] = 0;
				AIDifficultyManager.skill_goaltending[0] = 0;
				AIDifficultyManager.skill_shooting[0] = 0;
				
				AIDifficultyManager.skill_aggression[1] = 0;
				AIDifficultyManager.skill_agility[1] = 0;
				AIDifficultyManager.skill_goaltending[1] = 0;
				AIDifficultyManager.skill_shooting[1] = 1;
			}
			
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			// Team challenges are won at 3 goals and set ChallengeMatch_Manager.challengeMatch,
			// which Start clears when the menu loads again.
			NumGoalsToWinManager.numGoalsToWin = 3;
			ChallengeManager.challengeScore = 0;
			ChallengeMatch_Manager.challengeMatch = true;
			
		}
		else if (challengeType == Challenge.ChallengeType.TOXICTEAM)
		{
			ArenaManager.arenaName = "The Triangle";
			ColorManager.team2Color = TeamColor.TOXIC;
			
			// Two allies plus the human face three opponents.
			for (int i = 0; i < 2; i++)
			{
				

				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 0);
					_player2.teamColor = ColorManager.team1Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
				
			}
			
			for (int i = 0; i < 3; i++)
			{
				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 1);
					_player2.teamColor = ColorManager.team2Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
			}
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[0] = 1;
				AIDifficultyManager.skill_agility[0] = 1;
				AIDifficultyManager.skill_goaltending[0] = 1;
				AIDifficultyManager.skill_shooting[0] = 0;
				
				AIDifficultyManager.skill_aggression[1] = 2;
				AIDifficultyManager.skill_agility[1] = 0;
				AIDifficultyManager.skill_goaltending[1] = 1;
				AIDifficultyManager.skill_shooting[1] = 0;
			}
			
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 3;
			ChallengeManager.challengeScore = 0;
			ChallengeMatch_Manager.challengeMatch = true;
		}
		else if (challengeType == Challenge.ChallengeType.NEONTEAM)
		{
			ArenaManager.arenaName = "Barbell";
			ColorManager.team2Color = TeamColor.STROBE;
			
			
			// Same two-against-two layout as the sparkle challenge, with different arena, colour
			// and skills.
			for (int i = 0; i < 1; i++)
			{
				PlayerData _player2 = new PlayerData(true, 1, -1, 0);
				_player2.teamColor = ColorManager.team1Color;
				_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
				PlayerSelectionManager_V2.players.Add(_player2);
			}
			
			for (int i = 0; i < 2; i++)
			{
				PlayerData _player2 = new PlayerData(true, 1, -1, 1);
				_player2.teamColor = ColorManager.team2Color;
				_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
				PlayerSelectionManager_V2.players.Add(_player2);
			}
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[0] = 1;
				AIDifficultyManager.skill_agility[0] = 1;
				AIDifficultyManager.skill_goaltending[0] = 1;
				AIDifficultyManager.skill_shooting[0] = 1;
				
				AIDifficultyManager.skill_aggression[1] = 0;
				AIDifficultyManager.skill_agility[1] = 1;
				AIDifficultyManager.skill_goaltending[1] = 2;
				AIDifficultyManager.skill_shooting[1] = 1;
			}
			
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 3;
			ChallengeManager.challengeScore = 0;
			ChallengeMatch_Manager.challengeMatch = true;
			
		}
		else if (challengeType == Challenge.ChallengeType.GOLDTEAM)
		{
			ArenaManager.arenaName = "Turn Around";
			ColorManager.team2Color = TeamColor.GOLD;
			
			// Three against three, like the toxic challenge.
			for (int i = 0; i < 2; i++)
			{
				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 0);
					_player2.teamColor = ColorManager.team1Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
				
			}
			
			for (int i = 0; i < 3; i++)
			{
				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 1);
					_player2.teamColor = ColorManager.team2Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
			}
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[0] = 2;
				AIDifficultyManager.skill_agility[0] = 1;
				AIDifficultyManager.skill_goaltending[0] = 1;
				AIDifficultyManager.skill_shooting[0] = 1;
				
				AIDifficultyManager.skill_aggression[1] = 2;
				AIDifficultyManager.skill_agility[1] = 1;
				AIDifficultyManager.skill_goaltending[1] = 2;
				AIDifficultyManager.skill_shooting[1] = 1;
			}
			
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 3;
			ChallengeManager.challengeScore = 0;
			ChallengeMatch_Manager.challengeMatch = true;
			
		}
		else if (challengeType == Challenge.ChallengeType.FIRETEAM)
		{
			ArenaManager.arenaName = "Boring";
			ColorManager.team2Color = TeamColor.FIRE;
			
			// Three against three; team 2's entries end at skill 2 in all four arrays.
			for (int i = 0; i < 2; i++)
			{
				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 0);
					_player2.teamColor = ColorManager.team1Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
				
			}
			
			for (int i = 0; i < 3; i++)
			{
				{
					PlayerData _player2 = new PlayerData(true, 1, -1, 1);
					_player2.teamColor = ColorManager.team2Color;
					_player2.account = new Account("", false, 0, 0, 0, 0, 0, 0, 0, 0);
					PlayerSelectionManager_V2.players.Add(_player2);
				}
			}
			
			AIDifficultyManager.skill_aggression = new int[2];
			AIDifficultyManager.skill_agility = new int[2];
			AIDifficultyManager.skill_goaltending = new int[2];
			AIDifficultyManager.skill_shooting = new int[2];
			
			for (int i = 0; i < AIDifficultyManager.skill_aggression.Length; i++)
			{
				AIDifficultyManager.skill_aggression[0] = 2;
				AIDifficultyManager.skill_agility[0] = 1;
				AIDifficultyManager.skill_goaltending[0] = 1;
				AIDifficultyManager.skill_shooting[0] = 1;
				
				AIDifficultyManager.skill_aggression[1] = 2;
				AIDifficultyManager.skill_agility[1] = 2;
				AIDifficultyManager.skill_goaltending[1] = 2;
				AIDifficultyManager.skill_shooting[1] = 2;
			}
			
			GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
			NumGoalsToWinManager.numGoalsToWin = 3;
			ChallengeManager.challengeScore = 0;
			ChallengeMatch_Manager.challengeMatch = true;
			
		}
		
		// Stored so that Start can restore this account after the match.
		ChallengeManager.accountNumber = currentlySelectedAccount;
		
		comingFromChallenge = true;
		
		// Taken from the highlighted box; Start later converts its challengeType back into the box
		// to highlight.
		ChallengeManager.currentChallenge = challengeBoxes[currentlySelectedBox].GetComponent <ChallengeMenu_Box>().challenge;
		Application.LoadLevel("Arena3D");

	}
		
	
	/// <summary>
	/// Listed from the first step to the last; back, up and down each move one step between
	/// neighbouring states.
	/// </summary>
	public enum MenuState
	{
		ACCOUNTSELECTION,
		CHALLENGESELECTION,
		CHALLENGECONFIRMATION
	}
}
