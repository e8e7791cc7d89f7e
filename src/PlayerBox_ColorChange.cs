/*
 * Lets a signed-in player on a team cycle their team's color with X, or C or X on the keyboard. It
 * skips the other team's color and colors not yet unlocked, then sends both team colors to the
 * camera overlay.
 */
using UnityEngine;

public class PlayerBox_ColorChange : MonoBehaviour {
	public PlayerBox_V2 playerBox;
	public bool[] colorsAvailable;

	public void Initialize(PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;
	}

	void Start () {
		// There are 13 slots indexed by TeamColor value. The first 8 are always available, and the
		// rest depend on PlayerPrefs flags stored as 1, which default to 0.
		colorsAvailable = new bool[13];

		for(int x=0; x < 8; x++)
		{
			colorsAvailable[x] = true;
		}

		if(PlayerPrefs.GetInt("color_glitter",0)==1) colorsAvailable[8] = true;
		if(PlayerPrefs.GetInt("color_toxic",0)==1) colorsAvailable[9] = true;
		if(PlayerPrefs.GetInt("color_strobe",0)==1) colorsAvailable[10] = true;
		if(PlayerPrefs.GetInt("color_gold",0)==1) colorsAvailable[11] = true;
		if(PlayerPrefs.GetInt("color_fire",0)==1) colorsAvailable[12] = true;
	}

	void Update () {
		if(playerBox.currentState != PlayerBox_V2.PlayerBoxState.SIGNEDIN) return;

		bool inputX = false;

		if(playerBox.controllerNumber>0)
		{
			if(Input.GetButtonDown("X_P" + playerBox.controllerNumber)) inputX=true;
		}
		else
		{
			if(Input.GetKeyDown(KeyCode.C) || Input.GetKeyDown(KeyCode.X)) inputX = true;
		}

		// A currentTeam of -1 means no team, so the input is ignored.
		if(inputX && playerBox.currentTeam != -1)
		{
			CycleTeamColors();
			MenuGlobals.menuManager.playerSelectionCameraOverlay.SetColor(ColorManager.GetColor(ColorManager.team1Color),ColorManager.GetColor(ColorManager.team2Color));
		}
	}

	public void CycleTeamColors()
	{
		TeamColor newColor = TeamColor.GREEN;
		int colorNumber =0;
		
		// Team 1 edits team2Color; any other team edits team1Color. Each advances one value,
		// wrapping to 0 after the last.
		if(playerBox.currentTeam == 1)
		{
			colorNumber = (int)ColorManager.team2Color+1;
			if(colorNumber >= System.Enum.GetNames(typeof(TeamColor)).Length) colorNumber = 0;
			newColor = (TeamColor)colorNumber;
			ColorManager.team2Color = newColor;
		}
		else
		{
			colorNumber = (int)ColorManager.team1Color+1;
			if(colorNumber >= System.Enum.GetNames(typeof(TeamColor)).Length) colorNumber = 0;
			newColor = (TeamColor)colorNumber;
			ColorManager.team1Color = newColor;
		}
		
		// This recurses until the color differs from the other team's and is unlocked in
		// colorsAvailable.
		if(ColorManager.team1Color == ColorManager.team2Color) CycleTeamColors();
		else if(colorsAvailable[colorNumber] == false) CycleTeamColors();
	}
}
