/*
 * Gives each spike a random orientation when it wakes. Collisions are ignored during replays. A
 * player who hits a spike gets a splat, sometimes a crowd sound, is killed and respawned, raises
 * the crowd's action level, and has the hit flagged in their replay record. A loose puck is
 * knocked away.
 */
using UnityEngine;

/// <summary>
/// This script handles the spikes
/// </summary>
public class Spikes : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		transform.rotation = Quaternion.Euler(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
	}

    /// <summary>
    /// We collided with a goon
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {

        // Replayed contacts must not trigger kills, sounds or replay-record writes again.
        if (Globals.gameManager.replayManager.replaying)
        {
            return;
        }

        if (collision.gameObject.GetComponent<BallData>())
        {
            
            Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.splatSound, 2f, 0.75f, Random.Range(0.95f, 1.05f));

            // Aww sound
            if (Random.value < 0.45f)
            {

                // There is a 45% chance of any crowd sound. Within that, r below 0.15 picks the
                // aww, about 6.75% of hits; otherwise a random oooh plays.
                float r = Random.value;

                if (r < 0.15f)
                {
                    Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringAwwSound, 3, 0.333f, 1);
                }
                else
                {
                    Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringOoohSounds[Random.Range(0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1);

                }
            }

            collision.gameObject.GetComponent<BallDeathRespawn>().Kill(true);
            collision.gameObject.GetComponent<BallDeathRespawn>().StartRespawn();

            Globals.gameManager.cheeringManager.actionLevel += 0.125f;

            // Flags the spike hit on the player's state for the current capture frame.
            collision.gameObject.GetComponent<ReplayStorage>().replayStates[Globals.gameManager.replayManager.frameCaptureNumber].spikes = true;

        }

        if (collision.gameObject.GetComponent<Puck>()) {

            // Only loose pucks are pushed, and a carried puck is left alone.
            if (collision.gameObject.GetComponent<Puck>().carryer == null) {
                // A fixed push of 10 points outward from the spike's centre toward the puck.
                collision.gameObject.rigidbody2D.AddForce((collision.gameObject.transform.position - transform.position).normalized * 10f);
            }
        }
    }
}
