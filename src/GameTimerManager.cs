/*
 * Changes the shared match length in one-minute steps, never below 60 seconds, and shows it as
 * m:ss.
 */
using UnityEngine;

public class GameTimerManager : MonoBehaviour {
	
	public static float gameLength = 300;
	
	public TextMesh gameLengthText;
	
	public void RefreshTextMesh() {
		// Seconds below 10 get a leading zero: 300 shows as 5:00 and 65 as 1:05.
		string zeroString = string.Empty;
		if(gameLength % 60 < 10)
			zeroString = "0";
		
		gameLengthText.text = ((int)(gameLength / 60)).ToString() + ":" + zeroString + ((int)(gameLength % 60)).ToString();
	}
	
	public void MoreTime() {
		gameLength += 60;
		RefreshTextMesh();
	}
	
	public void LessTime() {
		gameLength -= 60;
		if(gameLength < 60)
			gameLength = 60;
		RefreshTextMesh();
	}
	
	private void Start() {
		if(gameLength < 60)
			gameLength = 60;
		RefreshTextMesh();
	}
}
