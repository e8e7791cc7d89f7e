using UnityEngine;

/// <summary>
/// Keeps the light on the puck once a game manager exists.
/// </summary>
public class PuckLight : MonoBehaviour {


	// Update is called once per frame
	void Update () {
		if (Globals.gameManager)
		{
			transform.position = Globals.gameManager.puck.transform.position;
		}
	}
}
