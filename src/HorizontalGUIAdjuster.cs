/*
 * Each frame sets only the object's x from a curve keyed on screen aspect ratio, mirrored to
 * negative x when negative is set.
 */
using UnityEngine;

public class HorizontalGUIAdjuster : MonoBehaviour {
	public AnimationCurve moveCurve;
	public bool negative;
	void Update () {
		float aspect = (float)Screen.width/(float)Screen.height;
		
		if(negative)
			transform.localPosition = new Vector3(-moveCurve.Evaluate(aspect),0,0);
		else
			transform.localPosition = new Vector3(moveCurve.Evaluate(aspect),0,0);
	}
}
