/*
 * Builds the arena selection list at start. It creates one entry per level object, labelled with
 * that arena's localised name, links the entries into a vertical navigation chain that wraps
 * around, and points each entry at the game mode menu. The first entry becomes the menu's default
 * element and is selected.
 */
using UnityEngine;

public class LevelList : MonoBehaviour
{
	public GameObject levelListPrefab;
	
	public MenuList gameModeSelectionMenu;
	
	public GameObject[] levelObjects;
	
	private bool levelSelected;
	
	private ListElement[] listElements;
	
	private bool initialized;
	
	// Use this for initialization
	void Start ()
	{
		ListLevels();
	}
	
	public void ListLevels ()
	{
		// This guard lets callers run ListLevels before Start without building the list twice.
		if (initialized)
			return;
		initialized = true;
		
		
		listElements = new ListElement[levelObjects.Length];
		for (int i = 0; i < levelObjects.Length; ++i)
		{
			GameObject newObject = (GameObject)Instantiate(levelListPrefab, Vector3.zero, Quaternion.identity);
			newObject.transform.parent = transform;
			
			newObject.GetComponent<TextMesh>().text = ((string)LocalizationManager.gameTextHashTable[levelObjects[i].GetComponent<Arena>().arenaNameKey]);
			
			newObject.GetComponent<LevelListElement>().arena = levelObjects[i].GetComponent<Arena>();
			
			listElements[i] = newObject.GetComponent<ListElement>();
			
			// Gaps separate the groups: index 0 stands alone, 1 to 5 shift by 2, 6 to 20 by 4, and
			// later entries by 6. For example, index 6 gets listNum 10 and y -66.66.
			int offset = 0;
			if (i == 0)
			{
				offset = 0;
			}
			else if (i < 6)
			{
				offset = 2;
			}
			else if (i < 21)
			{
				offset = 4;
			}
			else
			{
				offset = 6;
			}
			newObject.GetComponent<ListElement>().listNum = i + offset;
			newObject.transform.localPosition = new Vector3(0, -(i + offset) * 6.666f, 0);
			
			newObject.GetComponent<ListElement>().connectedMenu = gameModeSelectionMenu;
			// Each new element becomes the last one: the previous element points down to it, it
			// points down to the first, and the first points up to it, closing the loop.
			if (i != 0)
			{
				listElements[i - 1].connectedDown = newObject.GetComponent<ListElement>();
				newObject.GetComponent<ListElement>().connectedUp = listElements[i - 1];
				newObject.GetComponent<ListElement>().connectedDown = listElements[0];
				listElements[0].connectedUp = newObject.GetComponent<ListElement>();
			}
		}
		
		MenuGlobals.menuManager.menuNavigator.selectedMenu.defaultElement = listElements[0].GetComponent<ListElement>();
		MenuGlobals.menuManager.menuNavigator.selectedMenu.defaultElement.Select();
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameModeSelectionMenu.previousMenu = transform.parent.GetComponent<MenuList>();
	}
}
