/*
 * Writes the match roster into this text mesh: the second team's colour name and players first,
 * then the first team's. Human players are listed by account name and AI players only counted. A
 * shadow text mesh gets the same line layout, but only the headings.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeamList : MonoBehaviour {
	
	public TextMesh shadow;
	
	List<string> blueTeam;
	List<string> redTeam;
	
	int blueAIs;
	int redAIs;

	void Start () {
		blueTeam = new List<string>();
		redTeam = new List<string>();
		
		blueAIs = 0;
		redAIs = 0;
		
		// Team 0 is labelled below with team1Color and team 1 with team2Color.
		foreach(PlayerData player in PlayerSelectionManager_V2.players) {
			if(player.team == 0) {
				if(player.AI == true) {
					blueAIs++;
				}
				else {
					blueTeam.Add(player.account.name);
				}				
			}
			else if(player.team == 1) {
				if(player.AI == true) {
					redAIs++;
				}
				else {
					redTeam.Add(player.account.name);
				}				
			}
		}
		
		// Key is "color_" plus the lowercased colour name, looked up in the current language
		// table.
		string team2String = (string)LocalizationManager.gameTextHashTable["color_"+ColorManager.GetColorString(ColorManager.team2Color).ToLower()];
		// Text is appended to whatever the meshes already hold. The heading is wrapped in white
		// rich-text colour tags.
		GetComponent<TextMesh>().text += "<color=#FFFFFFFF>"+team2String+":</color>\n";		shadow.text += team2String+":\n";
		for(int x = 0; x < redTeam.Count; x++) {
			// The shadow gets only a blank line per name, keeping its lines aligned with the main
			// text.
			GetComponent<TextMesh>().text += redTeam[x]+"\n";			shadow.text += "\n";
		}
		if(redAIs > 0) {
			GetComponent<TextMesh>().text += "+ "+redAIs+" A.I.s\n";	shadow.text += "\n";
		}
		
		string team1String = (string)LocalizationManager.gameTextHashTable["color_"+ColorManager.GetColorString(ColorManager.team1Color).ToLower()];
		GetComponent<TextMesh>().text += "\n<color=#FFFFFFFF>"+team1String+":</color>\n";		shadow.text += "\n"+team1String+":\n";
		for(int x = 0; x < blueTeam.Count; x++) {
			GetComponent<TextMesh>().text += blueTeam[x]+"\n";			shadow.text += "\n";
		}
		if(blueAIs > 0) {
			// Last line has no newline and adds nothing to the shadow.
			GetComponent<TextMesh>().text += "+ "+blueAIs+" A.I.s";
		}
			
	}
	
}
