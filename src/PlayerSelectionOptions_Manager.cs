using UnityEngine;

/// <summary>
/// The match options panel of player selection: AI count and AI difficulty per team. A signed-in
/// player opens it with Start (keyboard: Tab); that player moves between the rows with up/down,
/// changes the selected row with left/right and closes it with Start or back. While it is open the
/// other player selection scripts ignore joining, leaving a team, signing out and the back arrow.
/// </summary>
public class PlayerSelectionOptions_Manager : MonoBehaviour
{
	public bool optionsOpened;

	public PlayerSelectionOptions_Scroller numTeam0AIScroller;
	public PlayerSelectionOptions_Scroller numTeam1AIScroller;
	public PlayerSelectionOptions_Scroller team0AIDifficultyScroller;
	public PlayerSelectionOptions_Scroller team1AIDifficultyScroller;

	public GameObject optionsPanel;
	public TextMesh titleText;
	public TextMesh aiDifficultyTitleText;
	public PlayerSelectionOptions_AICircle[] aiCircles;
	public AudioSource scrollSound;

	// Humans plus computer players may not pass this, as in PlayerBox_V2.ChangeTeamsTo.
	public int maxTotalPlayers = 10;

	public int selectedRow;
	public int controllerNumber;

	bool xAxisHeld;
	bool yAxisHeld;

	PlayerSelectionOptions_Scroller[] Rows()
	{
		return new PlayerSelectionOptions_Scroller[] { numTeam0AIScroller, numTeam1AIScroller, team0AIDifficultyScroller, team1AIDifficultyScroller };
	}

	void Start()
	{
		if (optionsPanel != null)
			optionsPanel.SetActive(optionsOpened);
	}

	// Input is read in LateUpdate, so every Update of the frame that closes the panel still sees it
	// open and the same back press does not also sign out or grow the back arrow.
	void LateUpdate()
	{
		if (!optionsOpened)
		{
			int opener = FindOpeningController();
			if (opener >= 0)
				OpenOptions(opener);
			return;
		}

		if (OpenClosePressed(controllerNumber) || BackPressed(controllerNumber))
		{
			CloseOptions();
			return;
		}

		int vertical = 0;
		int horizontal = 0;
		if (controllerNumber == 0)
		{
			if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow)) vertical = -1;
			if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow)) vertical = 1;
			if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow)) horizontal = -1;
			if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow)) horizontal = 1;
		}
		else
		{
			// Stick moves count once per push: past 0.6 to move, back under 0.4 to re-arm. Up is
			// negative on the pads.
			float x = Input.GetAxis("Joystick1X_P" + controllerNumber);
			float y = Input.GetAxis("Joystick1Y_P" + controllerNumber);
			if (Mathf.Abs(x) > 0.6f && !xAxisHeld) { xAxisHeld = true; horizontal = x > 0 ? 1 : -1; }
			else if (Mathf.Abs(x) < 0.4f) xAxisHeld = false;
			if (Mathf.Abs(y) > 0.6f && !yAxisHeld) { yAxisHeld = true; vertical = y > 0 ? 1 : -1; }
			else if (Mathf.Abs(y) < 0.4f) yAxisHeld = false;
		}

		if (vertical != 0)
			SelectRow(Mathf.Clamp(selectedRow + vertical, 0, 3));
		if (horizontal != 0)
			ScrollSelected(horizontal);
	}

	public void OpenOptions(int controller)
	{
		optionsOpened = true;
		controllerNumber = controller;
		xAxisHeld = true;
		yAxisHeld = true;

		if (optionsPanel != null)
			optionsPanel.SetActive(true);
		SetLocalizedText(titleText, "menu_matchoptions");
		SetLocalizedText(aiDifficultyTitleText, "menu_aidifficulty");
		SetCircles(true);
		SetMenuNavigation(false);
		SelectRow(0);
	}

	public void CloseOptions()
	{
		optionsOpened = false;

		if (optionsPanel != null)
			optionsPanel.SetActive(false);
		SetCircles(false);
		SetMenuNavigation(true);
	}

	public void SelectRow(int row)
	{
		if (row != selectedRow && scrollSound != null)
			scrollSound.Play();
		selectedRow = row;

		PlayerSelectionOptions_Scroller[] rows = Rows();
		for (int i = 0; i < rows.Length; i++)
			if (rows[i] != null && rows[i].selectionBox != null)
				rows[i].selectionBox.SetActive(optionsOpened && i == selectedRow);
	}

	/// <summary>
	/// Scrolls the selected row. An AI count is not raised past maxTotalPlayers with the signed-in
	/// players.
	/// </summary>
	public void ScrollSelected(int amount)
	{
		PlayerSelectionOptions_Scroller scroller = Rows()[selectedRow];
		if (scroller == null)
			return;

		bool aiCount = scroller == numTeam0AIScroller || scroller == numTeam1AIScroller;
		if (aiCount && amount > 0 && TotalPlayers() + amount > maxTotalPlayers)
			return;

		scroller.Scroll(amount);
		if (scrollSound != null)
			scrollSound.Play();
	}

	int TotalPlayers()
	{
		int total = numTeam0AIScroller.currentValue + numTeam1AIScroller.currentValue;
		PlayerSelectionManager_V2 selection = MenuGlobals.menuManager.playerSelectionManager_V2;
		for (int i = 0; i < selection.playerBoxes.Length; i++)
			if (selection.playerBoxes[i].currentState == PlayerBox_V2.PlayerBoxState.SIGNEDIN)
				total++;
		return total;
	}

	/// <summary>
	/// Only a signed-in player can open the panel, with their own controller. Returns -1 if none.
	/// </summary>
	int FindOpeningController()
	{
		PlayerSelectionManager_V2 selection = MenuGlobals.menuManager.playerSelectionManager_V2;
		if (selection == null)
			return -1;
		for (int i = 0; i < selection.playerBoxes.Length; i++)
		{
			PlayerBox_V2 box = selection.playerBoxes[i];
			if (box.currentState == PlayerBox_V2.PlayerBoxState.SIGNEDIN && OpenClosePressed(box.controllerNumber))
				return box.controllerNumber;
		}
		return -1;
	}

	bool OpenClosePressed(int controller)
	{
		if (controller == 0)
			return Input.GetKeyDown(KeyCode.Tab);
		return Input.GetButtonDown("Start_P" + controller);
	}

	bool BackPressed(int controller)
	{
		if (controller == 0)
			return Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape);
		return Input.GetButtonDown("B_P" + controller);
	}

	void SetCircles(bool active)
	{
		if (aiCircles == null)
			return;
		for (int i = 0; i < aiCircles.Length; i++)
			if (aiCircles[i] != null)
				aiCircles[i].ActivateCircle(active);
	}

	// The screen's own menu navigation (back button, choose map) is held while the panel is open.
	void SetMenuNavigation(bool active)
	{
		MenuControllerNavigation navigation = MenuGlobals.menuManager.controllerNavigation;
		if (navigation == null || MenuControllers.axisMotions == null)
			return;
		for (int i = 0; i < MenuControllers.numControllers; i++)
		{
			if (!active)
				navigation.DisableNavigation(i);
			else if (navigation.selectedField != null && navigation.selectedField.selectionBox != null)
				navigation.EnableNavigation(i);
			else
				MenuControllers.axisMotions[i].controlEnabled = true;
		}
	}

	void SetLocalizedText(TextMesh textMesh, string key)
	{
		if (textMesh == null || LocalizationManager.gameTextHashTable == null)
			return;
		string localized = LocalizationManager.gameTextHashTable[key] as string;
		if (localized != null)
			textMesh.text = localized.Replace("<br>", "\n");
	}
}
