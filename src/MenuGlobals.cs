/*
 * Copies the assigned MenuManager into a static field during Awake, so menu code can reach it
 * globally.
 */
using UnityEngine;

public class MenuGlobals : MonoBehaviour {
	public static MenuManager menuManager;
	public MenuManager menuManagerAssigner;
	
    void Awake(){
        menuManager = menuManagerAssigner;
    }
}
