/*
 * Scales the object each frame by aspect ratio: 1 at 16:9, scaleAmount at 1:1.
 */
using UnityEngine;

public class GUIScaling : MonoBehaviour {
	
	public float scaleAmount = 0.7f;
	
	void Update () {
		float aspectRatio = (float)Screen.width / Screen.height;
		
		float scaleFactor = Map.map(aspectRatio, 1.77777f, 1.0f, 1.0f, scaleAmount);
		transform.localScale = Vector3.one * scaleFactor;
	}
}
