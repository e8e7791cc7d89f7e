/*
 * At start, switches on the effect objects for the player's TeamColor. The trail is on by default.
 * GLITTER replaces the trail with sparkles, while TOXIC, GOLD, STROBE and FIRE add their effect
 * alongside the trail. DeactivateSpecialColors switches all six objects off.
 */
using UnityEngine;

public class BallSpecialColors : MonoBehaviour {
	public GameObject sparkles;
	public GameObject toxic;
	public GameObject goldShine;
	public GameObject neonPulse;
	public GameObject fire;
	public GameObject trail;

	TeamColor teamColor;

	void Start () {
		// The color is read once, at Start.
		teamColor = GetComponent<BallData> ().playerData.teamColor;
		ActivateSpecialColors ();
	}

	public void ActivateSpecialColors () {
		// ActivateSpecialColors only switches objects on, apart from the trail for GLITTER.
		trail.SetActive (true);

		if (teamColor == TeamColor.GLITTER) {
			sparkles.SetActive (true);
			trail.SetActive (false);
		}
		else if (teamColor == TeamColor.TOXIC) {
			toxic.SetActive (true);
		}
		else if (teamColor == TeamColor.GOLD) {
			goldShine.SetActive (true);
		}
		else if (teamColor == TeamColor.STROBE) {
			neonPulse.SetActive (true);
		}
		else if (teamColor == TeamColor.FIRE) {
			fire.SetActive (true);
		}
	}

	public void DeactivateSpecialColors () {
		sparkles.SetActive (false);
		trail.SetActive (false);
		toxic.SetActive (false);
		goldShine.SetActive (false);
		neonPulse.SetActive (false);
		fire.SetActive (false);
	}
}
