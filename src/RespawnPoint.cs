using UnityEngine;

/// <summary>
/// This script is for keeping track of whether one of these has been occupied
/// </summary>
public class RespawnPoint : MonoBehaviour {
    /// <summary>
    /// Public flag set from outside; this script never changes it.
    /// </summary>
    public bool occupied;

	void Start () {

        // Turn off the renderer to stop from drawing these respawn points
        renderer.enabled = false;

	}
	
}
