/*
 * Drives the on-screen letter picker a player uses to type a new account name. Initialize must run
 * first; until then Update does nothing. Each frame Update reads one player's keyboard or
 * controller, or every controller in profile menu mode. It steps a wrapping selection through
 * letters, reassigns textures on five letter slots around the selection and animates them through
 * PlayerBox_Letter targets. It then applies at most one of append, delete, confirm or exit.
 * ConfirmName checks the name, stores it in the box's temporaryNewAccount and moves the owning
 * PlayerBox_V2 to its error or symbol step.
 */
using UnityEngine;

public class PlayerBox_CreateAccountName : MonoBehaviour
{
	public PlayerBox_V2 playerBox;
	
	private bool initialized = false;
	
	public GameObject leftArrow;
	public GameObject rightArrow;
	
	public AnimationCurve movementCurve;
	/// <summary>
	/// Counts from 1 down to 0 after each step. While it is above 0 no new step is taken, and its
	/// value drives the row's slide through movementCurve.
	/// </summary>
	private float movementTimer = 0.0f;
	
	/// <summary>
	/// Is -1 or 1 after a step and 0 before the first one. It multiplies the scroll offset so the
	/// row slides along the direction of the last step.
	/// </summary>
	private int movementDirection = 0;
	
	/// <summary>
	/// Axis values must pass ±0.666 to count as a step, and values inside this band also reset the
	/// repeat speed.
	/// </summary>
	private float deadzone = 0.666f;
	
	private float movementOffset = 0.75f;
	
	/// <summary>
	/// Rate per second at which movementTimer runs down. It starts at 6 and climbs by
	/// movementAcceleration per second toward maxMovementSpeed while a direction is held, so a step
	/// lasts about 0.17 s at 6 and about 0.07 s at 14.
	/// </summary>
	private float movementSpeed = 6.0f;
	private float maxMovementSpeed = 14.0f;
	private float movementAcceleration = 8.0f;
	
	private float fadeInTimer = 0.0f;
	public AnimationCurve fadeInCurve;
	private float fadeInSpeed = 4.0f;
	
	public GameObject fadeInElements;
	public TextMesh enterNameTitleText;
	/// <summary>
	/// Five slots in order, with slot 2 holding the selected letter. The code indexes 0 to 4
	/// directly, so fewer than five entries throws.
	/// </summary>
	public GameObject[] letterObjects;
	public GameObject scrollObject;
	
	/// <summary>
	/// One display per name character. Update writes an underscore at index currentName.Length
	/// while the name is under 10 characters, so at least 10 entries are needed.
	/// </summary>
	public TextMesh[] currentNameDisplays;
	
	public string currentName;
	public GameObject currentLetterUnderline;
	
	public string[] letters;
	/// <summary>
	/// Must run parallel to letters, because AssignLetterObject picks a texture with the same index
	/// used to read letters.
	/// </summary>
	public Texture2D[] letterTextures;
	int currentlySelectedLetter = 0;
	
	// Use this for initialization
	public void Initialize (PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;
		
		currentlySelectedLetter = 0;
		
		// Gives slots 0 to 4 the letters at offsets -2 to +2 from the selection, wrapping, so slot
		// 2 shows the selected letter.
		for (int i = 0; i < letterObjects.Length; i++)
		{
			AssignLetterObject(letterObjects[i], currentlySelectedLetter+i-2);
		}
		
		// All slots start fully transparent, then Update's opacity targets fade slots 1 to 3 in
		// while 0 and 4 stay hidden. Sizes only get targets here, so each letter grows from its
		// current size toward them.
		letterObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		letterObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		letterObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		letterObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		letterObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		
		// Current and target brightness match, so no brightness fade happens on entry. The centre
		// slot is full white and the rest are dimmed to a third.
		letterObjects[0].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().currentBrightness = 1.0f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		
		letterObjects[0].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().targetBrightness = 1.0f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		
		letterObjects[0].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().targetSize = 1.333f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		
		// Clears the name and restarts the fade-in, so re-entering this step starts fresh.
		currentName = "";
		
		fadeInTimer = 0.0f;
		enterNameTitleText.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		
		initialized = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps Update idle until Initialize has supplied playerBox.
		if (!initialized)
		{
			return;
		}
		
		// At speed 4 the fade-in takes 0.25 s. The title alpha follows it, and the curve value
		// goes through Map.map with ranges 0..1 and -0.5..0 to set the local y of fadeInElements.
		fadeInTimer = Mathf.MoveTowards(fadeInTimer, 1.0f, Time.deltaTime * fadeInSpeed);
		
		enterNameTitleText.color = new Color(1.0f, 1.0f, 1.0f, fadeInTimer);
		fadeInElements.transform.localPosition = new Vector3(0.0f, Map.map(fadeInCurve.Evaluate(fadeInTimer), 0.0f, 1.0f, -0.5f, 0.0f), 0.0f);
		
		scrollObject.transform.localPosition = Vector3.zero;
		
		// Controller 0 is the keyboard, using the horizontal keyboard axis, Space as A, Backspace
		// as B, and Escape. Other numbers read that player's joystick and its A, B and Start
		// buttons. The keyboard has no Start and controllers have no Escape.
		float movementInput = 0.0f;
		if (playerBox.controllerNumber == 0)
		{
			movementInput = Input.GetAxisRaw("HorizontalKeyboard");
		}
		else
		{
			movementInput = Input.GetAxisRaw("Joystick1X_P"+playerBox.controllerNumber.ToString());
		}
		
		bool aButtonPress = false;
		if (playerBox.controllerNumber == 0)
		{
			aButtonPress = Input.GetKeyDown(KeyCode.Space);
		}
		else
		{
			aButtonPress = Input.GetButtonDown("A_P"+playerBox.controllerNumber.ToString());
		}
		
		bool bButtonPress = false;
		if (playerBox.controllerNumber == 0)
		{
			bButtonPress = Input.GetKeyDown(KeyCode.Backspace);
		}
		else
		{
			bButtonPress = Input.GetButtonDown("B_P"+playerBox.controllerNumber.ToString());
		}
		
		bool startButtonPress = false;
		if (playerBox.controllerNumber != 0)
		{
			startButtonPress = Input.GetButtonDown("Start_P"+playerBox.controllerNumber.ToString());
		}
		
		bool escapeKeyPress = false;
		if (playerBox.controllerNumber == 0)
		{
			escapeKeyPress = Input.GetKeyDown(KeyCode.Escape);
		}
		
		// In profile menu mode any of players 1 to 8 can drive the picker: their axes are summed
		// and their button presses OR'd. Sticks pushed in opposite directions can cancel out in
		// the sum.
		if (playerBox.profileMenuMode)
		{
			for (int i = 1; i < 9; i++)
			{
				movementInput += Input.GetAxisRaw("Joystick1X_P"+i.ToString());
				
				if (Input.GetButtonDown("A_P"+i.ToString()))
				{
					aButtonPress = true;
				}
				
				if (Input.GetButtonDown("B_P"+i.ToString()))
				{
					bButtonPress = true;
				}
				
				if (Input.GetButtonDown("Start_P"+i.ToString()))
				{
					startButtonPress = true;
				}
			}
		}
		
		// A step is taken only once movementTimer has reached 0, so holding a direction repeats at
		// a rate set by movementSpeed.
		if (movementTimer > 0.0f)
		{
			movementTimer = Mathf.MoveTowards(movementTimer, 0.0f, Time.deltaTime * movementSpeed);
			movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime * movementAcceleration);
		}
		else if (movementInput < -deadzone)
		{
			// The selection wraps from the first entry to the last.
			currentlySelectedLetter--;
			
			if (currentlySelectedLetter < 0)
			{
				currentlySelectedLetter = letters.Length-1;
			}
			
			movementDirection = -1;
			movementTimer = 1.0f;
			movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime * movementAcceleration);
			
			// Sets the left arrow's current size to 0.25 to mark the step.
			leftArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;
			
			// Snaps slots 2 to 4 visible and slots 0 and 1 hidden before the textures shift. The
			// opacity targets set below then fade slot 4 out and slot 1 in, so the row appears to
			// move.
			letterObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(false);
			letterObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(false);
			letterObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			letterObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			letterObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			
			for (int i = 0; i < letterObjects.Length; i++)
			{
				AssignLetterObject(letterObjects[i], currentlySelectedLetter+i-2);
			}
		}
		else if (movementInput > deadzone)
		{
			// Mirrors the left step: the selection wraps past the last entry to 0, and slots 0 to
			// 2 are snapped visible instead.
			currentlySelectedLetter++;
			
			if (currentlySelectedLetter > letters.Length-1)
			{
				currentlySelectedLetter = 0;
			}
			
			movementDirection = 1;
			movementTimer = 1.0f;
			movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime * movementAcceleration);
			
			rightArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;
			
			letterObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			letterObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			letterObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(true);
			letterObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(false);
			letterObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(false);
			
			for (int i = 0; i < letterObjects.Length; i++)
			{
				AssignLetterObject(letterObjects[i], currentlySelectedLetter+i-2);
			}
		}
		
		// Letting the axis fall back inside the deadzone drops the speed to its starting 6, so the
		// next press begins slow again.
		if (Mathf.Abs(movementInput) <= deadzone)
		{
			movementSpeed = 6.0f;
		}
		
		// Re-applied every frame: only slots 1 to 3 are meant to show, and the centre slot is
		// brighter and 1.333 times the size.
		letterObjects[0].GetComponent<PlayerBox_Letter>().targetOpacity = 0.0f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().targetOpacity = 0.0f;
		
		letterObjects[0].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().targetBrightness = 1.0f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		
		letterObjects[0].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[1].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[2].GetComponent<PlayerBox_Letter>().targetSize = 1.333f;
		letterObjects[3].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		letterObjects[4].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		
		for (int i = 0; i < letterObjects.Length; i++)
		{
			// Letter fades run at the current repeat speed so they keep pace with fast scrolling.
			letterObjects[i].GetComponent<PlayerBox_Letter>().fadeSpeed = movementSpeed;
		}
		
		// Offsets the row by movementCurve at the remaining timer, times 0.75 units, along the
		// last step's direction. The curve's value at 0 sets where the row rests.
		scrollObject.transform.localPosition = new Vector3(movementCurve.Evaluate(movementTimer) * movementOffset * movementDirection, 0.0f, 0.0f);
		
		// Only one action runs per frame, checked in the order A, B, Start, Escape.
		if (aButtonPress)
		{
			// The entries DEL and END act as commands. Any other entry is appended while the name
			// is under 10 characters.
			string selectedLetter = letters[currentlySelectedLetter];
			
			if (selectedLetter == "DEL")
			{
				DeleteLetter();
			}
			else if (selectedLetter == "END")
			{
				ConfirmName();
			}
			else
			{
				if (currentName.Length < 10)
				{
					currentName += letters[currentlySelectedLetter];
				}
			}
		}
		else if (bButtonPress)
		{
			// B on an empty name backs out. In profile menu mode it returns to the previous menu
			// and deactivates the box's parent; otherwise the box goes back to account choice.
			if (currentName.Length == 0)
			{
				if (playerBox.profileMenuMode)
				{
					MenuGlobals.menuManager.menuNavigator.navigationActive = true;
					MenuGlobals.menuManager.menuNavigator.PreviousMenu();
					playerBox.transform.parent.gameObject.SetActive(false);
				}
				else
				{
					playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CHOOSEACCOUNT);
				}
			}
			else
			{
				DeleteLetter();
			}
		}
		else if (startButtonPress)
		{
			ConfirmName();
		}
		else if (escapeKeyPress)
		{
			// Escape discards the name, then leaves the menu in profile mode or signs the box out.
			currentName = "";
			
			if (playerBox.profileMenuMode)
			{
				MenuGlobals.menuManager.menuNavigator.navigationActive = true;
				MenuGlobals.menuManager.menuNavigator.PreviousMenu();
				playerBox.transform.parent.gameObject.SetActive(false);
			}
			else
			{
				playerBox.SignOut();
			}
		}
		
		// Each display shows one character or nothing, and 'W' is narrowed to 0.0666 on x instead
		// of 0.1.
		for (int i = 0; i < currentNameDisplays.Length; i++)
		{
			if (i < currentName.Length)
			{
				currentNameDisplays[i].text = currentName.Substring(i, 1);
				
				if (currentName[i] == 'W')
				{
					currentNameDisplays[i].transform.localScale = new Vector3(0.0666f, 0.1f, 0.1f);
				}
				else
				{
					currentNameDisplays[i].transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
				}
			}
			else
			{
				currentNameDisplays[i].text = "";
			}
		}
		
		// Puts an underscore cursor in the slot after the last character. At 10 characters no
		// cursor shows.
		if (currentName.Length < 10)
		{
			currentNameDisplays[currentName.Length].text = "_";
		}
	}
	
	public void AssignLetterObject(GameObject letterObject, int letterIndex)
	{
		// Wraps the index by at most one length of letters, so it works for indexes from
		// -letters.Length up to 2 × letters.Length - 1. With 26 entries and selection 0, offsets
		// -2 to 2 map to textures 24, 25, 0, 1 and 2. Callers use offsets of ±2, so letters needs
		// at least 2 entries.
		int textureIndex = 0;
		
		if (letterIndex < 0)
		{
			textureIndex = letters.Length+letterIndex;
		}
		else if (letterIndex >= letters.Length)
		{
			textureIndex = letterIndex-letters.Length;
		}
		else
		{
			textureIndex = letterIndex;
		}
		
		letterObject.renderer.material.mainTexture = letterTextures[textureIndex];
	}
	
	public void DeleteLetter()
	{
		// Drops the last character and does nothing on an empty name.
		if (currentName.Length > 0)
		{
			currentName = currentName.Substring(0, currentName.Length-1);
		}
	}
	
	public void ConfirmName()
	{
		bool nameError = false;
		string errorMessage = "That name\nis invalid!";
		
		// A name counts only if it has at least one non-space character, so empty and all-space
		// names get menu_error1.
		bool nameIsValid = false;
		for (int i = 0; i < currentName.Length; i++)
		{
			if (currentName[i] != ' ')
			{
				nameIsValid = true;
			}
		}
		if (!nameIsValid)
		{
			nameError = true;
			// Localized messages mark line breaks as <br>, which are turned into newlines for the
			// TextMesh.
			errorMessage = ((string)LocalizationManager.gameTextHashTable["menu_error1"]).Replace("<br>", "\n");
		}
		else
		{
			// Checks for an exact, case-sensitive match against saved accounts.
			for (int i = 0; i < AccountManager.accounts.Count; i++)
			{
				if (AccountManager.accounts[i].name == currentName)
				{
					nameError = true;
					errorMessage = ((string)LocalizationManager.gameTextHashTable["menu_error2"]).Replace("<br>", "\n");
				}
			}
			
			// Outside profile menu mode, names pending in other player boxes also count as taken.
			if (!playerBox.profileMenuMode)
			{
				for (int i = 0; i < MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes.Length; i++)
				{
					if (MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[i] != playerBox)
					{
						if (MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[i].temporaryNewAccount != null &&
							MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes[i].temporaryNewAccount.name == currentName)
						{
							nameError = true;
							errorMessage = ((string)LocalizationManager.gameTextHashTable["menu_error2"]).Replace("<br>", "\n");
						}
					}
				}
			}
		}
		
		// Stored even when the name fails, so PlayerBox_NameError can copy it back into
		// currentName and the player keeps editing.
		playerBox.temporaryNewAccount = new Account(currentName, false, 0, 0, 0, 0, 0, 0, 0, 0.0f);
		
		if (nameError)
		{	
			playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.NAMEERROR);
			// The error is assigned after the state change, but PlayerBox_NameError copies it into
			// its text every frame, so it still shows.
			playerBox.boxObject_nameError.GetComponent<PlayerBox_NameError>().error = errorMessage;
		}
		else
		{
			playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.PICKSYMBOL);
		}
	}
}
