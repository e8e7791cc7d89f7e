/*
 * Drives one player slot in the selection screen as a state machine over sub-boxes. ChangeStateTo
 * activates the sub-box for the new state and reinitializes them all. SignIn and SignOut bind or
 * release a controller. In the normal screen, Update reads vertical input to move the box between
 * a neutral row and two team rows, easing its y position along movementCurve. ChangeTeamsTo counts
 * signed-in boxes across the manager's playerBoxes and removes AIs when the total passes ten.
 * Outside the BLANK state, the vertical lines grow in.
 */
using UnityEngine;

public class PlayerBox_V2 : MonoBehaviour
{
	public enum PlayerBoxState
	{
		BLANK, PRESSSTART, CHOOSEACCOUNT, SIGNEDIN, CREATEACCOUTNNAME, PICKSYMBOL, NAMEERROR, LOGINERROR
	};
	
	public PlayerBoxState currentState;

	public GameObject boxObject_pressStart;
	public GameObject boxObject_chooseAccount;
	public GameObject boxObject_signedIn;
	
	public GameObject boxObject_createAccountName;
	public GameObject boxObject_pickSymbol;

	public GameObject boxObject_nameError;
	public GameObject boxObject_loginError;
	
	public GameObject boxObject_colorChange;

	/// <summary>
	/// 0 is the keyboard, 1–8 are pads, and SignOut sets -1.
	/// </summary>
	public int controllerNumber;
	
	public Account temporaryNewAccount;
	public Account playerAccount;
	
	/// <summary>
	/// -1 is no team at y 0, 0 is the row at y 3.5, and 1 is the row at y -3.5.
	/// </summary>
	public int currentTeam;
	
	public bool boxActive;
	
	public bool profileMenuMode;
	
	public void Initialize()
	{
		boxObject_pressStart.GetComponent<PlayerBox_PressStart>().Initialize(this);
		boxObject_chooseAccount.GetComponent<PlayerBox_ChooseAccount>().Initialize(this);
		boxObject_signedIn.GetComponent<PlayerBox_SignedIn>().Initialize(this);
		
		boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().Initialize(this);
		boxObject_pickSymbol.GetComponent<PlayerBox_PickSymbol>().Initialize(this);
		
		boxObject_nameError.GetComponent<PlayerBox_NameError>().Initialize(this);
		boxObject_loginError.GetComponent<PlayerBox_LoginError>().Initialize(this);
		
		boxObject_colorChange.GetComponent<PlayerBox_ColorChange>().Initialize(this);
	}

	/// <summary>
	/// At most one of the seven state objects is left active; BLANK activates none.
	/// boxObject_colorChange is never toggled here. Initialize runs after activation, so every
	/// sub-box resets on every call, including one to the current state.
	/// </summary>
	public void ChangeStateTo(PlayerBoxState newState)
	{
		boxObject_pressStart.SetActive(newState == PlayerBoxState.PRESSSTART);
		boxObject_chooseAccount.SetActive(newState == PlayerBoxState.CHOOSEACCOUNT);
		boxObject_signedIn.SetActive(newState == PlayerBoxState.SIGNEDIN);
		
		boxObject_createAccountName.SetActive(newState == PlayerBoxState.CREATEACCOUTNNAME);
		boxObject_pickSymbol.SetActive(newState == PlayerBoxState.PICKSYMBOL);
		
		boxObject_nameError.SetActive(newState == PlayerBoxState.NAMEERROR);
		boxObject_loginError.SetActive(newState == PlayerBoxState.LOGINERROR);
		
		currentState = newState;
		
		Initialize();
	}
	
	public void SignIn(int controllerNumber_)
	{
		controllerNumber = controllerNumber_;
		ChangeStateTo(PlayerBoxState.CHOOSEACCOUNT);
		boxActive = true;
	}
	/// <summary>
	/// ChangeTeamsTo(-1) moves the box back to the neutral row and reruns the AI cap check.
	/// </summary>
	public void SignOut()
	{
		controllerNumber = -1;
		ChangeStateTo(PlayerBoxState.BLANK);
		ChangeTeamsTo(-1);
		
		playerAccount = null;
		boxActive = false;
	}
	
	/// <summary>
	/// In profile menu mode the box is bound to the keyboard and goes straight to name entry.
	/// Update then skips team handling entirely.
	/// </summary>
	void Start()
	{
		Initialize();
		if (profileMenuMode)
		{
			controllerNumber = 0;
			boxActive = true;
			ChangeStateTo(PlayerBoxState.CREATEACCOUTNNAME);
		}
	}

	float deadzone = 0.666f;
	/// <summary>
	/// Cleared by every team change and set again only once the stick returns inside the deadzone.
	/// One push therefore moves only one row.
	/// </summary>
	bool readyToChangeTeams = false;
	
	float movementSpeed = 6.0f;
	float movementTimer = 0;
	
	public AnimationCurve movementCurve;
	
	float startingYPosition;
	float targetYPosition;

	void Update()
	{
		if (profileMenuMode)
			return;

		if (boxActive)
		{
			float vertMove = 0;
			if (controllerNumber == 0)
				vertMove = Input.GetAxisRaw("VerticalKeyboard");
			else
				vertMove = Input.GetAxisRaw("Joystick1Y_P"+controllerNumber);
			
			if (readyToChangeTeams)
			{
				// From the neutral row, a negative push joins team 0 and a positive push joins
				// team 1. Pushing the opposite way from a team returns to neutral, but not while
				// the options panel is open.
				if (vertMove < -deadzone)
				{
					if (currentTeam == -1)
						ChangeTeamsTo(0);
					else if (currentTeam == 1 && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
						ChangeTeamsTo(-1);
				}
				else if (vertMove > deadzone)
				{
					if (currentTeam == -1)
						ChangeTeamsTo(1);
					else if (currentTeam == 0 && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
						ChangeTeamsTo(-1);
				}
			}
			
			if (Mathf.Abs(vertMove) < deadzone)
			{
				readyToChangeTeams = true;
			}
		}
		else
		{
			currentTeam = -1;
		}
		
		movementTimer = Mathf.MoveTowards(movementTimer, 1, Time.deltaTime*movementSpeed);
		
		// The y position is eased from where the last team change started toward its target row.
		// The x position is kept as it is.
		transform.localPosition = new Vector3(transform.localPosition.x, Map.map(movementCurve.Evaluate(movementTimer), 0, 1, startingYPosition, targetYPosition), 0);
		
		if (currentState == PlayerBoxState.BLANK)
			targetLineScale = 0;
		else
			targetLineScale = 1;

		// The lines scale at 4 per second toward 0 in BLANK and toward 1 otherwise, and
		// movementCurve shapes the result.
		currentLineScale = Mathf.MoveTowards(currentLineScale, targetLineScale, Time.deltaTime*lineScaleSpeed);
		
		verticalLines.transform.localScale = new Vector3(1,lineScaleCurve.Evaluate(currentLineScale),1);
	}
	
	public GameObject verticalLines;
	float currentLineScale = 0;
	float targetLineScale = 0;
	float lineScaleSpeed = 4.0f;
	public AnimationCurve lineScaleCurve;
	
	public void ChangeTeamsTo(int newTeam)
	{
		readyToChangeTeams = false;
		
		currentTeam = newTeam;
		
		// Starting from the current position lets a change made mid-move continue smoothly from
		// wherever the box is.
		startingYPosition = transform.localPosition.y;
		if (newTeam == -1)
			targetYPosition = 0;
		else if (newTeam == 1)
			targetYPosition = -3.5f;
		else if (newTeam == 0)
			targetYPosition = 3.5f;
		
		movementTimer = 0;
		
		int team0Players = 0;
		int team1Players = 0;
			
		for (int i=0; i<MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes.Length; i++)
		{
			PlayerBox_V2 thisBox = MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[i];
			// Only SIGNEDIN boxes are counted. Any team other than 0, including -1, adds to
			// team1Players.
			if (thisBox.currentState == PlayerBoxState.SIGNEDIN)
			{
				if (thisBox.currentTeam == 0)
					team0Players++;
				else
					team1Players++;
			}
		}
		
		int team0Total = team0Players + MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.currentValue;
		int team1Total = team1Players + MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.currentValue;
		
		// Example: 3 humans and 4 AIs on team 0, plus 2 humans and 2 AIs on team 1, gives 11.
		// Joining team 0 then removes one team-0 AI. Only one AI is removed per call, taken from
		// the joined team first.
		if (team0Total + team1Total > 10)
		{
			if (newTeam == 0)
			{
				if (MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.currentValue > 0)
					MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.Scroll(-1);
				else if (MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.currentValue > 0)
					MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.Scroll(-1);
			}
			else if (newTeam == 1)
			{
				if (MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.currentValue > 0)
					MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.Scroll(-1);
				else if (MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.currentValue > 0)
					MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.Scroll(-1);
			}
		}
	}
}
