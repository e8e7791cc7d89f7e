using UnityEngine;

/// <summary>
/// The match options panel of player selection: AI count and AI difficulty per team. The Options
/// button (a SendMessageButton) opens it; its rows are fields of the screen's
/// MenuControllerNavigation, and back closes it. While it is open the other player selection
/// scripts ignore joining, leaving a team, signing out and the back arrow.
/// </summary>
public class PlayerSelectionOptions_Manager : MonoBehaviour
{
	public bool optionsOpened;

	public PlayerSelectionOptions_Scroller numTeam0AIScroller;
	public PlayerSelectionOptions_Scroller numTeam1AIScroller;
	public PlayerSelectionOptions_Scroller team0AIDifficultyScroller;
	public PlayerSelectionOptions_Scroller team1AIDifficultyScroller;

	public GameObject optionsPanel;
	public PlayerSelectionOptions_AICircle[] aiCircles;

	// Selected when the panel opens; the field that opened it is selected again when it closes.
	public MenuControllerNavigationField firstField;
	MenuControllerNavigationField openingField;

	public void OpenOptions()
	{
		openingField = MenuGlobals.menuManager.controllerNavigation.selectedField;
		SetOptionsOpened(true, firstField);
	}

	// Read after every Update, so the back press that closes the panel signs nobody out.
	void LateUpdate()
	{
		bool backPressed = Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape);
		for (int i = 1; i < 9; i++)
			backPressed |= Input.GetButtonDown("B_P" + i);

		if (optionsOpened && backPressed)
			SetOptionsOpened(false, openingField);
	}

	void SetOptionsOpened(bool opened, MenuControllerNavigationField field)
	{
		optionsOpened = opened;
		optionsPanel.SetActive(opened);
		for (int i = 0; i < aiCircles.Length; i++)
			aiCircles[i].ActivateCircle(opened);

		MenuControllerNavigation navigation = MenuGlobals.menuManager.controllerNavigation;
		navigation.selectedField.selectionBox.SetActive(false);
		navigation.selectedField = field;
		field.selectionBox.SetActive(true);
	}
}
