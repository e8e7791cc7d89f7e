/*
 * Shows one team's color swatch and localized color name. The color is loaded from ColorManager in
 * Start, and CycleTeamColors writes each change back to team1Color or team2Color according to
 * teamNumber.
 */
using UnityEngine;

public class MenuTeam : MonoBehaviour {
	public int teamNumber;
	public TeamColor color;
	public MenuTeam otherTeam;
	public GameObject backgroundObject;
	public GameObject teamNameObject;
	public TextMesh teamNameText;
	public Texture2D[] teamNameTextures;

	public void CycleTeamColors()
	{
		// This steps to the next TeamColor, wrapping to the first value after the last.
		int colorNumber = (int)color+1;
		if(colorNumber >= System.Enum.GetNames(typeof(TeamColor)).Length) colorNumber = 0;
		color = (TeamColor)colorNumber;
		
		// It recurses when it lands on the other team's color, so the two teams never share one.
		if(color == otherTeam.color) CycleTeamColors();

        if (teamNumber == 0) ColorManager.team1Color = color;
        else ColorManager.team2Color = color;
	}

    void Start()
    {
        if (teamNumber == 0) color = ColorManager.team1Color;
        else color = ColorManager.team2Color;
    }

	void Update () {
		backgroundObject.renderer.material.color = ColorManager.GetColor(color);
		if(MenuGlobals.menuManager.localizationManager.initialized)
		{
			// The localization key is "color_" plus the lowercased color name.
			teamNameText.text = (string)LocalizationManager.gameTextHashTable["color_" + ColorManager.GetColorString(color).ToLower()];
		}
	}
}
