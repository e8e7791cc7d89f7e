using UnityEngine;

public class SpikeToggle : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		// Tab and any pad's Y button flip it until the next press; two presses in the same frame
		// cancel out.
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
