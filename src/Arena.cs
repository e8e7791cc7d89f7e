/*
 * Holds per-arena scene settings with no behaviour of its own; goalNodes needs at least two
 * entries, since the crowd audio reads indices 0 and 1.
 */
using UnityEngine;

public class Arena : MonoBehaviour
{
	public string arenaName;
	public string arenaNameKey;
	public PathfindingManager pathfindingManager;
	public GameObject[] goalNodes;
	public GameObject[] goalieNodes;
	public GameObject[] spawnPoints;
	public float cameraZoom;
	public Vector2 cameraOffset;
	public Color tint;
	public GameObject spikes;
	public string tagline;
	public string difficulty;
	public string reccomendedPlayers;
}
