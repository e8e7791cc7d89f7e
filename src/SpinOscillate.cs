/*
 * Rocks an object about its local Z axis from its starting angle. It adds a curve value times
 * rotationDistance degrees, sampling the curve with a timer that climbs to 1 at rotationSpeed per
 * second and then restarts.
 */
using UnityEngine;

public class SpinOscillate : MonoBehaviour {

    public float rotationDistance;
    public float rotationSpeed;
    public AnimationCurve rotationCurve;

    public float rotationTimer = 0;

    private float startingRotation;

	// Use this for initialization
	void Start ()
    {
        startingRotation = transform.localEulerAngles.z;
	}

    // Update is called once per frame
    void Update()
    {

        float currentRotation = rotationCurve.Evaluate(rotationTimer) * rotationDistance;
        rotationTimer = Mathf.MoveTowards(rotationTimer, 1f, Time.deltaTime * rotationSpeed);

        if (rotationTimer >= 1f)
        {
            rotationTimer = 0f;
        }

        // The local X and Y angles are set to 0 each frame.
        transform.localEulerAngles = new Vector3(0f, 0f, startingRotation + currentRotation);
	}
}
