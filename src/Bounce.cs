using UnityEngine;

/// <summary>
/// For controlling a bouncing animation on an object
/// </summary>
public class Bounce : MonoBehaviour
{
    public Vector3 bouncePeakPosition;
    public float bounceSpeed;
    public float timeOffset;

    void Update()
    {
        // abs(sin) stays between 0 and 1, so the object moves from the rest point to
        // bouncePeakPosition and back. The period is π / bounceSpeed, for example about 1.57 s at
        // speed 2.
        float t = Mathf.Abs(Mathf.Sin(Time.time * bounceSpeed + timeOffset));

        transform.localPosition = bouncePeakPosition * t;
    }

}
