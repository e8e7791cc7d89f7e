/*
 * Copies Inspector colours into a static array indexed by TeamColor value, and sets default team
 * colours only once per run, because the static flag survives scene loads.
 */
using System;
using UnityEngine;

public class ColorManager : MonoBehaviour
{
	public Color[] colorAssigners;
	public static Color[] colors;
	public static bool colorsAssigned;
	public static TeamColor team1Color;
	public static TeamColor team2Color;

	private void Awake()
	{
		if (!colorsAssigned)
		{
			colorsAssigned = true;
			
			// Initialize the team colors
			team1Color = TeamColor.RED;
			team2Color = TeamColor.BLUE;
		}

		// Rebuilt on every Awake, so the most recent instance's colours win; their order must
		// match the TeamColor integer values that GetColor indexes.
		colors = new Color[colorAssigners.Length];

		for(int i=0; i < colors.Length; i++)
		{
			colors[i] = colorAssigners[i];
		}
	}

	public static Color GetColor(TeamColor color)
	{
		return colors[(int)color];
	}

	public static string GetColorString(TeamColor color)
	{
		string localText = color.ToString();
		// For example, RED becomes "Red".
		localText = localText.Substring(0,1).ToUpper() + localText.Substring(1).ToLower();
		
		return localText;
	}
}
