using UnityEngine;

public class SpikeToggle : MonoBehaviour
{
	void Start ()
	{
		// Cleared once when the arena starts; Tab and any pad's Y button then flip it until the
		// next press, and two presses in the same frame cancel out.
		ArenaManager.noSpikes = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			ArenaManager.noSpikes = !ArenaManager.noSpikes;
		}
		for (int i = 1; i <= 8; ++i)
		{
			if (Input.GetButtonDown("Y_P" + i))
			{
				ArenaManager.noSpikes = !ArenaManager.noSpikes;
			}
		}
	}
}
