using UnityEngine;

/// <summary>
/// This script handles the falling-through-the-ground mechanic
/// </summary>
public class Pit : MonoBehaviour {

    /// <summary>
    /// Call our BallFall's Fall function
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider2D)
    {
        // Only objects with BallData fall, so pucks pass over pits.
        if (collider2D.gameObject.GetComponent<BallData>())
        { // Make sure it's a player

            // Fall() counts the death itself, through BallDeathRespawn.Kill.
            collider2D.gameObject.GetComponent<BallFall>().Fall();

        }
    }
}
