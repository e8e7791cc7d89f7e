/*
 * Each frame sets this camera's orthographic size from a curve keyed on screen aspect ratio.
 */
using UnityEngine;

public class CameraGUIAdjuster : MonoBehaviour {
	public AnimationCurve zoomCurve;
	
	void Update () {
		float aspect = (float)Screen.width/(float)Screen.height;
		
		camera.orthographicSize = zoomCurve.Evaluate(aspect);
	}
}
