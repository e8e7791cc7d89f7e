/*
 * A temporary speed bonus on a ball, used up either by decaying toward zero or by counting down a
 * timer. parentBall is not set by the constructor and must be assigned before Update runs.
 */
using UnityEngine;

public class SpeedAddition {

	public BallData parentBall;
	public float speed;
	public bool useDecay;
	public bool useTimer;
	public float decayRate;
	public float timer;

	public SpeedAddition(float speed_,bool useDecay_, bool useTimer_, float decayRate_, float timer_){
		speed = speed_;
		useDecay = useDecay_;
		useTimer = useTimer_;
		decayRate = decayRate_;
		timer = timer_;
	}

	/// <summary>
	/// With decay, speed drops by decayRate per second. With the timer, it counts down in seconds.
	/// Whichever reaches exactly 0 asks parentBall to remove this bonus.
	/// </summary>
	public void Update(){
		if(useDecay){
			speed = Mathf.MoveTowards(speed, 0f, Time.deltaTime * decayRate);

			if(speed == 0f){
				parentBall.RemoveAdditionalSpeed(this);
			}
		}

		if(useTimer){
			timer = Mathf.MoveTowards(timer, 0f, Time.deltaTime);
			if(timer == 0f){
				parentBall.RemoveAdditionalSpeed(this);
			}
		}
	}

}
