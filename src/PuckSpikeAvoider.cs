/*
 * Child trigger that follows its parent puck and, while the puck is uncarried and overlapping
 * spikes, nudges it away from their centre; both steps pause during replays.
 */
using UnityEngine;

public class PuckSpikeAvoider : MonoBehaviour {
		
	// Update is called once per frame
	void Update () {
		if (Globals.gameManager.replayManager.replaying) return;
		transform.position = transform.parent.position;
	}
	
	void OnTriggerStay2D (Collider2D collider2D)
	{
		if (Globals.gameManager.replayManager.replaying) return;
		if (transform.parent.gameObject.GetComponent<Puck>().carryer == null && collider2D.GetComponent<Spikes>())
		{
			transform.parent.gameObject.rigidbody2D.AddForce((transform.position - collider2D.transform.position).normalized * Time.deltaTime * 20f);
		}
	}
}
