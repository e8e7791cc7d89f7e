/*
 * Holds one menu entry and its up and down neighbours. It recolours its text mesh when highlighted
 * or released.
 */
using UnityEngine;

public class ListElement : MonoBehaviour {
	
	/// <summary>
	/// Up and down links may loop back to the element itself or wrap around the list, as the list
	/// builders set them.
	/// </summary>
	public ListElement connectedUp;
	public ListElement connectedDown;
	/// <summary>
	/// Menu to enter from this entry; null when the entry opens no submenu.
	/// </summary>
	public MenuList connectedMenu;
	
	/// <summary>
	/// Row index, which the scrollers multiply by .666 to find the list offset.
	/// </summary>
	public int listNum;
	
	public void Select() {
		GetComponent<TextMesh>().color = MenuGlobals.menuManager.lightGreyColor;
	}
	
	public void Deselect() {
		GetComponent<TextMesh>().color = MenuGlobals.menuManager.darkGreyColor;
	}
	
}
