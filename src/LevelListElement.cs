/*
 * Ties one arena list entry to the menu's preview. While its ListElement is selected, it shows its
 * arena, sets the tint, description, recommended players and difficulty display, and sets
 * ArenaManager.arenaName. It hides its arena when another level entry is selected or when the
 * entry is disabled.
 */
using UnityEngine;

public class LevelListElement : MonoBehaviour
{
	public Arena arena;
	
	void Update ()
	{
		bool selected = MenuGlobals.menuManager.menuNavigator.selectedElement == GetComponent<ListElement>();
		
		if (selected)
		{
			arena.gameObject.SetActive(true);
			
			
			MenuGlobals.menuManager.guiColorChanger.color = arena.tint;
			
			MenuGlobals.menuManager.taglineText.text = ((string)LocalizationManager.gameTextHashTable[arena.arenaNameKey + "desc"]);
			
			MenuGlobals.menuManager.reccomendedPlayersText.text = ((string)LocalizationManager.gameTextHashTable["lvl_reccomendedPlayers"]) + ": " + arena.reccomendedPlayers;
			
			// In star form, a difficulty starting with * gives one filled star per character. For
			// example, *** with five star children gives three filled stars and two empty ones.
			if (arena.difficulty.StartsWith("*"))
			{
				MenuGlobals.menuManager.difficultyText.text = ((string)LocalizationManager.gameTextHashTable["lvl_difficulty"]);
				for (int i = 0; i < MenuGlobals.menuManager.difficultyText.transform.childCount; ++i)
				{
					MenuGlobals.menuManager.difficultyText.transform.GetChild(i).gameObject.SetActive(true);
					if (i < arena.difficulty.Length)
					{
						MenuGlobals.menuManager.difficultyText.transform.GetChild(i).renderer.material.mainTexture = MenuGlobals.menuManager.filledStarTexture;
					}
					else
					{
						MenuGlobals.menuManager.difficultyText.transform.GetChild(i).renderer.material.mainTexture = MenuGlobals.menuManager.emptyStarTexture;
					}
				}
			}
			else
			{
				// Any other difficulty text is appended to the label and the stars are hidden.
				MenuGlobals.menuManager.difficultyText.text = ((string)LocalizationManager.gameTextHashTable["lvl_difficulty"]) + arena.difficulty;
				for (int i = 0; i < MenuGlobals.menuManager.difficultyText.transform.childCount; ++i)
				{
					MenuGlobals.menuManager.difficultyText.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			if (arena.arenaName == "Random")
			{
				// Random.Range with int bounds excludes the upper bound, and index 0 is never
				// picked. A new pick is made every frame while this entry is selected.
				ArenaManager.arenaName = MenuGlobals.menuManager.levelList.levelObjects[Random.Range(1, MenuGlobals.menuManager.levelList.levelObjects.Length)].GetComponent<Arena>().arenaName;
			}
			else
			{
				ArenaManager.arenaName = arena.arenaName;
			}
		}
		else
		{
			// The arena is hidden only when focus moves to another level entry, so it stays
			// visible while the player moves into non-level menus.
			if (MenuGlobals.menuManager.menuNavigator.selectedElement.gameObject.GetComponent<LevelListElement>() && arena != null)
			{
				arena.gameObject.SetActive(false);
			}
		}
	}
	
	void OnDisable ()
	{
		if (arena != null)
		{
			arena.gameObject.SetActive(false);
		}
	}
}
