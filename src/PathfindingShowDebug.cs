/*
 * When showDebug is on, draws every connection of the sibling PathfindingManager as a green editor
 * gizmo line.
 */
using UnityEngine;

public class PathfindingShowDebug : MonoBehaviour {
	public bool showDebug = false;
	
	void OnDrawGizmos () {
		if (showDebug)
		{
			Gizmos.color = Color.green;
			if (GetComponent<PathfindingManager>().connections != null)
			{
				foreach (PathfindingConnection c in GetComponent<PathfindingManager>().connections)
				{
					Gizmos.DrawLine(c.nodeA.transform.position, c.nodeB.transform.position);
				}
			}
		}
	}
}
