/*
 * Each frame sets the attached camera's orthographic size from scaleCurve evaluated at the
 * screen's height-to-width ratio.
 */
using UnityEngine;

public class ChallengeMenu_ResolutionAdjuster : MonoBehaviour {
	
	public AnimationCurve scaleCurve;
	private float currentRatio;
	
	void Update ()
	{
		currentRatio = (float)Screen.height/(float)Screen.width;
		
		GetComponent<Camera>().orthographicSize = scaleCurve.Evaluate(currentRatio);
	}
	
}
