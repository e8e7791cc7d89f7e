/*
 * Handles a ball's death and its timed return. Kill hides the mesh and clears the ball's
 * abilities, then StartRespawn picks a spawn point and starts a timer. While that timer runs,
 * Update slides the hidden ball from where it died toward the spawn point. Respawn then restores
 * the abilities, physics and visuals. On an obstacle course, each respawn also uses up a life.
 */
using UnityEngine;
using System.Collections.Generic;

public class BallDeathRespawn : MonoBehaviour {

	public float respawnTimer;
	public float respawnLength = 5f;
	
	public Vector3 respawnPosition;
	public Vector3 deathPosition;
	
	public GameObject bloodSplatterPrefab;
	
	public void Kill(bool bloodSplatter = true) {

		deathPosition = transform.position;
		
		// The ball is only hidden, not destroyed. Its state stays in BallData so Respawn can
		// switch it back on.
		GetComponent<BallData>().ballMesh.SetActive(false);

		if(bloodSplatter) {
			GameObject splatter = Instantiate(bloodSplatterPrefab, transform.position, transform.rotation) as GameObject;
			splatter.GetComponent<BloodSplatter>().bloodColor = ColorManager.GetColor(GetComponent<BallData>().team.teamColor);
			splatter.GetComponent<BloodSplatter>().Initialize();
			splatter.transform.parent = Globals.gameManager.bloodSplatterManager.transform;
		}
		
		GetComponent<BallData>().alive = false;
		
		GetComponent<BallData>().canMove = false;
		GetComponent<BallData>().canCarry = false;
		GetComponent<BallData>().canCheck = false;
		GetComponent<BallData>().canBoost = false;
		GetComponent<BallData>().canShove = false;
		
		// The collider is disabled and the body made kinematic so that a dead ball neither
		// collides nor gets pushed while Update moves it by its transform.
		collider2D.enabled = false;
		rigidbody2D.isKinematic = true;
		
		if(GetComponent<BallData>().carryObject != null) {
			// A carried object is dropped first so it is not held by a dead ball.
			GetComponent<BallHandling>().Drop(GetComponent<BallData>().carryObject, 0f, false);
		}

		GetComponent<BallData>().playerData.deaths += 1;
		
	}
	
	public void StartRespawn() {

		if(Globals.gameManager.obstacleCourse) {
			respawnLength = 2.75f;
		}
		
		// The random offset of up to 0.4 on each axis keeps balls from stacking exactly on a
		// shared spawn point.
		respawnPosition = GetComponent<BallData>().team.GetRandomSpawnPoint().transform.position + new Vector3(Random.Range(-0.4f, 0.4f), Random.Range(-0.4f, 0.4f), 0f);
		respawnTimer = respawnLength;
		
		GetComponent<BallSpecialColors>().DeactivateSpecialColors();

		if(Globals.gameManager.obstacleCourse) {
			if(!Globals.gameManager.obstacleCourseManager.gameEnded) {
				Globals.gameManager.obstacleCourseManager.livesRemaining -= 1;
				if(Globals.gameManager.obstacleCourseManager.livesRemaining <= 0) {
					// When the last life is lost, the score is recorded and the end-game scene is
					// switched to 2 seconds later.
					ChallengeManager.challengeScore = 10 - Globals.gameManager.obstacleCourseManager.livesRemaining;
					Globals.gameManager.obstacleCourseManager.Invoke("SwitchToEndGameScene", 2f);
				}
			}
		}
		
	}

	public void Respawn(Vector3 position, bool addRandomOffset = true) {
		
		respawnTimer = 0f;
		
		GetComponent<BallData>().ballMesh.SetActive(true);
		// This resets the mesh height that BallFall pushes along z while the ball is falling.
		GetComponent<BallData>().ballMesh.transform.localPosition = new Vector3(0f, 0f, 0.35f);
		
		transform.position = position;
		
		GetComponent<Collider2D>().enabled = true;
		
		GetComponent<BallData>().alive = true;
		
		GetComponent<BallData>().canMove = true;
		GetComponent<BallData>().canCarry = true;
		GetComponent<BallData>().canCheck = true;
		GetComponent<BallData>().canBoost = true;
		GetComponent<BallData>().canShove = true;
		GetComponent<BallData>().fallen = false;
		GetComponent<BallData>().visibleByCamera = true;
		
		GetComponent<BallHandling>().canCarryTimer = 0f;
		
		// Fresh lists drop any speed boosts or penalties the ball had before it died.
		GetComponent<BallData>().additionalSpeed = new List<SpeedAddition>();
		GetComponent<BallData>().additionalSpeedsToRemove = new List<SpeedAddition>();
		
		collider2D.enabled = true;
		rigidbody2D.isKinematic = false;
		
		// Clearing velocity stops momentum from the death carrying over into the new life.
		rigidbody2D.velocity = Vector3.zero;
		
		GetComponent<BallSpecialColors>().ActivateSpecialColors();
		
		GameObject particles = Instantiate(Globals.gameManager.particleManager.respawnParticlesPrefabs[(int)GetComponent<BallData>().team.teamColor], transform.position + (Vector3.back / 2f), Quaternion.identity) as GameObject;
		Destroy(particles, 2f);
		
	}
	
	void Update() {

		// During a replay the timer is frozen and position is left alone.
		if(Globals.gameManager.replayManager.replaying) {
			return;
		}
		
		if(respawnTimer > 0f) {
			
			respawnTimer -= Time.deltaTime;
			
			if(respawnTimer <= 0f) {
				Respawn(respawnPosition);
			}
		
			// The fraction runs from 0 to 1 as the timer counts down. With a length of 5 and 2.5
			// seconds left it is 0.5, so the ball sits halfway. Once Respawn sets the timer to 0
			// the fraction is 1, so the ball stays at respawnPosition.
			transform.position = Vector3.Lerp(deathPosition, respawnPosition, (respawnLength - respawnTimer) / respawnLength);
			
		}
		
	}
	
}
