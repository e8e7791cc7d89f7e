/*
 * Keeps a ring buffer of replay frames for its object, sized and indexed by the shared replay
 * manager. Start must run first so that every slot exists. Each CaptureReplay fills the current
 * slot and clears the event fields of the next one, wrapping at the end of the buffer.
 */
using UnityEngine;

public class ReplayStorage : MonoBehaviour 
{
	public ReplayState[] replayStates;
	
	void Start () 
	{
		replayStates = new ReplayState[Globals.gameManager.replayManager.maxCaptureFrames];
		for (int i = 0; i < Globals.gameManager.replayManager.maxCaptureFrames; i++)
		{
			replayStates[i] = new ReplayState (Vector3.zero, 0f, 0f, false);
		}
	}
	
	public void CaptureReplay ()
	{
		// Inactive objects skip capture, so the slot keeps its older data.
		if (!gameObject.activeInHierarchy) return;
		
		replayStates[Globals.gameManager.replayManager.frameCaptureNumber].position = transform.position;
		replayStates[Globals.gameManager.replayManager.frameCaptureNumber].zRotation = transform.eulerAngles.z;
		replayStates[Globals.gameManager.replayManager.frameCaptureNumber].timeStamp = Globals.gameManager.replayManager.currentCaptureTime;
		if (GetComponent<BallData>())
		{
			// Balls count as alive only if they are alive and have not fallen; every other object
			// counts as alive.
			replayStates[Globals.gameManager.replayManager.frameCaptureNumber].alive = GetComponent<BallData>().alive && !GetComponent<BallData>().fallen;
		}
		
		else
		{
			replayStates[Globals.gameManager.replayManager.frameCaptureNumber].alive = true;
		}
		
		int nextState = Globals.gameManager.replayManager.frameCaptureNumber + 1;
		
		// Wraps around: with 300 frames, capturing slot 299 clears slot 0.
		if (nextState >= Globals.gameManager.replayManager.maxCaptureFrames)
		{
			nextState -= Globals.gameManager.replayManager.maxCaptureFrames;
		}
		
		replayStates[nextState].bumper = null;
		replayStates[nextState].boost = null;
		replayStates[nextState].spikes = false;
		replayStates[nextState].shoot = false;
		replayStates[nextState].shove = false;
		replayStates[nextState].check = null;
		
	}
}
