/*
 * PressButton loads the scene whose name is set in sceneName.
 */
using UnityEngine;

public class LoadLevelButton : MonoBehaviour {

	public string sceneName;
	
	private void OnMouseUpAsButton() {
	}
	
	public void PressButton() {
		Application.LoadLevel(sceneName);
	}
}
