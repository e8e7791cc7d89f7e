using UnityEngine;

/// <summary>
/// for spinning thing round and round
/// </summary>
public class spin : MonoBehaviour {
    // Spinning speed
    public Vector3 globalSpeed;
    public Vector3 localSpeed;

	void Update () {
        // The world-space spin runs before the local one. With both non-zero, the order changes
        // the result.
        transform.Rotate(globalSpeed * Time.deltaTime, Space.World);
        transform.Rotate(localSpeed * Time.deltaTime, Space.Self);
	}
}
