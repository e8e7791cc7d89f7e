/*
 * On the shoot button, a player not carrying the puck thrusts forward and starts a 2 s cooldown.
 * During the first 0.25 s of that cooldown, while shoveTimer is above 1.75, touching another
 * player counts as a check. On first contact OnCollisionEnter2D pushes any player it hits; if that
 * player carries the puck it makes them drop it and scores the check. OnCollisionStay2D covers
 * contact that continues through the window, but only against an opposing carrier and without the
 * push. Both record the check in the current replay frame.
 */
using UnityEngine;

public class BallShove : MonoBehaviour {
	public float shoveTimer;
	float shoveCooldown = 2;

	void Start () {
		shoveTimer = 0;
	}

	void Update () {
		if (shoveTimer > 0) {
			shoveTimer = Mathf.MoveTowards (shoveTimer, 0, Time.deltaTime);
		}

		// This shares the shoot buttons with BallHandling. Shove returns while carrying, so a
		// carrying player shoots instead of shoving.
		if (Input.GetButtonDown (GetComponent<BallInput>().buttonName_shoot) || Input.GetButtonDown (GetComponent<BallInput>().buttonName_shootAlt)) {
			Shove ();
		}
	}

	public void Shove () {
		if (Globals.gameManager.pauseMenuManager.paused || Globals.gameManager.replayManager.replaying)
			return;

		if (GetComponent<BallData>().carryObject != null)
			return;

		// Right after a shove the timer is 2, so the check window lasts until it falls to 1.75.
		if (shoveTimer <= 0 && GetComponent<BallData>().canShove) {
			shoveTimer = shoveCooldown;
			rigidbody2D.AddForce (transform.up * 250);
			// Adds a second SpeedAddition to BallData along with the push.
			GetComponent<BallData> ().AddAdditionalSpeed (new SpeedAddition (-700, true, false, 400, 0));

			GameObject thrustParticles = Instantiate (Globals.gameManager.particleManager.thrustParticlePrefab, transform.position, transform.rotation) as GameObject;
			// The particles are given this player as their owner.
			thrustParticles.GetComponent<ThrustParticles> ().player = transform.gameObject;
			Destroy (thrustParticles, 3);
			Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.thrustSound, 2, 0.75f, Random.Range (0.925f, 1.0f), true);

			// Marks the shove in the current replay frame.
			GetComponent<ReplayStorage> ().replayStates [Globals.gameManager.replayManager.frameCaptureNumber].shove = true;
		}
	}

	void OnCollisionEnter2D (Collision2D collision2D) {
		if (Globals.gameManager.replayManager.replaying)
			return;

		if (shoveTimer > (shoveCooldown - 0.25f) && collision2D.gameObject.GetComponent<BallData> ()) {
			// The hit player is pushed with 13 × this player's velocity; a velocity of (3, 4)
			// gives a force of (39, 52).
			collision2D.gameObject.rigidbody2D.AddForce (rigidbody2D.velocity * 13);

			if (collision2D.gameObject.GetComponent<BallData> ().carryObject != null) {
				// The 0.175 s cooldown goes to the checked player. The check is counted for this
				// player, and the crowd sound has a 60% chance of playing.
				collision2D.gameObject.GetComponent<BallHandling> ().Drop (collision2D.gameObject.GetComponent<BallData> ().carryObject, 0.175f);
				GetComponent<BallData> ().playerData.checks++;
				Globals.gameManager.cheeringManager.actionLevel += 0.2f;

				if (Random.value < 0.6f) {
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1, true);
				}
			}
			else {
				// Hitting a player without the puck gets a quieter crowd sound 25% of the time.
				if (Random.value < 0.25f) {
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.2f, 1, true);
				}
			}

			Globals.gameManager.cheeringManager.actionLevel += 0.075f;
			// The particle prefab is chosen by the hit player's team color. It is turned -90
			// degrees about world X, parented to the hit player so it follows them, and destroyed
			// after 5 s.
			GameObject thrustParticles = Instantiate (Globals.gameManager.particleManager.checkParticlesPrefabs [(int)collision2D.gameObject.GetComponent <BallData>().team.teamColor], collision2D.gameObject.transform.position + transform.up * 0.5f, transform.rotation) as GameObject;
			thrustParticles.transform.Rotate (-90, 0, 0, Space.World);
			thrustParticles.transform.parent = collision2D.gameObject.transform;
			Destroy (thrustParticles, 5);
			Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.thrustHitSound, 2, 0.45f, Random.Range (0.9f, 1.05f), true);
			
			GetComponent<ReplayStorage> ().replayStates [Globals.gameManager.replayManager.frameCaptureNumber].check = collision2D.gameObject.GetComponent <BallData>();
		}
	}

	void OnCollisionStay2D (Collision2D collision2D) {
		if (Globals.gameManager.replayManager.replaying)
			return;

		if (shoveTimer > (shoveCooldown - 0.25f) && collision2D.gameObject.GetComponent<BallData> ()) {
			// Once the carrier drops the puck its carryObject is cleared, so continued contact
			// does not count the check again.
			if (collision2D.collider.gameObject.GetComponent<BallData>().team != GetComponent<BallData>().team && collision2D.gameObject.GetComponent<BallData> ().carryObject != null) {
				collision2D.gameObject.GetComponent<BallHandling> ().Drop (collision2D.gameObject.GetComponent<BallData> ().carryObject, 0.175f);
				GetComponent<BallData> ().playerData.checks++;
				Globals.gameManager.cheeringManager.actionLevel += 0.2f;

				if (Random.value < 0.6f) {
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1, true);
				}

				Globals.gameManager.cheeringManager.actionLevel += 0.075f;
				GameObject thrustParticles = Instantiate (Globals.gameManager.particleManager.checkParticlesPrefabs [(int)collision2D.gameObject.GetComponent <BallData>().team.teamColor], collision2D.gameObject.transform.position + transform.up * 0.5f, transform.rotation) as GameObject;
				thrustParticles.transform.Rotate (-90, 0, 0, Space.World);
				thrustParticles.transform.parent = collision2D.gameObject.transform;
				Destroy (thrustParticles, 5);
				Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.thrustHitSound, 2, 0.45f, Random.Range (0.9f, 1.05f), true);

				GetComponent<ReplayStorage> ().replayStates [Globals.gameManager.replayManager.frameCaptureNumber].check = collision2D.gameObject.GetComponent <BallData>();
			}
		}
	}
}
