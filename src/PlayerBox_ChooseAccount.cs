/*
 * Runs one player's account picker, a three-slot carousel over the alphabetized accounts plus a
 * "new account" entry at index -1. Initialize must run first; until then Update does nothing. Each
 * frame it reads that box's controller, or every joystick in profile menu mode. It steps the
 * selection left or right with a timed slide, fills the left, middle and right displays with the
 * neighboring indices, and handles confirm and back. Confirm goes to account creation for -1,
 * shows an error if another active box already uses the account, or signs in.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerBox_ChooseAccount : MonoBehaviour {
	public PlayerBox_V2 playerBox;
	/// <summary>
	/// -1 is the "new account" entry. Valid values run from -1 to Count-1 and wrap at both ends.
	/// </summary>
	private int currentlySelectedAccount = -1;
	private bool initialized;
	List<Account> accountList;

	public GameObject scrollObject;
	public GameObject leftAccount;
	public GameObject middleAccount;
	public GameObject rightAccount;
	
	public TextMesh selectAccountText;
	
	public GameObject leftArrow;
	public GameObject rightArrow;
	
	public AnimationCurve movementCurve;
	private float movementTimer;
	private int movementDirection;
	
	private float deadzone = 0.666f;
	private float movementOffset = 2f;
	private float movementSpeed = 6;
	private float maxMovementSpeed = 12;
	private float movementAcceleration = 7;

	private float fadeInTimer;
	public AnimationCurve fadeInCurve;
	private float fadeInSpeed = 4;
	public GameObject fadeInElements;

	public void Initialize(PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;

		AccountManager.AlphabetizeAccounts();

		// This copy fixes which account each index means until the next Initialize.
		accountList = new List<Account>();

		for(int x = 0; x < AccountManager.accounts.Count; x++)
		{
			accountList.Add(AccountManager.accounts[x]);
		}

		leftAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
		middleAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
		rightAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);

		fadeInTimer = 0;
		selectAccountText.color = new Color(1,1,1,fadeInTimer);
		
		currentlySelectedAccount = -1;

		initialized = true;
	}

	void Update () {

		if(!initialized) return;

		// The position is reset here and set again from the slide curve near the end of Update.
		scrollObject.transform.localPosition = Vector3.zero;
		
		fadeInTimer = Mathf.MoveTowards(fadeInTimer,1,Time.deltaTime*fadeInSpeed);
		selectAccountText.color = new Color(1,1,1,fadeInTimer);
		// Over 0.25 s, the prompt fades in and the elements rise from y -0.5 to 0 along the curve.
		fadeInElements.transform.localPosition = new Vector3(0,Map.map(fadeInCurve.Evaluate(fadeInTimer),0,1,-0.5f,0),0);

		float axis = 0;

		if(playerBox.controllerNumber == 0) axis = Input.GetAxisRaw("HorizontalKeyboard");
		else axis = Input.GetAxisRaw("Joystick1X_P" + playerBox.controllerNumber);

		bool inputA = false;
		if(playerBox.controllerNumber == 0) inputA = Input.GetKeyDown(KeyCode.Space);
		else inputA = Input.GetButtonDown("A_P" + playerBox.controllerNumber);

		bool inputB= false;
		if(playerBox.controllerNumber == 0) inputB = (Input.GetKeyUp(KeyCode.Backspace) || Input.GetKeyUp(KeyCode.Escape));
		else inputB = Input.GetButtonUp("B_P" + playerBox.controllerNumber);

		if(playerBox.profileMenuMode)
		{
			for( int x=1; x < 9; x++)
			{
				// Axes from all joysticks are summed, so sticks pushed in opposite directions
				// cancel.
				axis += Input.GetAxisRaw("Joystick1X_P" + x);

				if(Input.GetButtonDown("A_P" + x)) inputA = true;
				if(Input.GetButtonDown("B_P" + x)) inputB = true;
			}
		}

		// While a step animates, no new step is taken. The timer falls at movementSpeed, so at
		// speed 4 a step takes 0.25 s. Holding the stick raises the speed toward 12. Releasing it
		// inside the deadzone resets the speed to 4.
		if(movementTimer > 0)
		{
			movementTimer = Mathf.MoveTowards(movementTimer,0,Time.deltaTime*movementSpeed);
			movementSpeed = Mathf.MoveTowards(movementSpeed,maxMovementSpeed,Time.deltaTime*movementAcceleration);
		}
		else
		{
			if(axis < -deadzone)
			{
				currentlySelectedAccount--;

				// The selection wraps left past the "new account" entry to the last account: with
				// 3 accounts, -1 becomes 2. With none it stays -1.
				if(currentlySelectedAccount < -1)
				{
					if(accountList.Count > 0)
						currentlySelectedAccount = accountList.Count-1;
					else
						currentlySelectedAccount = -1;
				}
				movementDirection = -1;

				movementTimer = 1;

				movementSpeed = Mathf.MoveTowards(movementSpeed,maxMovementSpeed,Time.deltaTime*movementAcceleration);

				leftArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;

				// After a left step, the old middle item is now the right neighbor, so it is shown
				// at full alpha and fades out while the middle fades in.
				leftAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
				middleAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
				rightAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(true);
			}
			else if(axis > deadzone)
			{
				currentlySelectedAccount++;
				
				// Stepping right past the last account wraps to the "new account" entry.
				if(currentlySelectedAccount > accountList.Count-1)
				{
					currentlySelectedAccount = -1;
				}
				movementDirection = 1;


				movementTimer = 1;

				movementSpeed = Mathf.MoveTowards(movementSpeed,maxMovementSpeed,Time.deltaTime*movementAcceleration);

				rightArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;

				leftAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(true);
				middleAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
				rightAccount.GetComponent<PlayerBox_AccountDisplay>().SetVisibility(false);
			}
		}

		if(Mathf.Abs(axis) <= deadzone)
		{
			movementSpeed = 4;
		}

		if(inputA)
		{
			if(currentlySelectedAccount == -1)
			{
				playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CREATEACCOUTNNAME);
			}
			else //Account Selected!
			{
				bool accountIsAlreadyOpened = false;
				// This searches every active player box with an account for one of the same name.
				for(int x = 0; x < MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes.Length; x++)
				{
					if(MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[x].boxActive && MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[x].playerAccount!=null)
					if(accountList[currentlySelectedAccount].name == MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[x].playerAccount.name)
					{
						accountIsAlreadyOpened = true;
						break;
					}
				}

				if(accountIsAlreadyOpened)
				{
					playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.LOGINERROR);
					// The error text comes from the localization table with <br> turned into
					// newlines.
					playerBox.boxObject_loginError.GetComponent<PlayerBox_LoginError>().error = ((string)LocalizationManager.gameTextHashTable["menu_error3"]).Replace("<br>","\n");
				}
				else
				{
					playerBox.playerAccount = accountList[currentlySelectedAccount];
					playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.SIGNEDIN);
				}
			}
		}

		SetAccountDisplay(leftAccount,currentlySelectedAccount - 1);
		SetAccountDisplay(middleAccount,currentlySelectedAccount);
		SetAccountDisplay(rightAccount,currentlySelectedAccount + 1);

		// Every frame only the middle slot aims for full opacity, and all three fade at the
		// current scroll speed.
		leftAccount.GetComponent<PlayerBox_AccountDisplay>().targetOpacity = 0;
		middleAccount.GetComponent<PlayerBox_AccountDisplay>().targetOpacity = 1;
		rightAccount.GetComponent<PlayerBox_AccountDisplay>().targetOpacity = 0;

		leftAccount.GetComponent<PlayerBox_AccountDisplay>().fadeSpeed = movementSpeed;
		middleAccount.GetComponent<PlayerBox_AccountDisplay>().fadeSpeed = movementSpeed;
		rightAccount.GetComponent<PlayerBox_AccountDisplay>().fadeSpeed = movementSpeed;



		scrollObject.transform.localPosition = new Vector3(movementCurve.Evaluate(movementTimer)*movementOffset*movementDirection,0,0);



		if(inputB)
		{
			playerBox.SignOut();
		}
	}

	/// <summary>
	/// Maps carousel indices to content. -1 is "new account". -2, left of -1, wraps to the last
	/// account. Anything past the last index is "new account" again, since -1 follows the last
	/// account. With no accounts, both side slots are blank because the middle already shows "new
	/// account". For example, with 3 accounts and 2 selected, the right slot (index 3) shows "new
	/// account".
	/// </summary>
	void SetAccountDisplay(GameObject accountDisplay, int accountNumber)
	{
		if(accountNumber == -1)
		{
			accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAsNewAccount();
		}
		else if(accountNumber == -2)
		{
			if(accountList.Count > 0)
				accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAccount(accountList[accountList.Count-1]);
			else
				accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAsBlank();
		}
		else if(accountNumber > accountList.Count-1)
		{
			if(accountList.Count > 0)
				accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAsNewAccount();
			else
				accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAsBlank();
		}
		else
		{
			accountDisplay.GetComponent<PlayerBox_AccountDisplay>().SetAccount(accountList[accountNumber]);
		}
	}
}
