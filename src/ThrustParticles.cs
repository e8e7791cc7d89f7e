using UnityEngine;

/// <summary>
/// Thrust effect of a shove. It stays on the player that shoved, following its position every
/// frame until the effect is destroyed; a player that is gone leaves the effect where it was.
/// </summary>
public class ThrustParticles : MonoBehaviour
{
	public GameObject player;

	// LateUpdate so the position is taken after the player moved this frame (also in replays).
	void LateUpdate()
	{
		if (player != null)
			transform.position = player.transform.position;
	}
}
