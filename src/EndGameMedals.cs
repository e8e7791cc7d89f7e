/*
 * Fills each medal slot from the chosenMedals entry with the same index, hiding slots whose entry
 * is null.
 */
using UnityEngine;

public class EndGameMedals : MonoBehaviour {
	
	public GameObject[] medalGraphics;
	
	private void Start () {
		for(int i = 0; i < medalGraphics.Length; i++) {
			if(MedalManager.chosenMedals[i] == null) {
				medalGraphics[i].SetActive(false);
			}
			else
				medalGraphics[i].GetComponent<MedalGraphic>().InitializeMedal(MedalManager.chosenMedals[i]);
		}
	}
}
