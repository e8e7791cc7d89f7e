using UnityEngine;

public class SpikeToggle : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		// Cleared every frame, so the toggle below lasts only one frame; Tab and any pad's Y
		// button flip it, and two presses in the same frame cancel out.
		ArenaManager.noSpikes = false;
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
