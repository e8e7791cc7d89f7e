/*
 * Slides an object back and forth along one local axis. Each frame it offsets the object's
 * starting position by a curve value times slideDistance, sampling the curve with a timer that
 * climbs to 1 and then restarts at 0.
 */
using UnityEngine;

public class Slide : MonoBehaviour {

    public float slideDistance;
    public float slideSpeed;
    public axis slideAxis;
    public AnimationCurve slideCurve;

    public float slideTimer = 0;

    public enum axis { X, Y, Z };

    /// <summary>
    /// Set once in Start, so each frame's offset is measured from the original spot instead of
    /// building up.
    /// </summary>
    private Vector3 startPosition;

	// Use this for initialization
	void Start () {

        startPosition = transform.localPosition;

	}
	
	// Update is called once per frame
	void Update () {

        float currentPosition = slideCurve.Evaluate(slideTimer) * slideDistance;
        // The timer gains slideSpeed per second, so a slideSpeed of 0.5 gives a two-second cycle;
        // it snaps back to 0 on reaching 1.
        slideTimer = Mathf.MoveTowards(slideTimer, 1f, Time.deltaTime * slideSpeed);

        if (slideTimer >= 1f)
        {
            slideTimer = 0f;
        }

        Vector3 startPos;

        startPos = startPosition;

        switch (slideAxis)
        {
            case axis.X:
                startPos.x += currentPosition;
                break;
            case axis.Y:
                startPos.y += currentPosition;
                break;
            case axis.Z:
                startPos.z += currentPosition;
                break;
            default:
                break;
        }

        transform.localPosition = startPos;

	}
}
