/*
 * Drives one AI-controlled ball player in a team game with a puck and two goals. Update counts a
 * timer, and about every quarter second it runs Evaluate and then Decide; Act runs every frame.
 * Evaluate picks an AIState from who holds the puck, where it is, and the skill levels. Decide
 * turns that state into a target point, a facing angle and a path. Act steers along that path,
 * shoves nearby opponents, and writes the result into BallInput. Start must run first, because it
 * caches the puck, goals, teammates, opponents, goal angles and layer masks that every other
 * method reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BallAI_v2 : MonoBehaviour {

	// El-da skill levelzs
	public int skill_shooting = 2;
	public int skill_aggression = 2;
	public int skill_agility = 2;
	public int skill_goaltending = 2;

	public enum AIState {
		Goalie,
		LooseGoalie,
		GoalieClearing,
		ChasingPlayer,
		ChasingPuck,
		OffenseApproaching,
		OffenseRedZone,
		OffenseSupport,
		OffenseAssault,
		SlamDunking,
		Disrespecting,
		JamUp
	};
	/// <summary>
	/// Written by Evaluate on each AI tick and read by Decide, Act and JammedUp.
	/// </summary>
	public AIState currentState;

	public Perlin perlin;

	public List<PathfindingNode> pathfindingList;

	// LAYERS!
	public int playerMask;
	public int wallLayerMask;
	public int wallsPlayersLayerMask;
	public int pathBlockingMask;
	public int pathShortcutMask;

	public float targetZRotation;
	public float currentZRotation;

	/// <summary>
	/// aiTicker counts up every frame until it passes aiTickerLength. Start gives it a random
	/// offset so that several AI players do not all think on the same frame.
	/// </summary>
	public float aiTicker;
	public float aiTickerLength;

	public Puck puck;

	public TeamData team;
	public GameObject teamGoal;
	public GameObject opponentGoal;
	/// <summary>
	/// Both distances are set in Start: redZoneDistance to 10 and goalAreaDistance to 14.
	/// </summary>
	public float redZoneDistance;
	public float goalAreaDistance;
	
	/// <summary>
	/// True when the team has only this member. It turns off clearing to a goalie and makes the
	/// player guard the goal itself.
	/// </summary>
	public bool iAmAOneManArmy;
	public float teamGoalAngle;
	public float opponentGoalAngle;
	/// <summary>
	/// Cached by FindOffensiveGoalie. It is refreshed only when Evaluate actually reaches that
	/// call, so it can hold an earlier result, and Act shoves this player when it is in reach.
	/// </summary>
	public GameObject offensiveGoalie;

	/// <summary>
	/// Point that Decide aims for and that Act steers toward, either directly or through
	/// pathfindingList.
	/// </summary>
	public Vector3 pathfindingTarget;

	/// <summary>
	/// Counts down in Act. When it reaches zero a shove check runs and it is reloaded with
	/// shoveDelay, which depends on skill_aggression.
	/// </summary>
	public float shoveTimer;
	public float shoveDelay;

	/// <summary>
	/// Accumulated by Act only while the round is over. Decide charges during its first
	/// disrespectLength seconds.
	/// </summary>
	public float disrespectTimer;
	public float disrespectLength;
	public GameObject disrespectTarget;

	/// <summary>
	/// Grows every frame in Update and is read and reset by JammedUp.
	/// </summary>
	public float jamUpTimer;

	public BallData[] teammates;
	public BallData[] opponents;

	public Goal[] teamGoalSquares;
	public Goal[] opponentGoalSquares;

	/// <summary>
	/// Uses Manhattan distance and skips itself by comparing BallData components. Only a strictly
	/// closer teammate makes it false, so tied teammates all return true.
	/// </summary>
	public bool ClosestToTeamGoal() {
		float distance = ManhattanDistance(transform.position, teamGoal.transform.position);
		for (int i = 0; i < teammates.Length; i++) {
			if (teammates[i] != GetComponent<BallData>()) {
				if (ManhattanDistance(teammates[i].transform.position, teamGoal.transform.position) < distance) {
					return false;
				}
			}
		}
		return true;
	}

	// If object is closer to goal area, gives distance from goalArea
	public float GoalieZoneDistance(Vector3 goalPosition, float goalAngle, Vector3 objectPosition) {
		if (goalAngle == 0) {
			// Goals at exactly 0 or 180 degrees would give an infinite slope below, so the side is
			// decided by x alone: in front means larger x at 0 degrees and smaller x at 180
			// degrees.
			if (objectPosition.x - goalPosition.x > 0) return Vector2.Distance(goalPosition, objectPosition);
			else return -1;
		}else if (goalAngle == 180) {
			if (objectPosition.x - goalPosition.x < 0) return Vector2.Distance(goalPosition, objectPosition);
			else return -1;
		}
		
		// The line passes through the goal at angle goalAngle-90. For example, at 90 degrees m is
		// tan(0)=0 and b is the goal's y, so any object above the goal returns its distance. At
		// 270 degrees, objects below the goal return their distance. A result of -1 means the
		// object is behind the goal line or exactly on it, which is why callers also test distance
		// > 0.
		float m = Mathf.Tan((goalAngle - 90) * Mathf.Deg2Rad);
		float b = FindB(goalPosition, m);
		float lineY = SlopeIntercept(m, objectPosition.x, b);
		if (objectPosition.y > lineY) {
			if (goalAngle < 180) return Vector2.Distance(goalPosition, objectPosition);
			else return -1;
		}else if (objectPosition.y < lineY) {
			if (goalAngle > 180) return Vector2.Distance(goalPosition, objectPosition);
			else return -1;
		}
		return -1;
	}

	public bool OpponentGoalAreaClear() {
		for (int i = 0; i < opponents.Length; i++) {
			// An opponent blocks the area if it is closer to the opponent goal than this player's
			// distance plus 1. For example, if this player is 5 units away, an opponent at 5.8
			// units makes the area not clear.
			if (Vector2.Distance(opponents[i].transform.position, opponentGoal.transform.position) < Vector2.Distance(transform.position, opponentGoal.transform.position) + 1) {
				return false;
			}
		}
		return true;
	}

	public bool PuckInTeamGoalArea() {
		
		// The local variable hides the field of the same name, so the comparison below is between
		// this result and the goalAreaDistance field.
		float goalAreaDistance = GoalieZoneDistance(teamGoal.transform.position, teamGoalAngle, puck.transform.position);

		if (goalAreaDistance < this.goalAreaDistance && goalAreaDistance > 0) return true;
		return false;
	}

	/// <summary>
	/// Compares against every opponent and every other teammate with Euclidean distance. Ties count
	/// as closest.
	/// </summary>
	public bool ClosestToPuck() {
		float distance = Vector2.Distance(transform.position, puck.transform.position);
		for (int i = 0; i < opponents.Length; i++) {
			if (Vector2.Distance(opponents[i].transform.position, puck.transform.position) < distance) {
				return false;
			}
		}
		for (int i = 0; i < teammates.Length; i++) {
			if (teammates[i] != GetComponent<BallData>()) {
				if (Vector2.Distance(teammates[i].transform.position, puck.transform.position) < distance) return false;
			}

		}
		
		return true;
	}

	public bool ClosestTeammateToPuck() {
		float dist = Vector2.Distance(transform.position, puck.transform.position);
		for (int i = 0; i < teammates.Length; i++) {
			if (teammates[i] != GetComponent<BallData>()) {
				if (Vector2.Distance(teammates[i].transform.position, puck.transform.position) < dist) return false;
			}
		}
		return true;
	}

	/// <summary>
	/// True only if no other teammate is strictly farther from the puck. On a team, Evaluate uses
	/// this to keep the trailing player back as goalie while the puck is loose.
	/// </summary>
	public bool FarthestTeammateFromPuck() {
		float dist = Vector2.Distance(transform.position, puck.transform.position);
		for (int i = 0; i < teammates.Length; i++) {
			if (teammates[i] != GetComponent<BallData>()) {
				if (Vector2.Distance(teammates[i].transform.position, puck.transform.position) > dist) return false;
			}
		}
		return true;
	}

	public bool JammedUp() {
		// Only the two chasing states can become jammed. Every other state clears jamUpTimer, so
		// only time spent chasing counts.
		if (currentState != AIState.ChasingPuck && currentState != AIState.ChasingPlayer) {
			jamUpTimer = 0;
			return false;
		}
		if (puck.carryer != gameObject) {
			float dist = Vector2.Distance(transform.position, puck.transform.position);
			if (dist < 3) {
				// jamUpTimer grows every frame in Update and is reset whenever the player is not
				// chasing, is 3 or more units from the puck or is carrying it. So JamUp only triggers
				// after 2.5 seconds spent chasing within 3 units of a puck the player doesn't hold.
				if (jamUpTimer > 2.5f) return true;
			}else {
				jamUpTimer = 0;
			}
		}else {
			jamUpTimer = 0;
		}
		
		return false;
	}

	/// <summary>
	/// Despite its name, highestDistance tracks the smallest Manhattan distance, so this picks the
	/// opponent nearest to the opponent goal and also stores it in offensiveGoalie.
	/// </summary>
	public GameObject FindOffensiveGoalie() {
		if (opponents.Length == 0) {
			offensiveGoalie = null;
			return offensiveGoalie;
		}
		float highestDistance = Mathf.Infinity;
		for (int i = 0; i < opponents.Length; i++) {
			float dist = ManhattanDistance(opponents[i].transform.position, opponentGoal.transform.position);
			if (dist < highestDistance) {
				highestDistance = dist;
				offensiveGoalie = opponents[i].gameObject;
			}
		}
		return offensiveGoalie;
	}

	/// <summary>
	/// Returns null when there are no opponents.
	/// </summary>
	public GameObject FindClosestOpponent() {
		float lowestDist = Mathf.Infinity;
		GameObject target = null;
		for (int i = 0; i < opponents.Length; i++) {
			float dist = ManhattanDistance(opponents[i].transform.position, transform.position);
			if (dist < lowestDist) {
				lowestDist = dist;
				target = opponents[i].gameObject;
			}
		}
		return target;
	}

	/// <summary>
	/// Returns Mathf.Infinity with no opponents, so distance checks against it such as the one in
	/// GoalieClearing never pass.
	/// </summary>
	public float DistanceToClosestOpponent() {
		float lowestDist = Mathf.Infinity;
		for (int i = 0; i < opponents.Length; i++) {
			float dist = Vector2.Distance(opponents[i].transform.position, transform.position);
			if (dist < lowestDist) {
				lowestDist = dist;
			}
		}
		return lowestDist;
	}

	// takes a point and a slope, returns b
	public float FindB(Vector2 point, float m) {
		return point.y - m * point.x;
	}
	// takes m, x, and b, returns y
	public float SlopeIntercept(float m, float x, float b) {
		return m * x + b;
	}


	/// <summary>
	/// Sums the differences on all three axes, including z, unlike the Vector2.Distance checks
	/// elsewhere, which ignore z.
	/// </summary>
	public float ManhattanDistance(Vector3 pos1, Vector3 pos2) {
		return Mathf.Abs(pos1.x - pos2.x) + Mathf.Abs(pos1.y - pos2.y) + Mathf.Abs(pos1.z - pos2.z);
	}

	/// <summary>
	/// The order of checks sets priority: being jammed wins over everything, then the code branches
	/// on whether an enemy, this player, a teammate or nobody carries the puck.
	/// </summary>
	public void Evaluate() {
		if (JammedUp()) {
			currentState = AIState.JamUp;
		}else {
			if (puck.carryer != null) {
				// Teams are compared by reference to the cached TeamData.
				if (puck.carryer.GetComponent<BallData>().team != team) {
					// The enemy has the puck
					if (ClosestToTeamGoal() || iAmAOneManArmy) {
						// STRATEGY: in goalie mode, if the player is closer to my goal, stay in place
						if (skill_goaltending > 0) {
							// With skill_goaltending 1 this always ends in LooseGoalie. Only skill
							// 2 and above switch to the tighter Goalie state, and only when the
							// carrier is within redZoneDistance in front of the goal.
							float distance = GoalieZoneDistance(teamGoal.transform.position, teamGoalAngle, puck.carryer.transform.position);
							if (distance < redZoneDistance && distance > 0) {
								if (skill_goaltending > 1) {
									currentState = AIState.Goalie;
								}else {
									currentState = AIState.LooseGoalie;
								}
							}else {
								currentState = AIState.LooseGoalie;
							}
						}else {
							currentState = AIState.ChasingPlayer;
						}
					}else {
						// This is the strategy for non goalie mode
						currentState = AIState.ChasingPlayer;
					}
	
				}else if (puck.carryer == gameObject) {
					//// I have the puck
					if (Globals.gameManager.roundOver) {
						// When the round is over, a carrier stops playing and goes after the
						// nearest opponent instead.
						currentState = AIState.Disrespecting;
					}else {
						// Am I close to my goalie?
						if (ClosestToTeamGoal() && !iAmAOneManArmy && ManhattanDistance(transform.position, teamGoal.transform.position) < ManhattanDistance(transform.position, opponentGoal.transform.position) && skill_goaltending > 1) {
							// Send puck back
							currentState = AIState.GoalieClearing;
						}else {
							// Is the puck in the zone near the opponent's goal
							float distance = GoalieZoneDistance(opponentGoal.transform.position, opponentGoalAngle, transform.position);
							if (distance < redZoneDistance && distance > 0) {
								if (OpponentGoalAreaClear()) {
									currentState = AIState.SlamDunking;
								}else {
									currentState = AIState.OffenseRedZone;
								}
							}else {
								currentState = AIState.OffenseApproaching;
							}
						}
					}
				}else if (ClosestToTeamGoal()) {
					// The player is a teammate
					float distance = GoalieZoneDistance(teamGoal.transform.position, teamGoalAngle, puck.carryer.transform.position);
					if (distance < redZoneDistance && distance > 0) {
						currentState = AIState.Goalie;
					}else {
						currentState = AIState.LooseGoalie;
					}
				}else {
					// A teammate has the puck
					if (Vector2.Distance(puck.carryer.transform.position, opponentGoal.transform.position) < goalAreaDistance && FindOffensiveGoalie() != null && skill_aggression >= 2) {
						currentState = AIState.OffenseAssault;
					}else {
						// Support the play
						currentState = AIState.OffenseSupport;
					}
					
				}
	
			}else {
				if (iAmAOneManArmy) {
					// Playing alone, the player chases only when it is nearest the puck, or when
					// it has no goaltending skill at all.
					if (ClosestToPuck() || skill_goaltending == 0) {
						currentState = AIState.ChasingPuck;
					}else {
						// AI Goalie, unless we have no skills
						float distance = GoalieZoneDistance(teamGoal.transform.position, teamGoalAngle, puck.transform.position);
						if (distance < redZoneDistance && distance > 0 && skill_goaltending > 1) {
							currentState = AIState.Goalie;
						}else {
							currentState = AIState.LooseGoalie;
						}
					}
				}else {
					// On a team with a loose puck, the teammate farthest from the puck stays back
					// and the others chase.
					if (FarthestTeammateFromPuck() && skill_goaltending > 0) {
						float distance = GoalieZoneDistance(teamGoal.transform.position, teamGoalAngle, puck.transform.position);
						
						if (distance < redZoneDistance && distance > 0 && skill_goaltending > 1) {
							currentState = AIState.Goalie;
						}else {
							currentState = AIState.LooseGoalie;
						}
					}else {
						currentState = AIState.ChasingPuck;
					}
				}
	
			}
		}
	}

	// This builds the AI actions
	public void Decide() {
		// Charging and the target are reset on every tick, so only GoalieClearing and
		// Disrespecting ever leave AICharging on.
		GetComponent<BallHandling>().AICharging = false;
		pathfindingTarget = transform.position;

		if (currentState == AIState.Goalie) {

			
			// calculate target position.  Interpolate between puck and goal
			if (puck.carryer == null) {
				// The goalie stands 75% of the way from a loose puck toward its goal, or 40% of
				// the way from a carrier. For example, a carrier 10 units out puts the target 4
				// units from the carrier and 6 from the goal.
				pathfindingTarget = Vector2.Lerp(puck.transform.position, teamGoal.transform.position, 0.75f);
			}else {
				
				pathfindingTarget = Vector2.Lerp(puck.carryer.transform.position, teamGoal.transform.position, 0.4f);

				if (Vector2.Distance(pathfindingTarget, teamGoal.transform.position) < 0.5f) {
					print("Too close to goal!");
					// Keeps the target at least 0.5 units out from the goal, along the line toward
					// the carrier.
					pathfindingTarget = teamGoal.transform.position + (puck.carryer.transform.position - teamGoal.transform.position).normalized * .5f;
				}
			}
			
			
			// Perlin jitter along the goal's right axis makes the goalie drift sideways instead of
			// standing still.
			pathfindingTarget += teamGoal.transform.right * perlin.Noise(Time.time) * .666f;

			// calculate target rotation
			Vector2 goalDir = (transform.position - teamGoal.transform.position).normalized;
			
			// Atan2 gives the direction's angle from +x, and subtracting 90 turns it into a z
			// rotation that points transform.up along that direction. Here the goalie faces away
			// from its goal, with up to about 60 degrees of noise.
			targetZRotation = (Mathf.Atan2(goalDir.y, goalDir.x) * Mathf.Rad2Deg) - 90 + (perlin.Noise(Time.time * 10) * 60);
			
		}else if (currentState == AIState.LooseGoalie) {
			
			pathfindingTarget = Vector2.Lerp(puck.transform.position, teamGoal.transform.position, 0.75f);
			pathfindingTarget += new Vector3(perlin.Noise(Time.time), perlin.Noise(Time.time + 51.34f)) * 1;
			
			
			// Within 2.5 units of a carrier, the loose goalie turns to face the carrier; otherwise
			// it faces away from its goal.
			if (puck.carryer != null && Vector2.Distance(transform.position, puck.carryer.transform.position) < 2.5f) {
				
				Vector2 goalDir = (puck.carryer.transform.position - transform.position).normalized;
				targetZRotation = (Mathf.Atan2(goalDir.y, goalDir.x) * Mathf.Rad2Deg) - 90;
				
			}else {
				
				Vector2 goalDir = (transform.position - teamGoal.transform.position).normalized;
				
				targetZRotation = (Mathf.Atan2(goalDir.y, goalDir.x) * Mathf.Rad2Deg) - 90;
			}
		}else if (currentState == AIState.GoalieClearing) {
			
			pathfindingTarget = opponentGoal.transform.position;
			
			// Charges until ballCharge reaches 0.9, but never while an opponent is within 2.75
			// units.
			if (GetComponent<BallHandling>().ballCharge < 0.9f) {
				GetComponent<BallHandling>().AICharging = true;
			}
			if (DistanceToClosestOpponent() < 2.75) {
				GetComponent<BallHandling>().AICharging = false;
			}
			
			
			Vector2 currentDir = teamGoal.transform.right;
			Vector2 awayDir = (transform.position - teamGoal.transform.position).normalized;
			// The facing is weighted 80% toward the goal's right axis and 20% toward the direction
			// away from the goal.
			Vector2 final = Vector2.Lerp(awayDir, currentDir, 0.8f);
			
			targetZRotation = (Mathf.Atan2(final.y, final.x) * Mathf.Rad2Deg) - 90;
			
		}else if (currentState == AIState.ChasingPlayer) {
			
			pathfindingTarget = puck.carryer.transform.position;
			
			if (skill_agility > 0 && skill_aggression > 0) {
				bool seen = false;
				// Samples where the carrier will be at 0, 0.25, … 2.25 seconds at its current
				// velocity, and picks the first point this player could reach at 9 units per
				// second. The i=0 sample can never pass, because its threshold is 0.
				for (int i = 0; i < 10; i++) {
					Vector2 position = (Vector2)puck.carryer.transform.position + puck.carryer.rigidbody2D.velocity * i * .25f;
					if (Vector2.Distance(transform.position, position) < 9 * i * .25f) {
						seen = true;
						pathfindingTarget = position;
						break;
					}
				}
				if (seen) {
					// If a wall, spike or forcefield lies between the carrier and the predicted
					// point, the target stops at the hit point. At agility 1 it is pulled halfway
					// back toward the carrier.
					var hit = Physics2D.Linecast(puck.carryer.transform.position, pathfindingTarget, wallLayerMask);
					if (hit) {
						pathfindingTarget = hit.point;
						if (skill_agility == 1) {
							pathfindingTarget = Vector3.Lerp(hit.point, puck.carryer.transform.position, 0.5f);
						}
					}
				}
			}
			
			Vector2 goalDir = (puck.carryer.transform.position - transform.position).normalized;
			
			targetZRotation = (Mathf.Atan2(goalDir.y, goalDir.x) * Mathf.Rad2Deg) - 90;
			
			
		}else if (currentState == AIState.ChasingPuck) {
			
			
			pathfindingTarget = puck.transform.position;
			
			
			float speed = puck.rigidbody2D.velocity.magnitude;
			// Prediction is used only when the puck moves at 2 or more units per second and
			// agility is above 0. It uses a reach speed of 7 units per second, checked the same
			// way as in ChasingPlayer.
			if (speed > 1.0f) {
				if (puck.rigidbody2D.velocity.magnitude < 2 || skill_agility == 0) {
					pathfindingTarget = puck.transform.position;
				}else {
					pathfindingTarget = puck.transform.position;
					bool seen = false;
					for (int i = 0; i < 10; i++) {
						Vector2 position = (Vector2)puck.transform.position + puck.rigidbody2D.velocity * i * .25f;
						if (Vector2.Distance(transform.position, position) < 7 * i * .25f) {
							seen = true;
							pathfindingTarget = position;
							break;
						}
					}
					if (seen) {
						var pHit = Physics2D.Linecast(puck.transform.position, pathfindingTarget, wallLayerMask);
						if (pHit) {
							pathfindingTarget = pHit.point;
							if (skill_agility == 1) {
								pathfindingTarget = Vector3.Lerp(pHit.point, puck.transform.position, 0.5f);
							}
						}
					}
				}
			}
			
			
			// While chasing the puck, the player faces its own direction of travel.
			Vector2 goalDir = (transform.rigidbody2D.velocity.normalized);
			
			targetZRotation = (Mathf.Atan2(goalDir.y, goalDir.x) * Mathf.Rad2Deg) - 90;
		}else if (currentState == AIState.OffenseApproaching) {
			pathfindingTarget = opponentGoal.transform.position;
			
			Vector2 dir = (transform.rigidbody2D.velocity.normalized);
			targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
		}else if (currentState == AIState.OffenseRedZone) {
			
			pathfindingTarget = opponentGoal.transform.position;
			
			bool hasClearShot = true;
			// Any wall or player hit on the line to the goal, other than this player, counts as
			// blocking the shot.
			var hits = Physics2D.LinecastAll(transform.position, opponentGoal.transform.position, wallsPlayersLayerMask);
			for (int i = 0; i < hits.Length; i++) {
				if (hits[i].transform.gameObject != gameObject) {
					hasClearShot = false;
				}
			}
			if (hasClearShot) {
				// A dot product above 0.9125 means the player's up axis is within about 24 degrees
				// of the goal direction.
				if (Vector2.Dot(transform.up, (opponentGoal.transform.position - transform.position).normalized) > 0.9125f) {
					GetComponent<BallHandling>().Shoot(GetComponent<BallData>().carryObject, 0.25f, 1);
				}
			}else {
				// When the shot is blocked, the target sweeps sideways along the goal by up to 6
				// times the noise value, looking for an opening.
				pathfindingTarget += opponentGoal.transform.right * perlin.Noise(Time.time * 3) * 6;
			}
			
			Vector2 dir = (opponentGoal.transform.position - transform.position).normalized;
			// Aim noise is scaled by Map.map of skill_shooting over 0–2 onto 70–0, so the jitter
			// on the facing angle depends on shooting skill.
			targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90 + (perlin.Noise(Time.time * 8) * Map.map(skill_shooting, 0, 2, 70, 0));
		}else if (currentState == AIState.OffenseSupport) {
			// Supporters hold a point two-thirds of the way from the puck to the opponent goal.
			pathfindingTarget = Vector2.Lerp(puck.transform.position, opponentGoal.transform.position, 0.666f);
			
			Vector2 dir = (rigidbody2D.velocity.normalized);
			targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
		}else if (currentState == AIState.OffenseAssault) {
			if (offensiveGoalie != null) {
				// Heads straight for the cached offensive goalie, where Act's shove check targets
				// that player.
				pathfindingTarget = offensiveGoalie.transform.position;
				
				Vector2 dir = rigidbody2D.velocity.normalized;
				targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
				
			}else {
				pathfindingTarget = Vector2.Lerp(puck.transform.position, opponentGoal.transform.position, 0.5f);
				
				Vector2 dir = (offensiveGoalie.transform.position - transform.position).normalized;
				targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
			}
		}else if (currentState == AIState.SlamDunking) {
			
			pathfindingTarget = opponentGoal.transform.position;
			
			Vector2 dir = (opponentGoal.transform.position - transform.position).normalized;
			targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
		}else if (currentState == AIState.Disrespecting) {
			
			if (opponents.Length == 0) {
				pathfindingTarget = transform.position;
			}else {
				// Chases the nearest opponent by Manhattan distance. Charging is on only while
				// disrespectTimer is below disrespectLength (0.75 s).
				disrespectTarget = FindClosestOpponent();
				
				pathfindingTarget = disrespectTarget.transform.position;
				
				if (disrespectTimer < disrespectLength) {
					GetComponent<BallHandling>().AICharging = true;
				}else {
					GetComponent<BallHandling>().AICharging = false;
				}
				
				Vector2 dir = (disrespectTarget.transform.position - transform.position).normalized;
				targetZRotation = (Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg) - 90;
			}
		}else if (currentState == AIState.JamUp) {
			// Backs off 3 units opposite to the current facing, to break out of a jam.
			pathfindingTarget = transform.position - transform.up * 3;
		}

		// A new path is built on every AI tick, so pathfindingList always matches the latest
		// target.
		pathfindingList = Globals.gameManager.pathfindingManager.CalculatePath(transform.position, pathfindingTarget, true);
		
		
		

	}

	// Moves the player towards the targetPos.
	public void Act() {
		// When the player cannot move, only the input is zeroed, so rotation and shoving are
		// skipped too.
		if (GetComponent<BallData>().canMove) {

			bool hasClearShot = false;
			// hasClearShot is true when something on the shortcut mask, such as a wall, spike,
			// forcefield or ShortcutBlocker, lies on the straight line to the target. Only then
			// are the path nodes used; otherwise the player steers directly.
			var hits = Physics2D.LinecastAll(transform.position, pathfindingTarget, pathShortcutMask);
			for (int i = 0; i < hits.Length; i++) {
				if (hits[i].transform != transform) {
					hasClearShot = true;
				}
			}
			if (!hasClearShot) {
				Vector2 moveDir = new Vector2(pathfindingTarget.x - transform.position.x, pathfindingTarget.y - transform.position.y);
				// Speed ramps down near the target through Map.map from distance 0.15–0.5 onto
				// 0–1, clamped to 0..1, so the player slows as it arrives.
				GetComponent<BallInput>().axis1Input = moveDir.normalized * Mathf.Clamp(Map.map(Vector2.Distance(transform.position, pathfindingTarget) ,0.15f, 0.5f, 0, 1), 0, 1);
			}else if (pathfindingList != null) {
				if (pathfindingList.Count > 0) {
					PathfindingNode closestNode = pathfindingList[0];

					// Walks the path from its start and keeps the last node in an unbroken run of
					// nodes reachable in a straight line, stopping at the first blocked one. If
					// the first node is blocked, it is still used.
					for (int i = 0; i < pathfindingList.Count; i++) {
						bool hasClearShot2 = false;
						var hits2 = Physics2D.LinecastAll(transform.position, pathfindingList[i].transform.position, pathShortcutMask);
						for (int j = 0; j < hits2.Length; j++) {
							if (hits2[j].transform != transform) {
								hasClearShot2 = true;
							}
						}
						if (!hasClearShot2) {
							closestNode = pathfindingList[i];
						}else {
							break;
						}
					}


					Vector2 moveDir = new Vector2(closestNode.transform.position.x - transform.position.x, closestNode.transform.position.y - transform.position.y);
					GetComponent<BallInput>().axis1Input = moveDir.normalized;
					
				}
			}else {
				Vector2 moveDir = new Vector2(pathfindingTarget.x - transform.position.x, pathfindingTarget.y - transform.position.y);
				GetComponent<BallInput>().axis1Input = moveDir.normalized;
			}

			// LerpAngle eases toward the target angle by a factor of deltaTime*5, taking the short
			// way around 360 degrees.
			currentZRotation = Mathf.LerpAngle(currentZRotation, targetZRotation, Time.deltaTime * 5);
			transform.rotation = Quaternion.Euler(0, 0, currentZRotation);
			if (shoveTimer <= 0) {
				// The timer reloads whether or not anything is hit, so the check runs at most once
				// per shoveDelay.
				shoveTimer = shoveDelay;
				// Casts a 0.5-radius circle up to 1.5 units forward on the player layer. An enemy
				// that carries something, or is the cached offensive goalie, is shoved; several
				// hits in one cast can shove more than once.
				var casts = Physics2D.CircleCastAll(transform.position, .5f, transform.up, 1.5f, playerMask);
				foreach(var cast in casts) {
					if (cast.collider.gameObject != gameObject) {
						if (cast.collider.gameObject.GetComponent<BallData>() && cast.collider.gameObject.GetComponent<BallData>().team != GetComponent<BallData>().team) {

							if (cast.collider.gameObject.GetComponent<BallData>().carryObject != null) {
								GetComponent<BallShove>().Shove();

							}else if (offensiveGoalie != null && cast.collider.gameObject == offensiveGoalie) {
								GetComponent<BallShove>().Shove();
							}
						}
					}
				}
			}else {
				shoveTimer -= Time.deltaTime;
			}


			if (currentState == AIState.OffenseApproaching || currentState == AIState.OffenseRedZone) {
				// While attacking, the input gets strong Perlin wobble of up to 2 units, then is
				// clamped back to unit length.
				GetComponent<BallInput>().axis1Input += new Vector2(perlin.Noise(Time.time * 5), perlin.Noise(Time.time + 23.52f)) * 2;
				if (GetComponent<BallInput>().axis1Input.magnitude > 1) GetComponent<BallInput>().axis1Input = GetComponent<BallInput>().axis1Input.normalized;
			}
		}else {
			GetComponent<BallInput>().axis1Input = Vector2.zero;
		}

		// disrespectTimer counts only while the round is over and is cleared otherwise, so each
		// round-end starts the charge window again.
		if (Globals.gameManager.roundOver) {
			disrespectTimer += Time.deltaTime;
		}else {
			disrespectTimer = 0;
		}
	}
	
	

	void Start() {
		puck = Globals.gameManager.puck.GetComponent<Puck>();
		team = GetComponent<BallData>().team;
		teamGoal = team.goalNode;
		
		// Assumes two teams in gameManager.teams; whichever one is not this player's team becomes
		// the opponent.
		TeamData otherTeam = Globals.gameManager.teams[0];
		if (GetComponent<BallData>().team == otherTeam) {
			otherTeam = Globals.gameManager.teams[1];
		}
		opponentGoal = otherTeam.goalNode;
		
		redZoneDistance = 10;
		goalAreaDistance = 14;
		
		// Team rosters are taken once here, so later changes to the members are not seen by this
		// AI.
		teammates = team.members.ToArray();
		opponents = otherTeam.members.ToArray();
		
		if (teammates.Length == 1) {
			iAmAOneManArmy = true;
		}else {
			iAmAOneManArmy = false;
		}
		
		// Goal angles are read once from z euler angles, which lie in 0..360. GoalieZoneDistance
		// relies on this range for its comparisons with 180.
		teamGoalAngle = teamGoal.transform.eulerAngles.z;
		opponentGoalAngle = opponentGoal.transform.eulerAngles.z;

		

		// Each mask sets the bit at the index of a named layer, for use as Physics2D layer masks.
		playerMask = 1 << LayerMask.NameToLayer("Player");
		

		wallLayerMask = (1 << LayerMask.NameToLayer("Wall")) | (1 << LayerMask.NameToLayer("Spike")) | (1 << LayerMask.NameToLayer("Forcefield"));
		

		wallsPlayersLayerMask = (1 << LayerMask.NameToLayer("Wall")) | (1 << LayerMask.NameToLayer("Spike")) | (1 << LayerMask.NameToLayer("Forcefield")) | (1 << LayerMask.NameToLayer("Player"));
		
		pathShortcutMask = (1 << LayerMask.NameToLayer("Wall")) | (1 << LayerMask.NameToLayer("Spike")) | (1 << LayerMask.NameToLayer("Forcefield")) | (1 << LayerMask.NameToLayer("ShortcutBlocker"));
		

		
		
		
		
		
		
		
		aiTickerLength = .25f;
		// A random start phase staggers the quarter-second AI ticks across players.
		aiTicker = UnityEngine.Random.Range(0, aiTickerLength);
		

		if (skill_aggression == 0) {
			// Shove check intervals by aggression: 2 s at 0, 0.6 s at 1, and 0.05 s above that.
			shoveDelay = 2;
		}else if (skill_aggression == 1) {
			shoveDelay = .6f;
		}else {
			shoveDelay = .05f;
		}
		shoveTimer = UnityEngine.Random.Range(0, shoveDelay);
		
		disrespectLength = 0.75f;
		

		
		// Team 0 gets the RedTeamObstruction layer and the other team gets BlueTeamObstruction.
		if (GetComponent<BallData>().team == Globals.gameManager.teams[0]) {
			pathBlockingMask = 1 << LayerMask.NameToLayer("RedTeamObstruction");
		}else {
			pathBlockingMask = 1 << LayerMask.NameToLayer("BlueTeamObstruction");
		}
		

		perlin = new Perlin();
		
	}
	

	void Update() {

		aiTicker += Time.deltaTime;

		if (aiTicker > aiTickerLength) {
			// Subtracting the length instead of zeroing keeps the average cadence steady. Even
			// after a long frame, only one tick runs per frame.
			aiTicker -= aiTickerLength;
			
			Evaluate();
			
			Decide();

		}

		// The jam timer counts every frame, even between AI ticks, and JammedUp decides when to
		// reset it.
		jamUpTimer += Time.deltaTime;

		Act();
	}
	
}
