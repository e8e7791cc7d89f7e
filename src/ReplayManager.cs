/*
 * Records a rolling window of recent play and plays it back as a slowed instant replay. While
 * capturing, each LateUpdate writes a timestamp into a 150-slot ring buffer and has each player's
 * and the puck's ReplayStorage capture; replay reads replayStates at those same indices.
 * StartReplay stops capture, rewinds the clock by 2.25 seconds and slows time. Each replay frame
 * finds the two recorded frames around the replay time, interpolates between them and fires the
 * recorded one-shot effects. EndReplay restarts capture and then either ends the match or resets
 * the field.
 */
using UnityEngine;

public class ReplayManager : MonoBehaviour {

	public bool replaying;
	public bool capturing;
	
	public int frameCaptureNumber;
	public int maxCaptureFrames;
	public float currentCaptureTime;
	
	public int frameReplayNumber;
	public float replayStartTime;
	public float currentReplayTime;
	
	public float[] timeStamps;
	
	public GameObject instantReplayText;
	
	public GameObject faderObject;
	public float faderAlpha;
	public float targetFaderAlpha;
	
	private void Awake () {
		replaying = false;
		capturing = true;
		
		frameCaptureNumber = 0;
		// At the 60 fps target set below, 150 frames cover about 2.5 seconds, which is enough for
		// the 2.25-second rewind in StartReplay.
		maxCaptureFrames = 150;
		currentCaptureTime = 0;
		
		frameReplayNumber = 0;
		replayStartTime = 0;
		currentReplayTime = 0;
		
		timeStamps = new float[maxCaptureFrames];
		
		Application.targetFrameRate = 60;
	}
	
	private void LateUpdate () {
		instantReplayText.SetActive(replaying);
		faderObject.SetActive(replaying);
		
		if(replaying) {
			// Alpha moves 7 units per scaled second, so a full fade from 1 to 0, or back, takes
			// about 0.14 seconds of game time.
			faderAlpha = Mathf.MoveTowards(faderAlpha, targetFaderAlpha, Time.deltaTime * 7);
			faderObject.renderer.material.color = new Color(0, 0, 0, faderAlpha);
			
			// deltaTime is scaled by Time.timeScale, so at 0.3 the replay clock runs at under a
			// third of real speed.
			currentReplayTime += Time.deltaTime;
			
			//Find which frames the time in between
			float sliceStart = 0;
			float sliceEnd = 0;
			int sliceStartFrame = 0;
			int sliceEndFrame = 0;
			
			bool foundTimeSlice = false;
			
			// Scans every slot for two neighbouring timestamps that bracket the replay time,
			// wrapping slot 149 to slot 0. Where the newest frame sits next to the oldest, the
			// next timestamp is smaller, so that pair never matches. The loop has no break, so the
			// last matching pair wins.
			for(int i = 0; i < maxCaptureFrames; i++) {
				float thisTime = timeStamps[i];
				int nextIndex = i + 1;
				if(nextIndex >= maxCaptureFrames)
					nextIndex -= maxCaptureFrames;
				float nextTime = timeStamps[nextIndex];
				
				if(currentReplayTime >= thisTime && currentReplayTime < nextTime) {
					foundTimeSlice = true;
					sliceStart = thisTime;
					sliceEnd = nextTime;
					sliceStartFrame = i;
					sliceEndFrame = nextIndex;
				}
			}
			
			// No matching pair means the replay time lies past the newest frame or before the
			// oldest one, so the replay ends.
			if(!foundTimeSlice) {
				EndReplay();
			}
			else {
				for(int i = 0; i < Globals.gameManager.teams.Count; i++) {
					for(int r = 0; r < Globals.gameManager.teams[i].members.Count; r++) {
						ReplayState firstState = Globals.gameManager.teams[i].members[r].GetComponent<ReplayStorage>().replayStates[sliceStartFrame];
						ReplayState secondState = Globals.gameManager.teams[i].members[r].GetComponent<ReplayStorage>().replayStates[sliceEndFrame];
						// Position and rotation blend between the two frames using a factor
						// computed from where currentReplayTime falls between sliceStart and
						// sliceEnd. Events are taken only from the earlier frame.
						Globals.gameManager.teams[i].members[r].transform.position = Vector3.Lerp(firstState.position, secondState.position, Map.map(currentReplayTime, sliceStart, sliceEnd, 0, 1.1f));
						Globals.gameManager.teams[i].members[r].transform.rotation = Quaternion.Slerp(Quaternion.Euler(0, 0, firstState.zRotation), Quaternion.Euler(0, 0, secondState.zRotation), Map.map(currentReplayTime, sliceStart, sliceEnd, 0, 1.1f));
						// Every ball is forced to alive and not fallen. Its mesh, colors, name tag
						// and fire particles follow the earlier frame's recorded alive flag.
						Globals.gameManager.teams[i].members[r].GetComponent<BallData>().alive = true;
						Globals.gameManager.teams[i].members[r].GetComponent<BallData>().fallen = false;
						
						Globals.gameManager.teams[i].members[r].GetComponent<BallData>().ballMesh.SetActive(firstState.alive);
						if(firstState.alive) {
							Globals.gameManager.teams[i].members[r].GetComponent<BallSpecialColors>().ActivateSpecialColors();
						}
						else
							Globals.gameManager.teams[i].members[r].GetComponent<BallSpecialColors>().DeactivateSpecialColors();
						
						Globals.gameManager.teams[i].members[r].GetComponent<BallNameTag>().nameTag.gameObject.SetActive(firstState.alive);
						
						Globals.gameManager.teams[i].members[r].GetComponent<BallData>().ballMesh.transform.localPosition = new Vector3(0, 0, 0.35f);
						
						Globals.gameManager.teams[i].members[r].GetComponent<BallFire>().SetParticlesActive(firstState.alive);
						
						// Each one-shot event is cleared after its effect plays, so it is not
						// spawned again on later frames that fall in the same slice.
						if(firstState.bumper != null) {
							firstState.bumper.GetComponent<Bumper>().PlayBounceAnimation();
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.bumperSound, 1.5f, 0.75f, Random.Range(0.9f, 1.05f));
							firstState.bumper = null;
						}
						if(firstState.boost != null) {
							GameObject spawnedParticle = Instantiate(Globals.gameManager.particleManager.activateBoostParticlePrefab, firstState.boost.transform.position + new Vector3(0, 0, -0.1f), Quaternion.identity) as GameObject;
							Destroy(spawnedParticle, 5);
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.boostSound, 1.5f, 0.333f, Random.Range(0.95f, 1.0f));
							firstState.boost = null;
						}
						if(firstState.spikes) {
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.splatSound, 2, 0.75f, Random.Range(0.95f, 1.05f));
							
							// 45% of splats also get crowd noise: 15% of those play an 'aww' and
							// the rest play a random 'oooh'.
							if(Random.value < 0.45f) {
								float randomCheering = Random.value;
								
								if(randomCheering < 0.15f) {
									Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringAwwSound, 3, 0.333f, 1);
								}
								else {
									Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringOoohSounds[Random.Range(0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3, 0.333f, 1);
								}
							}
							
							firstState.spikes = false;
						}
						if(firstState.shoot) {
							GameObject spawnedParticle = Instantiate(Globals.gameManager.particleManager.shootParticlesPrefab, Globals.gameManager.puck.transform.position - Globals.gameManager.teams[i].members[r].transform.up / 3 + Vector3.forward / 3, Globals.gameManager.teams[i].members[r].transform.rotation) as GameObject;
							Destroy(spawnedParticle, 5);
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.shootSound, 2, 0.75f, Random.Range(0.95f, 1.05f));
							firstState.shoot = false;
						}
						if(firstState.shove) {
							GameObject spawnedParticle = Instantiate(Globals.gameManager.particleManager.thrustParticlePrefab, Globals.gameManager.teams[i].members[r].transform.position, Globals.gameManager.teams[i].members[r].transform.rotation) as GameObject;
							spawnedParticle.GetComponent<ThrustParticles>().player = Globals.gameManager.teams[i].members[r].gameObject;
							Destroy(spawnedParticle, 3);
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.thrustSound, 2, 0.75f, Random.Range(0.925f, 1));
							firstState.shove = false;
						}
						if(firstState.check != null) {
							// The prefab is chosen by the checked ball's team color and parented
							// to that ball, so the effect moves with it.
							GameObject spawnedParticle = Instantiate(Globals.gameManager.particleManager.checkParticlesPrefabs[(int)firstState.check.GetComponent<BallData>().team.teamColor], firstState.check.transform.position + transform.up * 0.5f, Globals.gameManager.teams[i].members[r].transform.rotation) as GameObject;
							spawnedParticle.transform.Rotate(-90, 0, 0, Space.Self);
							spawnedParticle.transform.parent = firstState.check.transform;
							Destroy(spawnedParticle, 5);
							Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.thrustHitSound, 2, 0.45f, Random.Range(0.9f, 1.05f));
							firstState.check = null;
						}
					}
				}
				// The puck gets the same interpolation, but only its bumper event.
				ReplayState firstStatePuck = Globals.gameManager.puck.GetComponent<ReplayStorage>().replayStates[sliceStartFrame];
				ReplayState secondStatePuck = Globals.gameManager.puck.GetComponent<ReplayStorage>().replayStates[sliceEndFrame];
				Globals.gameManager.puck.transform.position = Vector3.Lerp(firstStatePuck.position, secondStatePuck.position, Map.map(currentReplayTime, sliceStart, sliceEnd, 0, 1.1f));
				Globals.gameManager.puck.transform.rotation = Quaternion.Slerp(Quaternion.Euler(0, 0, firstStatePuck.zRotation), Quaternion.Euler(0, 0, secondStatePuck.zRotation), Map.map(currentReplayTime, sliceStart, sliceEnd, 0, 1.1f));
				
				if(firstStatePuck.bumper != null) {
					firstStatePuck.bumper.GetComponent<Bumper>().PlayBounceAnimation();
					Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.bumperSound, 1.5f, 0.5f, Random.Range(0.9f, 1.05f));
					firstStatePuck.bumper = null;
				}
			}
			
			// Any player's B button (B_P1 to B_P8) or Escape skips the replay: the screen fades,
			// and EndReplay runs 0.18 scaled seconds later.
			for(int i = 1; i <= 8; i++) {
				if (Input.GetButtonDown("B_P" + i)) {
					FadeOut();
					Invoke("EndReplay", 0.18f);
				}	
			}
			if (Input.GetKeyDown(KeyCode.Escape)) {
				FadeOut();
				Invoke("EndReplay", 0.18f);
			}
		}
		
		if(capturing) {
			//Always keeps timestamp up to date
			currentCaptureTime += Time.deltaTime;
			
			//Capture the players and puck positions and such at this gametime
			timeStamps[frameCaptureNumber] = currentCaptureTime;
			for(int i = 0; i < Globals.gameManager.teams.Count; i++) {
				for(int r = 0; r < Globals.gameManager.teams[i].members.Count; r++) {
					Globals.gameManager.teams[i].members[r].GetComponent<ReplayStorage>().CaptureReplay();
				}
			}
			Globals.gameManager.puck.GetComponent<ReplayStorage>().CaptureReplay();
			
			// Wraps to slot 0 after slot 149, overwriting the oldest frame.
			frameCaptureNumber++;
			if(frameCaptureNumber >= maxCaptureFrames)
				frameCaptureNumber = 0;
		}
	}
	
	public void FadeOut() {
		targetFaderAlpha = 1;
	}
	
	public void StartReplay() {
		replaying = true;
		capturing = false;
		
		// Starts 2.25 seconds of captured time before the newest frame; at timeScale 0.3, that
		// plays over about 7.5 real seconds.
		currentReplayTime = currentCaptureTime - 2.25f;
		
		Time.timeScale = 0.3f;
		
		foreach(TeamData team in Globals.gameManager.teams)
			team.goalText.SetActive(false);
		
		Globals.gameManager.disrespectText.SetActive(false);
		foreach(Transform child in Globals.gameManager.bloodSplatterManager.transform) {
			Destroy(child.gameObject);
		}
		
		faderAlpha = 1;
		targetFaderAlpha = 0;
		// Invoke counts scaled time, so the fade-out starts 2.08 seconds into the replay clock and
		// finishes near 2.22, just before the newest frame at 2.25 ends the replay.
		Invoke("FadeOut", 2.08f);
	}
	
	public void EndReplay() {
		// Cancels any pending EndReplay from a skip, so a replay that also runs out on its own
		// ends only once.
		CancelInvoke("EndReplay");
		capturing = true;
		replaying = false;
		
		//Reset timing
		frameCaptureNumber = 0;
		currentCaptureTime = 0;
		
		for(int i = 0; i < Globals.gameManager.teams.Count; i++) {
			for(int r = 0; r < Globals.gameManager.teams[i].members.Count; r++) {
				Globals.gameManager.teams[i].members[r].GetComponent<BallNameTag>().nameTag.gameObject.SetActive(true);
			}
		}
		
		Time.timeScale = 1;
		// After the replay, a finished match goes to EndMatch; otherwise play resumes through
		// ResetField.
		if(Globals.gameManager.matchOver)
			Globals.gameManager.EndMatch();
		else
			Globals.gameManager.ResetField();
	}
}
