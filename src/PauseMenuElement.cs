/*
 * A menu entry linked to neighbours in four directions for keyboard and stick navigation.
 * Selecting it only changes its TextMesh colour between light and dark grey.
 */
using UnityEngine;

public class PauseMenuElement : MonoBehaviour {

	public PauseMenuElement connectedAbove;
	public PauseMenuElement connectedBelow;
	public PauseMenuElement connectedRight;
	public PauseMenuElement connectedLeft;
	
	public void Select()
	{
		GetComponent<TextMesh>().color =  Globals.gameManager.lightGreyColor; 
	}

	public void Deselect()
	{
		GetComponent<TextMesh>().color = Globals.gameManager.darkGreyColor; 
	}

	// Use this for initialization
	void Start()
	{
		Deselect();
	}
}
