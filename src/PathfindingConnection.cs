/*
 * One directed edge from nodeA to nodeB. Its cost is their 2D distance, ignoring z, plus nodeB's
 * weighting, so nodes at (0,0) and (3,4) with weighting 1 cost 6.
 */
using UnityEngine;

public class PathfindingConnection
{
	public PathfindingNode nodeA;
	public PathfindingNode nodeB;
	
	public float connectionDistance;
	
	public bool connectionBlocked;
	
	public PathfindingConnection(PathfindingNode nodeA_, PathfindingNode nodeB_)
	{
		this.nodeA = nodeA_;
		this.nodeB = nodeB_;
		
		this.connectionDistance = (Vector2.Distance(new Vector2(nodeA_.gameObject.transform.position.x, nodeA_.gameObject.transform.position.y), new Vector2(nodeB_.gameObject.transform.position.x, nodeB_.gameObject.transform.position.y)) + nodeB_.nodeWeighting);
	}
}
