/*
 * Loads the stored accounts once, when the scene starts.
 */
using UnityEngine;

public class LoadAccounts : MonoBehaviour {
	
	void Start () {
		AccountManager.LoadAccounts();
	}
	
}
