/*
 * Shows a team's score in its team colour. The text is blank in the four practice and shootout
 * modes that are checked.
 */
using UnityEngine;

public class GUI_Score : MonoBehaviour {

	public TeamData team;

	void Start () {
		GetComponent<TextMesh>().color = ColorManager.GetColor(team.teamColor);
	}
	
	void Update () {
		// The flags are checked every frame, so a mode change takes effect without a restart.
		if(Globals.gameManager.targetPractice || Globals.gameManager.obstacleCourse || Globals.gameManager.shootout || Globals.gameManager.goaliePractice){
			GetComponent<TextMesh>().text = string.Empty;
		} else {
			GetComponent<TextMesh>().text = team.score.ToString();
		}
	}
}
