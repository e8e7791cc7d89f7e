/*
 * Per-team state: material, score, member balls, goal objects, goalie nodes and spawn points.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeamData : MonoBehaviour {

	public Material teamMaterial;
	public GameObject spawnPoints;
	public int score;
	public List<BallData> members;
	public GameObject goalText;
	public GameObject goalNode;
	public GameObject otherGoalNode;
	
	public GameObject goalieNodes;
	
	public TeamColor teamColor;
	
	public bool wonMatch;
	
	public GameObject GetRandomSpawnPoint() {
		// Random.Range with ints excludes the maximum, so any child can be picked; spawnPoints
		// must have at least one child.
		return spawnPoints.transform.GetChild(Random.Range(0, spawnPoints.transform.childCount)).gameObject;
	}
}
