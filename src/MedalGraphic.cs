/*
 * Shows a medal by putting its texture on this object and on its shadow, and writing the medal
 * name and the top player's account name into the text meshes.
 */
using UnityEngine;

public class MedalGraphic : MonoBehaviour {
	
	public Medal medal;
	public GameObject medalShadow;
	public TextMesh medalName;
	public TextMesh playerName;
	
	public void InitializeMedal(Medal medal_) {
		medal = medal_;
		renderer.material.mainTexture = medal.medalTexture;
		medalShadow.renderer.material.mainTexture = medal.medalTexture;
		medalName.text = medal.medalName;
		
		playerName.text = medal.topPlayer.account.name;
	}
}
