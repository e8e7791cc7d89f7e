/*
 * Graph vertex holding its outgoing connections, an added cost and per-search Dijkstra state; on
 * start it hides its mesh renderer if it has one.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathfindingNode : MonoBehaviour {
	
	public List<PathfindingConnection> localConnections;
	
	public float tentativeDistance;
	
	public PathfindingNode previousNode;
	
	public float nodeWeighting = 0f;
	
	public bool visited = false;

	// Use this for initialization
	void Start () {
	
		if (GetComponent<MeshRenderer> ())
		{
			this.renderer.enabled = false;
		}
	}
	
}
