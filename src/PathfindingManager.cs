/*
 * Builds a node graph from this object's children and searches it with Dijkstra's algorithm.
 * CalculatePathfindingMesh links node pairs that see each other past blocking layers and are close
 * enough; while calculate is set, Update reruns it, in the editor too. CalculatePath resets the
 * nodes and settles the start. It then repeatedly settles the cheapest unvisited neighbour of any
 * settled node, through FindNextClosestConnection and VisitNode, until the end is settled, and
 * walks previousNode links back. Search state lives on the nodes and in visitedNodes, so each
 * search overwrites the one before.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class PathfindingManager : MonoBehaviour {
	public bool calculate = false;
	
	public List<PathfindingConnection> connections;
	
	public List<PathfindingNode> visitedNodes;
	
	public float maxDistance = 1f;
	
	public GameObject debugStart;
	public GameObject debugEnd;
	
	/// <summary>
	/// Each ordered pair is tested separately, so A to B and B to A are separate edges. Because the
	/// cost adds the destination's weighting, one can pass maxDistance while the other fails: with
	/// distance 0.8, maxDistance 1 and weights 0.3 and 0, only the edge into the unweighted node is
	/// kept.
	/// </summary>
	public void CalculatePathfindingMesh (int layerMask)
	{
		connections = new List<PathfindingConnection> ();
		
		foreach (Transform t in transform)
		{
			t.GetComponent<PathfindingNode>().localConnections = new List<PathfindingConnection>();
			
			foreach (Transform t2 in transform)
			{
				if (t != t2)
				{
					RaycastHit2D hit = Physics2D.Linecast(t.position, t2.position, layerMask);
					if (!hit)
					{
						PathfindingConnection c = new PathfindingConnection(t.gameObject.GetComponent<PathfindingNode>(), t2.gameObject.GetComponent<PathfindingNode>());
						if (c.connectionDistance < maxDistance)
						{
							connections.Add(c);
							t.GetComponent<PathfindingNode>().localConnections.Add(c);
						}
						
					}
					
				}
			}
			
		}
		
	}
	
	/// <summary>
	/// Must run before every search, because distances, back links and visited flags from the last
	/// search stay on the nodes.
	/// </summary>
	public void ResetNodes () {
		foreach (Transform t in transform)
		{
			t.GetComponent<PathfindingNode>().tentativeDistance = Mathf.Infinity;
			t.GetComponent<PathfindingNode>().previousNode = null;
			t.GetComponent<PathfindingNode>().visited = false;
		}
		
		visitedNodes = new List<PathfindingNode>();
	}
	
	/// <summary>
	/// Marks the node as settled and relaxes, over unblocked connections, the tentative distances
	/// of its neighbours that have not been visited yet.
	/// </summary>
	public void VisitNode ( PathfindingNode node, PathfindingNode previousNode )
	{		
		visitedNodes.Add(node);
		node.visited = true;
		// The main loop passes the node's own previousNode, so the back link set during relaxation
		// is kept.
		node.previousNode = previousNode;
		
		//update distances
		foreach (PathfindingConnection c in node.localConnections)
		{
			if (!visitedNodes.Contains(c.nodeB) && !c.connectionBlocked)
			{
				float newDistance = node.tentativeDistance + c.connectionDistance;

				if (newDistance < c.nodeB.tentativeDistance)
				{
					c.nodeB.tentativeDistance = newDistance;
					c.nodeB.previousNode = node;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Returns the edge to the unvisited, unblocked node with the lowest tentative distance
	/// reachable from any settled node, or null when none is left. Ties keep the first one found,
	/// and nodes still at infinity are never picked.
	/// </summary>
	public PathfindingConnection FindNextClosestConnection ()
	{
		float closestDistance = Mathf.Infinity;
		PathfindingConnection closestConnection = null;
		
		foreach (PathfindingNode n in visitedNodes)
		{
			foreach (PathfindingConnection c in n.localConnections)
			{
				if ( (!c.nodeB.visited) && (c.nodeB.tentativeDistance < closestDistance ) && !c.connectionBlocked)
				{
					closestDistance = c.nodeB.tentativeDistance;
					closestConnection = c;
				}
			}
		}
		
		return closestConnection;
		
	}
	
	public List<PathfindingNode> CalculatePath (PathfindingNode startNode, PathfindingNode endNode)
	{
		ResetNodes();
		
		// Shortcut: a direct unblocked edge to the end returns just the two nodes, without
		// comparing routes through other nodes.
		foreach (PathfindingConnection c in startNode.localConnections)
		{
			if (c.nodeB == endNode && (!c.connectionBlocked))
			{
				List<PathfindingNode> finalPath = new List<PathfindingNode>();
				
				finalPath.Add(startNode);
				finalPath.Add(endNode);
				
				return finalPath;
			}
		}
		
		startNode.tentativeDistance = 0f;
		VisitNode(startNode, null);
		
		if (endNode == null)
		{
			print("what?");
			return null;
		}
		
		//main loop
		int tries = 0;
		// Each pass settles at most one node, and passes stop at 1000; if the end is still
		// unsettled then, null is returned below.
		while (endNode.visited == false && tries < 1000)
		{
			tries++;
			PathfindingConnection next = FindNextClosestConnection();
			
			if (next != null)
			{
				//visit next node
				if (next.nodeA != null && next.nodeB != null)
				VisitNode(next.nodeB, next.nodeB.previousNode);
			}
			
			else
			{
				print("Pathfinding stuck?!?!");
				tries = 1000;
				return null;
			}
			
		}
		
		if (endNode.visited)
		{
			List <PathfindingNode> finalPath = new List<PathfindingNode>();
			
			finalPath.Add(endNode);
			
			int tries2 = 0;
			
			// Follows back links from the end to the start, then reverses the list so the start
			// comes first.
			while (finalPath[finalPath.Count-1] != startNode && tries2 < 1000)
			{
				finalPath.Add(finalPath[finalPath.Count-1].previousNode);
			}
			
			finalPath.Reverse();
			
			return finalPath;
		}
		
		return null;
	}
	
	public List<PathfindingNode> CalculatePath (GameObject startNode, GameObject endNode, bool checkLinecast = true)
	{
		return CalculatePath(FindClosestNodeTo(startNode.transform.position, checkLinecast), FindClosestNodeTo(endNode.transform.position, checkLinecast));
	}
	
	public List<PathfindingNode> CalculatePath (Vector3 startNode, Vector3 endNode, bool checkLinecast = true)
	{
		return CalculatePath(FindClosestNodeTo(startNode, checkLinecast), FindClosestNodeTo(endNode, checkLinecast));
	}
	
	public float ManhattanDistance (Vector2 point1, Vector2 point2)
	{
		float xDistance = Mathf.Abs(point1.x - point2.x);
		float yDistance = Mathf.Abs(point1.y - point2.y);		
		return (xDistance + yDistance);
	}
	
	public PathfindingNode FindClosestNodeTo (Vector3 position, bool checkLinecast)
	{
		
		float closestDistance = Mathf.Infinity;
		PathfindingNode closestNode = null;

		foreach (Transform t in transform)
		{

			// First pass: nodes within Manhattan distance 25 that have clear sight past the Wall,
			// Spike and Forcefield layers, unless checkLinecast is false, ranked by straight-line
			// distance.
			if (Mathf.Abs(ManhattanDistance(t.position, position)) < 25f)
			{
				
				int mask = (1 << LayerMask.NameToLayer("Wall")) | (1 << LayerMask.NameToLayer("Spike")) | (1 << LayerMask.NameToLayer("Forcefield"));
				
				RaycastHit2D hit = Physics2D.Linecast(position, t.position, mask);
				
				if (!hit || !checkLinecast)
				{
					float distance = Vector2.Distance(t.position, position);
					
					if (distance < closestDistance)
					{
						closestDistance = distance;
						closestNode = t.GetComponent<PathfindingNode>();
					}
				}
			}
		}
		
		// Fallback when no node qualified: the nearest node by Manhattan distance, with no range
		// or sight test, so null comes back only when there are no children.
		if (closestNode == null)
		{
			closestDistance = Mathf.Infinity;
			
			foreach (Transform t in transform)
			{
				
				float distance = ManhattanDistance(t.position, position);
				
				if (distance < closestDistance)
				{
					closestDistance = distance;
					closestNode = t.GetComponent<PathfindingNode>();
				}

			}
		}
		
		return closestNode;
	}

	void Update () 
	{
		if (calculate)
		{
			CalculatePathfindingMesh( (1 << LayerMask.NameToLayer("Wall") | (1 << LayerMask.NameToLayer("Spike") | (1 << LayerMask.NameToLayer("Forcefield")) )));
		}
	}
}
