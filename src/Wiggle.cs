/*
 * Wobbles an object around its starting rotation with a separate sine wave on each world axis.
 */
using UnityEngine;

/// <summary>
/// For wiggling a body a little bit
/// </summary>
public class Wiggle : MonoBehaviour {

    public Vector3 speed;
    public Vector3 magnitude;
    private Quaternion startRot;

    void Start()
    {
        startRot = transform.localRotation;
    }

    void Update()
    {
        // Restoring startRot first keeps the wobble from building up. The rotations then apply in
        // X, Y, Z order about world axes, each magnitude in degrees.
        transform.localRotation = startRot;
        transform.Rotate(Mathf.Sin(Time.time * speed.x) * magnitude.x, 0f, 0f, Space.World);
        transform.Rotate(0f, Mathf.Sin(Time.time * speed.y) * magnitude.y, 0f, Space.World);
        transform.Rotate(0f, 0f, Mathf.Sin(Time.time * speed.z) * magnitude.z, Space.World);
    }
}
