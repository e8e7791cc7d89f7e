/*
 * One recorded frame for an object: position, z rotation, timestamp and alive state, plus event
 * fields that the constructor clears to null or false.
 */
using UnityEngine;

public class ReplayState {
	
	public Vector3 position;
	public float zRotation;
	public float timeStamp;

	public bool alive;
	
	public Bumper bumper;	
	public Boost boost;
	public bool spikes;
	public bool shoot;
	public bool shove;
	public BallData check;
	
	public ReplayState (Vector3 position_, float zRotation_, float timeStamp_, bool alive_)
	{
		position = position_;
		zRotation = zRotation_;
		timeStamp = timeStamp_;
		alive = alive_;
		
		bumper = null;
		boost = null;
		spikes = false;
		shoot = false;
		shove = false;
		check = null;
	}
}
