/*
 * Runs the symbol-picking step of account creation: a strip of five symbol slots scrolls left or
 * right from stick or keyboard input, and the chosen symbol is saved into a new account. Update
 * does nothing until Initialize has run. PlayerBox_V2 calls Initialize on every state change, so
 * the selection resets to the first symbol each time. Each step changes currentlySelectedSymbol,
 * retextures every slot around it through AssignSymbolObject, and starts a scroll animation.
 * Confirming creates the account through AccountManager and moves the owning box to its next
 * state. Backing out returns to name entry.
 */
using UnityEngine;

public class PlayerBox_PickSymbol : MonoBehaviour
{
	public PlayerBox_V2 playerBox;
	bool initialized;
	
	/// <summary>
	/// Stick deflection must go past this magnitude on either side before it counts as a step.
	/// </summary>
	float deadzone = 0.666f;
	
	public GameObject leftArrow;
	public GameObject rightArrow;
	
	/// <summary>
	/// movementOffset is how far the scroll strip is pushed along x at the start of a step. It is
	/// scaled by movementCurve and by the step's sign.
	/// </summary>
	float movementOffset = 0.85f;
	public AnimationCurve movementCurve;
	/// <summary>
	/// movementTimer is set to 1 on each step and runs down to 0. While it is above zero, no
	/// further step is taken.
	/// </summary>
	float movementTimer = 0;
	int movementDirection = 0;
	/// <summary>
	/// movementSpeed is how fast movementTimer runs down. Holding the stick raises it from 6 toward
	/// 14 at 8 per second, so repeated steps speed up. At 6 a step lasts about 0.17 s; at 14 about
	/// 0.07 s.
	/// </summary>
	float movementSpeed = 6.0f;
	float maxMovementSpeed = 14.0f;
	float movementAcceleration = 8.0f;
	
	float fadeInTimer = 0;
	public AnimationCurve fadeInCurve;
	float fadeInSpeed = 4.0f;

	public GameObject fadeInElements;
	public GameObject[] symbolObjects;
	public GameObject scrollObject;

	public TextMesh symbolNameText;
	public TextMesh pickSymbolTitleText;

	public string[] symbolNames;
	public Texture2D[] symbolTextures;
	
	int currentlySelectedSymbol = 0;
	
	/// <summary>
	/// The slots use fixed indices 0–4, so symbolObjects needs at least five entries. Slot 2 is the
	/// centre, the selected symbol.
	/// </summary>
	public void Initialize(PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;

		currentlySelectedSymbol = 0;
		// Slot i shows symbol current+i-2. For example, with 6 textures and current 0, slots 0–4
		// show symbols 4, 5, 0, 1, 2.
		for (int i = 0; i < symbolObjects.Length; i++)
			AssignSymbolObject(symbolObjects[i], currentlySelectedSymbol + i-2);
		
		symbolObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		symbolObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(false);

		symbolObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		symbolObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(false);
		symbolObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(false);

		// current and target brightness are set to the same values, so the slots start at rest.
		// The centre slot is at full brightness and 1.333 size; the others are at 0.333.
		symbolObjects[0].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().currentBrightness = 1.0f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().currentBrightness = 0.333f;
		
		symbolObjects[0].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().targetBrightness = 1.0f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		
		symbolObjects[0].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().targetSize = 1.333f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		
		symbolNameText.text = symbolNames[currentlySelectedSymbol];
		
		fadeInTimer = 0;
		
		// Both texts start fully transparent. Update fades them in.
		pickSymbolTitleText.color = new Color(1,1,1,0);
		symbolNameText.color = new Color(1,1,1,0);

		initialized = true;
	}
	
	void Update()
	{
		if (!initialized)
			return;
		
		// At fadeInSpeed 4 the fade-in reaches 1 after 0.25 s. The texts' alpha and the slide of
		// fadeInElements from y -0.5 up to 0 both follow this timer.
		fadeInTimer = Mathf.MoveTowards(fadeInTimer, 1, Time.deltaTime*fadeInSpeed);
		pickSymbolTitleText.color = new Color(1,1,1,fadeInTimer);
		symbolNameText.color = new Color(1,1,1,fadeInTimer);
		fadeInElements.transform.localPosition = new Vector3(0, Map.map(fadeInCurve.Evaluate(fadeInTimer), 0,1, -0.5f, 0), 0);
		
		scrollObject.transform.localPosition = Vector3.zero;
		
		float moveX = 0;
		// Controller 0 is the keyboard. Any other number selects that pad's named input axes and
		// buttons.
		if (playerBox.controllerNumber == 0)
			moveX = Input.GetAxisRaw("HorizontalKeyboard");
		else
			moveX = Input.GetAxisRaw("Joystick1X_P"+playerBox.controllerNumber);
		
		bool fire = false;
		if (playerBox.controllerNumber == 0)
			fire = Input.GetKeyDown(KeyCode.Space);
		else
			fire = Input.GetButtonDown("A_P"+playerBox.controllerNumber);
		
		bool backout = false;
		if (playerBox.controllerNumber == 0)
			backout = Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape);
		else
			backout = Input.GetButtonDown("B_P"+playerBox.controllerNumber);
		
		// In profile menu mode, pads 1–8 are polled as well and their X axes are added into moveX.
		// Any pad's A or B press then counts as fire or back.
		if (playerBox.profileMenuMode)
		{
			for (int i=1; i<9; i++)
			{
				moveX += Input.GetAxisRaw("Joystick1X_P"+i);
				if (Input.GetButtonDown("A_P"+i))
					fire = true;
				if (Input.GetButtonDown("B_P"+i))
					backout = true;
			}
		}
		
		// Steps are only taken once the previous step's timer has reached zero. This is what
		// limits the repeat rate while the stick is held.
		if (movementTimer > 0)
		{
			movementTimer = Mathf.MoveTowards(movementTimer, 0, Time.deltaTime*movementSpeed);
			movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime*movementAcceleration);
		}
		else
		{
			if (moveX < -deadzone)
			{
				// Stepping left wraps from the first symbol to the last. Stepping right wraps from
				// the last back to 0.
				currentlySelectedSymbol--;
				if (currentlySelectedSymbol < 0)
					currentlySelectedSymbol = symbolTextures.Length-1;
				movementDirection = -1;
				movementTimer = 1.0f;
				movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime*movementAcceleration);
				
				// Shrinking the arrow to 0.25 makes it pop. PlayerBox_ScrollArrow grows it back to
				// full size.
				leftArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;

				// A left step hides slots 0–1 and shows 2–4. The right step below mirrors this.
				symbolObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(false);
				symbolObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(false);
				symbolObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				symbolObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				symbolObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				
				for (int i = 0; i < symbolObjects.Length; i++)
					AssignSymbolObject(symbolObjects[i], currentlySelectedSymbol + i-2);
			}
			else if (moveX > deadzone)
			{
				currentlySelectedSymbol++;
				if (currentlySelectedSymbol > symbolTextures.Length-1)
					currentlySelectedSymbol = 0;
				movementDirection = 1;
				movementTimer = 1.0f;
				movementSpeed = Mathf.MoveTowards(movementSpeed, maxMovementSpeed, Time.deltaTime*movementAcceleration);
				
				rightArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0.25f;

				symbolObjects[0].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				symbolObjects[1].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				symbolObjects[2].GetComponent<PlayerBox_Letter>().SetVisibility(true);
				symbolObjects[3].GetComponent<PlayerBox_Letter>().SetVisibility(false);
				symbolObjects[4].GetComponent<PlayerBox_Letter>().SetVisibility(false);
				
				for (int i = 0; i < symbolObjects.Length; i++)
					AssignSymbolObject(symbolObjects[i], currentlySelectedSymbol + i-2);
			}
		}
		
		// Once the stick is back inside the deadzone, the repeat speed drops back to its base of
		// 6.
		if (Mathf.Abs(moveX) <= deadzone)
			movementSpeed = 6;
		
		// The outer slots 0 and 4 fade toward zero opacity and the inner three toward full. Slots
		// entering or leaving the strip therefore blend at the edges.
		symbolObjects[0].GetComponent<PlayerBox_Letter>().targetOpacity = 0;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().targetOpacity = 1.0f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().targetOpacity = 0;
		
		symbolObjects[0].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().targetBrightness = 1.0f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().targetBrightness = 0.333f;
		
		symbolObjects[0].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[1].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[2].GetComponent<PlayerBox_Letter>().targetSize = 1.333f;
		symbolObjects[3].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		symbolObjects[4].GetComponent<PlayerBox_Letter>().targetSize = 1.0f;
		
		// Each slot's fadeSpeed tracks movementSpeed, so slot fades keep pace with faster
		// scrolling.
		for (int i = 0; i < symbolObjects.Length; i++)
			symbolObjects[i].GetComponent<PlayerBox_Letter>().fadeSpeed = movementSpeed;
		
		// This overwrites the zeroed position set earlier in the frame. The strip starts offset in
		// the step's direction and eases back to centre as movementTimer falls to 0.
		scrollObject.transform.localPosition = new Vector3(movementCurve.Evaluate(movementTimer) * movementOffset * movementDirection, 0, 0);
		
		symbolNameText.text = symbolNames[currentlySelectedSymbol];
		
		if (backout)
		{
			// ChangeStateTo reinitializes every sub-box. The pending name is written into the name
			// screen afterwards, so that reinitialization cannot overwrite it.
			playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CREATEACCOUTNNAME);
			playerBox.boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().currentName = playerBox.temporaryNewAccount.name;
		}
		
		// The account is created from temporaryNewAccount's name plus the chosen symbol index, and
		// becomes the box's playerAccount.
		if (fire)
		{
			playerBox.temporaryNewAccount.symbol = currentlySelectedSymbol;
			playerBox.playerAccount = AccountManager.CreateNewAccount(playerBox.temporaryNewAccount.name, playerBox.temporaryNewAccount.symbol);
			
			// In profile menu mode, menu navigation is handed back, the menu steps back one
			// screen, and the box's parent object is deactivated. Otherwise the box shows its
			// signed-in view.
			if (playerBox.profileMenuMode)
			{
				playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CREATEACCOUTNNAME);
				
				MenuGlobals.menuManager.menuNavigator.navigationActive = true;
				MenuGlobals.menuManager.menuNavigator.PreviousMenu();
				playerBox.transform.parent.gameObject.SetActive(false);
			}
			else
				playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.SIGNEDIN);
		}
	}
	
	/// <summary>
	/// Wraps an index by adding or subtracting the texture count once. With 6 textures, -1 becomes
	/// 5 and 7 becomes 1. Only one lap beyond either end is handled.
	/// </summary>
	public void AssignSymbolObject(GameObject symbolObject, int symbolIndex)
	{
		int symbolToUse = 0;
		if (symbolIndex < 0)
			symbolToUse = symbolTextures.Length + symbolIndex;
		else if (symbolIndex >= symbolTextures.Length)
			symbolToUse = symbolIndex - symbolTextures.Length;
		else
			symbolToUse = symbolIndex;
		
		symbolObject.renderer.material.mainTexture = symbolTextures[symbolToUse];
	}
}
