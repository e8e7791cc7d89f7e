/*
 * Toggles the shared game mode between score and timed play and shows only the matching setting
 * field. Each update also rewires menu navigation, so moving down from the mode selector and up
 * from the start button both land on the visible field.
 */
using UnityEngine;

public class GameModeManager : MonoBehaviour {
	
	public enum GameMode {
		SCORE,
		TIMED
	}
	
	/// <summary>
	/// Static, so the chosen mode lasts across scene loads and starts as SCORE.
	/// </summary>
	public static GameMode gameMode = GameMode.SCORE;
	
	public MenuControllerNavigationField gameModeSelectionField;
	public MenuControllerNavigationField startButtonField;
	
	public GameObject scoreField;
	public GameObject lengthField;
	
	public TextMesh gameModeText;
	
	private void Start() {
		UpdateGameMode();
	}
	
	public void ChangeGameMode() {
		if(gameMode == GameMode.SCORE) {
			gameMode = GameMode.TIMED;
		}
		else if(gameMode == GameMode.TIMED) {
			gameMode = GameMode.SCORE;
		}
		UpdateGameMode();
	}
	
	public void UpdateGameMode() {
		if(gameMode == GameMode.SCORE) {
			scoreField.SetActive(true);
			gameModeSelectionField.connectedDown = scoreField.GetComponent<MenuControllerNavigationField>();
			startButtonField.connectedUp = scoreField.GetComponent<MenuControllerNavigationField>();
			gameModeText.text = "Score";
			
			lengthField.SetActive(false);
		}
		else if(gameMode == GameMode.TIMED) {
			lengthField.SetActive(true);
			gameModeSelectionField.connectedDown = lengthField.GetComponent<MenuControllerNavigationField>();
			startButtonField.connectedUp = lengthField.GetComponent<MenuControllerNavigationField>();
			gameModeText.text = "Timed";
			
			scoreField.SetActive(false);
		}
	}
}
