/*
 * Lets a player pick up, carry, charge, shoot and drop the puck, and turns the player around Z to
 * aim. Update does the per-frame work: it sets the heading from mouse motion or stick input, and
 * it builds ballCharge while a charge input or AICharging is held. It shoots when the charge ends
 * or shoot is pressed, and it drops the puck when the spring-held puck strays too far.
 * OnCollisionEnter2D either attaches a free puck through Carry or knocks it off an opposing
 * carrier through that carrier's Drop. Carry, Shoot and Drop switch the puck's SpringJoint2D and
 * mass, and they keep BallData.carryObject and Puck.carryer in step. Update and the collision
 * handler do nothing while a replay plays.
 */
using UnityEngine;

public class BallHandling : MonoBehaviour {
	public Vector3 screenPosition;
	public Vector2 vectorToMouse;
	/// <summary>
	/// Multiplies the spring anchor distance to give the drop threshold in Update; an anchor y of
	/// 0.4 drops the puck beyond 0.6 units.
	/// </summary>
	float breakDistance = 1.5f;
	/// <summary>
	/// Counts down in Update; while it is above zero a free puck touched in OnCollisionEnter2D is
	/// not picked up. Shoot and Drop set it to their cooldown.
	/// </summary>
	public float canCarryTimer;
	/// <summary>
	/// Like canCarryTimer, but it gates knocking the puck off an opposing carrier.
	/// </summary>
	public float canCheckTimer;
	float currentZRot;
	/// <summary>
	/// Only changes when the mouse moves faster than the 0.2 threshold, so a still mouse keeps the
	/// last heading.
	/// </summary>
	float targetZRot;
	float ballChargeSpeed = 2f;
	/// <summary>
	/// Zero means no charge. While charge is held it rises at ballChargeSpeed per second, clamped
	/// to 0.5..3, and it is then used as Shoot's power. ResetCharge and the start countdown set it
	/// back to 0.
	/// </summary>
	public float ballCharge;
	/// <summary>
	/// Counts as a held charge input in Update.
	/// </summary>
	public bool AICharging;
	/// <summary>
	/// Slowdown added to BallData while charging. The null check adds it only once per charge, and
	/// ResetCharge removes it.
	/// </summary>
	SpeedAddition chargeSlower;
	/// <summary>
	/// Created on the first charging frame and stopped and released in ResetCharge.
	/// </summary>
	AudioSource chargeSound;

	void Start () {
		vectorToMouse = new Vector2 ();
	}

	void Update () {
		if (Globals.gameManager.replayManager.replaying)
			return;

		// Only human players are turned here.
		if (!this.GetComponent<BallData>().AI) {
			// Mouse aiming applies when the aim axes are the mouse axes; otherwise the stick
			// vectors from BallInput are used.
			if (this.GetComponent<BallInput>().axisName_x2 == "Mouse X" && this.GetComponent<BallInput>().axisName_y2 == "Mouse Y") {
				screenPosition = Globals.gameManager.gameCam.camera.WorldToScreenPoint (transform.position) - Input.mousePosition;
				float mag2 = new Vector2 (Input.GetAxis ("Mouse X"), Input.GetAxis ("Mouse Y")).magnitude;
				if (mag2 > 0.2f) {
					// Atan2(-x, y) makes 0 degrees point up. Moving the mouse right (1, 0) gives
					// -90, which turns the player's up vector, the direction Shoot fires, to the
					// right.
					targetZRot = Mathf.Atan2 (-Input.GetAxis ("Mouse X"), Input.GetAxis ("Mouse Y")) * Mathf.Rad2Deg;
				}
				// Turn speed is mouse speed × 350 degrees per second, so the heading stops turning
				// when the mouse stops.
				currentZRot = Mathf.MoveTowardsAngle (currentZRot, targetZRot, mag2 * Time.deltaTime * 350);
				transform.rotation = Quaternion.Euler (0, 0, currentZRot);
			}
			else {
				// With LerpAngle at deltaTime × 10, each frame at 60 fps covers about a sixth of
				// the remaining angle.
				float snapping = 10f;

				// The aim stick takes priority. Below its 0.2 dead zone the heading follows the
				// movement stick instead.
				if (this.GetComponent<BallInput> ().axis2Input.magnitude > 0.2f) {
					currentZRot = Mathf.LerpAngle (currentZRot, Mathf.Atan2 (this.GetComponent<BallInput> ().axis2Input.y, this.GetComponent<BallInput> ().axis2Input.x) * Mathf.Rad2Deg + 180f, Time.deltaTime * snapping);
				}
				else if (this.GetComponent<BallInput>().axis1Input.magnitude > 0.2f) {
					// A movement stick pushed right (1, 0) gives 0 - 90 = -90 degrees, so the
					// player faces right.
					currentZRot = Mathf.LerpAngle (currentZRot, Mathf.Atan2 (this.GetComponent<BallInput>().axis1Input.y, this.GetComponent<BallInput>().axis1Input.x) * Mathf.Rad2Deg - 90f, Time.deltaTime * snapping);
				}
				transform.rotation = Quaternion.Euler (0, 0, currentZRot);
			}
		}

		if (GetComponent<BallData> ().carryObject != null) {
			GetComponent<BallData> ().playerData.holdTime += Time.deltaTime;

			// No charging or charged shots while paused.
			if (!Globals.gameManager.pauseMenuManager.paused) {
				if (Input.GetAxis (GetComponent<BallInput> ().axisName_charge) > 0.5f || 
				    Input.GetButton (GetComponent<BallInput> ().buttonName_charge) || 
				    Input.GetButton (GetComponent<BallInput> ().buttonName_chargeAlt) ||
				    AICharging) {

					// Charge only builds after the countdown ends; the end of Update also zeroes
					// it during the countdown.
					if (Globals.gameManager.startCountdown <= 0) {
						// The first charging frame jumps from 0 to the 0.5 floor. Going from 0.5
						// to the cap of 3 at 2 per second takes 1.25 s.
						ballCharge = Mathf.Clamp (ballCharge + Time.deltaTime * ballChargeSpeed, 0.5f, 3);
						if (chargeSlower == null) {
							chargeSlower = new SpeedAddition (-225, false, false, 0, 0);
							GetComponent<BallData> ().AddAdditionalSpeed (chargeSlower);
						}

						if (!chargeSound) {
							chargeSound = Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.chargeSound, 5, 1, 1, true);
						}
					}
				}
				else if (Input.GetAxis (GetComponent<BallInput> ().axisName_charge) < 0.25f || 
				         Input.GetButtonUp (GetComponent<BallInput> ().buttonName_charge) || 
				         Input.GetButtonDown (GetComponent<BallInput> ().buttonName_shoot) || 
				         Input.GetButtonDown (GetComponent<BallInput> ().buttonName_shootAlt) ||
				         !AICharging) {
					
					// This branch is reached whenever the charge condition above is false, because
					// AICharging must then be false. Releasing the charge therefore fires once;
					// after that ResetCharge leaves ballCharge at 0 and the test fails.
					if (ballCharge > 0) {
						Shoot (GetComponent<BallData> ().carryObject, 0.15f, ballCharge);
					}
				}
			}
		}
		
		// Checked again because the charged shot above may already have cleared carryObject.
		if (GetComponent<BallData> ().carryObject != null) {
			if (Input.GetButtonDown (GetComponent<BallInput>().buttonName_shoot) || Input.GetButtonDown (GetComponent<BallInput> ().buttonName_shootAlt)) {
				// A plain shoot press fires at power 1, whatever charge has built up.
				Shoot (GetComponent<BallData> ().carryObject, 0.15f, 1);
			}
			else {
				// The joint's connectedAnchor.y is taken as the normal puck distance.
				float targetDistance = GetComponent<BallData>().carryObject.GetComponent<SpringJoint2D> ().connectedAnchor.y;
				
				if (Vector2.Distance (new Vector2 (transform.position.x, transform.position.y), new Vector2 (GetComponent<BallData> ().carryObject.transform.position.x, GetComponent<BallData> ().carryObject.transform.position.y)) > targetDistance * breakDistance) {
					// An anchor y of 0.5 drops the puck once it is more than 0.75 units away. A
					// cooldown of 0 lets the player pick it up again at once.
					Drop (GetComponent<BallData> ().carryObject, 0f);
				}
			}
		}

		if (canCarryTimer > 0) {
			canCarryTimer -= Time.deltaTime;
		}
		if (canCheckTimer > 0) {
			canCheckTimer -= Time.deltaTime;
		}
		// Keeps any charge from carrying over into the start of play.
		if (Globals.gameManager.startCountdown > 0) {
			ballCharge = 0;
		}
	}
	
	void OnCollisionEnter2D (Collision2D collision) {
		if (Globals.gameManager.replayManager.replaying)
			return;

		if (collision.gameObject.GetComponent<Puck>()) {
			if (collision.gameObject.GetComponent<Puck>().carryer == null && GetComponent<BallData>().carryObject == null) {
				// Picking up needs BallData.canCarry, an expired carry cooldown and a round still
				// in play.
				if (GetComponent<BallData>().canCarry && canCarryTimer <= 0 && Globals.gameManager.roundOver == false) {
					Carry (collision.gameObject);
				}
				// Shoot marks the puck as disrespecting when it is fired after the round ends. A
				// free disrespecting puck kills the player it hits and starts their respawn.
				if (collision.gameObject.GetComponent<Puck>().disrespecting) {
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.splatSound, 2, 0.75f, Random.Range (0.95f, 1.05f), true);
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1, true);
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1, true);
					
					GetComponent<BallDeathRespawn> ().Kill (true);
					GetComponent<BallDeathRespawn> ().StartRespawn ();

					Globals.gameManager.cheeringManager.actionLevel += 1;
					Globals.gameManager.disrespectText.SetActive (true);

					// The achievement at index 8 is unlocked and stored only when Steam is
					// initialized and the puck's last carrier is human.
					if (SteamManager.Initialized) {
						if (!Globals.gameManager.puck.GetComponent<Puck> ().lastCarryer.GetComponent<BallData>().AI) {
							Globals.gameManager.achievementManager.UnlockAchievement (Globals.gameManager.achievementManager.m_Achievements [8]);
							Steamworks.SteamUserStats.StoreStats ();
						}
					}
				}
			}
			else if (GetComponent<BallData>().canCheck && canCheckTimer <= 0 && collision.gameObject.GetComponent<Puck>().carryer != null && collision.gameObject.GetComponent<Puck>().carryer.GetComponent<BallData>().team != GetComponent<BallData>().team) {
				// The opposing carrier drops the puck with a 0.25 s cooldown, so it cannot grab it
				// straight back.
				collision.gameObject.GetComponent<Puck>().carryer.GetComponent<BallHandling>().Drop (collision.gameObject, 0.25f);
			}
		}
	}

	/// <summary>
	/// Ends a charge: clears ballCharge, removes the slowdown and stops the sound. Shoot and Drop
	/// both call it.
	/// </summary>
	public void ResetCharge () {
		ballCharge = 0;
		if (chargeSlower != null) {
			GetComponent<BallData> ().RemoveAdditionalSpeed (chargeSlower);
			chargeSlower = null;
		}
		if (chargeSound) {
			chargeSound.Stop ();
			chargeSound.clip = null;
			// Clearing the reference makes the next charge create a fresh sound.
			chargeSound = null;
		}
	}

	/// <summary>
	/// Attaches the puck to this player with its spring joint and records this player as its
	/// carrier.
	/// </summary>
	public void Carry (GameObject puck) {
		if (puck == null)
			return;

		// No pickups after a shootout goal.
		if (Globals.gameManager.shootout && Globals.gameManager.shootoutManager.goalScored)
			return;

		// Catching a puck that an opponent shot toward the goal counts as an interception. The
		// shot flag is cleared either way.
		if (puck.GetComponent<Puck> ().beingShotAtGoal) {
			if (puck.GetComponent<Puck> ().lastCarryer.GetComponent<BallData> ().team != GetComponent<BallData> ().team) {
				GetComponent<BallData> ().playerData.interceptions++;
			}
			puck.GetComponent<Puck> ().beingShotAtGoal = false;
		}

		// passTimer becomes 0 when the carrier before last was a teammate, and -1 otherwise. This
		// reads lastLastCarryer before the shift below.
		if (puck.GetComponent<Puck> ().lastLastCarryer != null) {
			if (puck.GetComponent<Puck> ().lastLastCarryer.GetComponent<BallData> ().team == GetComponent<BallData> ().team) {
				puck.GetComponent<Puck> ().passTimer = 0;
			}
			else {
				puck.GetComponent<Puck> ().passTimer = -1;
			}
		}

		GetComponent<BallData> ().carryObject = puck;
		puck.GetComponent<Puck>().carryer = this.gameObject;
		// Shifts the carrier history back one step.
		puck.GetComponent<Puck>().lastLastCarryer = puck.GetComponent<Puck>().lastCarryer;
		
		// Snaps the puck to the player before the joint is enabled.
		puck.transform.position = transform.position;
		puck.GetComponent<SpringJoint2D>().enabled = true;
		puck.GetComponent<SpringJoint2D>().connectedBody = rigidbody2D;
		puck.rigidbody2D.fixedAngle = true;
		// Shoot and Drop restore the normal mass from Puck.mass.
		puck.rigidbody2D.mass = 0.01f;

		Globals.gameManager.cheeringManager.actionLevel += 0.05f;
	}
	
	/// <summary>
	/// Fires along transform.up with force BallData.strength × power. It returns with the puck
	/// still attached while paused or during the countdown.
	/// </summary>
	public void Shoot (GameObject puck, float cooldown, float power = 1) {
		if (puck == null)
			return;

		if (Globals.gameManager.pauseMenuManager.paused)
			return;

		if (Globals.gameManager.startCountdown > 0)
			return;

		puck.GetComponent<SpringJoint2D>().connectedBody = null;
		puck.GetComponent<SpringJoint2D>().enabled = false;
		puck.rigidbody2D.fixedAngle = false;
		puck.rigidbody2D.mass = puck.GetComponent<Puck>().mass;
		// Zeroing velocity first means the carried motion does not add to the shot.
		puck.rigidbody2D.velocity = Vector2.zero;
		puck.rigidbody2D.AddForce (transform.up * GetComponent<BallData>().strength * power);

		// Particles appear a third of a unit behind the puck, offset a third along Z, and are
		// destroyed after 5 s.
		GameObject shootParticles = Instantiate (Globals.gameManager.particleManager.shootParticlesPrefab, puck.transform.position - transform.up / 3 + Vector3.forward / 3, transform.rotation) as GameObject;
		Destroy (shootParticles, 5);
		ResetCharge ();
		Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.shootSound, 2, 0.75f, Random.Range (0.95f, 1.05f), true);

		GetComponent<BallData>().carryObject = null;
		puck.GetComponent<Puck>().carryer = null;
		// Update passes 0.15, so the shooter cannot re-catch or knock loose the puck for 0.15 s.
		canCarryTimer = cooldown;
		canCheckTimer = cooldown;

		Globals.gameManager.cheeringManager.actionLevel += 0.075f;

		// A shot from within 10 units of the opposing goal with a clear line past the Wall, Spike
		// and Forcefield layers is flagged as a shot at goal for 2 s. Carry uses that flag to
		// count interceptions.
		if (Vector3.Distance (transform.position, GetComponent<BallData>().team.otherGoalNode.transform.position) < 10) {
			int wallMask = (1 << LayerMask.NameToLayer ("Wall")) | (1 << LayerMask.NameToLayer ("Spike")) | (1 << LayerMask.NameToLayer("Forcefield"));
			RaycastHit2D hit = Physics2D.Linecast (transform.position + transform.forward, GetComponent<BallData>().team.otherGoalNode.transform.position, wallMask);
			
			if (!hit) {
				if (Random.value < 0.666f) {
					Globals.gameManager.soundManager.CreateSound (Globals.gameManager.soundManager.cheeringOoohSounds [Random.Range (0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.3f, 1, true);
				}
				puck.GetComponent<Puck> ().beingShotAtGoal = true;
				puck.GetComponent<Puck> ().beingShotAtGoalTimer = 2f;
			}
		}

		if (Globals.gameManager.roundOver) {
			puck.GetComponent<Puck>().disrespecting = true;
		}
		
		// Marks the shot in the current replay frame.
		GetComponent<ReplayStorage> ().replayStates [Globals.gameManager.replayManager.frameCaptureNumber].shoot = true;

		// The shootout and goalie-practice managers are told the puck was released only after the
		// countdown.
		if (Globals.gameManager.shootout && Globals.gameManager.startCountdown <= 0) {
			Globals.gameManager.shootoutManager.puckReleased = true;
		}

		if (Globals.gameManager.goaliePractice && Globals.gameManager.startCountdown <= 0) {
			Globals.gameManager.goaliePracticeManager.puckReleased = true;
		}
	}
	
	/// <summary>
	/// Unlike Shoot, Drop has no pause or countdown check and gives the puck the carrier's momentum
	/// instead of a fixed shot force.
	/// </summary>
	public void Drop (GameObject puck, float cooldown, bool addForce = true) {
		if (puck == null)
			return;

		puck.GetComponent<SpringJoint2D>().connectedBody = null;
		puck.GetComponent<SpringJoint2D>().enabled = false;
		puck.rigidbody2D.fixedAngle = false;
		puck.rigidbody2D.mass = puck.GetComponent<Puck>().mass;

		if (addForce) {
			// The force is velocity × 10, capped at 75. A velocity of (6, 8) gives (60, 80),
			// magnitude 100, which is scaled to (45, 60).
			Vector3 force = rigidbody2D.velocity * 10;
			
			if (force.magnitude > 75) {
				force = force.normalized * 75;
			}
			puck.rigidbody2D.AddForce (force);
		}
		
		GetComponent<BallData>().carryObject = null;
		puck.GetComponent<Puck>().carryer = null;
		
		canCarryTimer = cooldown;
		canCheckTimer = cooldown;
		Globals.gameManager.cheeringManager.actionLevel += 0.075f;
		ResetCharge ();

		if (Globals.gameManager.shootout && Globals.gameManager.startCountdown <= 0) {
			Globals.gameManager.shootoutManager.puckReleased = true;
		}
		
		if (Globals.gameManager.goaliePractice && Globals.gameManager.startCountdown <= 0) {
			Globals.gameManager.goaliePracticeManager.puckReleased = true;
		}
	}
}
