using UnityEngine;

using System.Collections.Generic;

public class BallData : MonoBehaviour {
	
	public PlayerData playerData;
	public TeamData team;
	public int playerNumber;
	public Color ballColor;
	
	public GameObject ballMesh;
	public GameObject[] coloredObjects;
	public GameObject robotIndicator;
	public GameObject obstructionCollider;
	
	public float mass;
	public float baseSpeed;
	public List<SpeedAddition> additionalSpeed;
	public List<SpeedAddition> additionalSpeedsToRemove;
	public float totalSpeed;
	
	public float strength;
	
	public GameObject carryObject;
	
	public bool AI;
	public bool alive;
	public bool fallen;
	
	public bool canMove;
	public bool canCarry;
	public bool canCheck;
	public bool canBoost;
	public bool canShove;
	
	public bool visibleByCamera;
	
	public float boostTimer;
	
	/// <summary>
	/// Sets the back reference after adding so the addition can ask to remove itself later.
	/// </summary>
	public void AddAdditionalSpeed(SpeedAddition speed) {
		
		additionalSpeed.Add(speed);
		
		speed.parentBall = this;
		
	}
	
	/// <summary>
	/// Removal is deferred to the end of Update, since an addition may ask to be removed while the
	/// list is being iterated.
	/// </summary>
	public void RemoveAdditionalSpeed(SpeedAddition speed) {
		
		additionalSpeedsToRemove.Add(speed);
		
	}
	
	void Update() {
		
		// Boost timer is used to track cooldown
		
		if(boostTimer > 0f) {
			boostTimer -= Time.deltaTime;
			// Boost becomes available again only on the frame the cooldown crosses zero.
			if(boostTimer <= 0f) {
				canBoost = true;
			}
		}
		
		// Calculate total speed by adding base speed and any additional speed from things that might give you temporary speed boosts/penalties
		
		totalSpeed = baseSpeed;
		
		foreach(SpeedAddition speed in additionalSpeed) {
			
			// Each speed is one such thing, and it might change over time, so update it
			speed.Update();
			
			// Increase total speed based on this
			totalSpeed += speed.speed;
			
			// Sanity
			if(totalSpeed < 0f) {
				// Clamped after each addition, so a later positive addition can raise the total
				// again after an earlier one drove it below zero.
				totalSpeed = 0f;
			}
		}
		
		// The list of SpeedAdditions to remove is excluded in this loop (because it can't remove items in a list while iterating said list), so move those items into the remove list
		
		foreach(SpeedAddition speed in additionalSpeedsToRemove) {
			additionalSpeed.Remove(speed);
		}
		additionalSpeedsToRemove = new List<SpeedAddition>();
		
	}
	
}
