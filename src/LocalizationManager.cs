/*
 * Picks the static text table for the current language string, then pushes that language's text
 * into every LocalizedTextMesh found and marks itself initialized.
 */
using UnityEngine;
using System.Collections;

public class LocalizationManager : MonoBehaviour
{
	public static Hashtable gameTextHashTable;
	public static string language = "English";
	public bool initialized;
	int currentColumn;

	public void Initialize()
	{
		// An unmatched language name leaves gameTextHashTable as it was, which is null if no table
		// was ever chosen.
		if(language == "English")
		{
			gameTextHashTable = LocalizationHashMaps.hashTable_English;
		}
		else if(language == "French")
		{
			gameTextHashTable = LocalizationHashMaps.hashTable_French;
		}
		else if(language == "Spanish")
		{
			gameTextHashTable = LocalizationHashMaps.hashTable_Spanish;
		}
		else if(language == "Italian")
		{
			gameTextHashTable = LocalizationHashMaps.hashTable_Italian;
		}
		else if(language == "German")
		{
			gameTextHashTable = LocalizationHashMaps.hashTable_German;
		}

		// FindObjectsOfType returns only active objects; meshes missed here fill themselves later
		// by polling initialized.
		LocalizedTextMesh[] localizedTextArray = FindObjectsOfType(typeof(LocalizedTextMesh)) as LocalizedTextMesh[];
		
		for (int i = 0; i < localizedTextArray.Length; i++)
		{
			localizedTextArray[i].Initialize((string)gameTextHashTable[localizedTextArray[i].textKey]);
			localizedTextArray[i].text = (string)gameTextHashTable[localizedTextArray[i].textKey];
		}

		// Set last, so meshes polling this flag read the table only after it has been chosen and
		// applied.
		initialized = true;
	}
}
