/*
 * One on-screen key holding a character and links to its four neighbours; highlighting just turns
 * its renderer on or off.
 */
using UnityEngine;

public class KeyboardKey : MonoBehaviour {
	
	public string character;
	
	public KeyboardKey leftKey;
	public KeyboardKey rightKey;
	public KeyboardKey upKey;
	public KeyboardKey downKey;
	
	private void Start () {
	
	}
	
	public void Highlight() {
		renderer.enabled = true;
	}
	
	public void Unhighlight() {
		renderer.enabled = false;
	}
}
