/*
 * Pins this object to the right edge of the screen each frame, a quarter unit in, keeping its
 * height and depth.
 */
using UnityEngine;

public class VersionNumber : MonoBehaviour {
	
	public Camera guiCamera;

	void Update () {
		Vector3 newPosition = transform.position;
		// Screen-right at distance 10 from the GUI camera gives the world x of the edge.
		newPosition.x = guiCamera.ScreenToWorldPoint(new Vector3(Screen.width,0,10)).x - .25f;
		transform.position = newPosition;
	}
	
}
