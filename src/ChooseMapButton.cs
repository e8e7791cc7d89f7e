/*
 * Shows and links in a choose-map menu field only when every active player box is signed in and on
 * a team. Each frame it recounts the boxes, shows or hides the arrow and text, and rewires the
 * left-right navigation chain either around this field or through it. While the field is selected,
 * its text pulses.
 */
using UnityEngine;

public class ChooseMapButton : MonoBehaviour {

	
	public GameObject arrow;
	public GameObject text;
	public GameObject underline;
	public Material darkArrowMaterial;
	public Material lightArrowMaterial;
	
	public bool everybodyReady;
	
	// Update is called once per frame
	void Update ()
	{
		// Ready once a box is signed in and every active box is signed in and on a team.
		int activeBoxes = 0;
		int readyBoxes = 0;
		foreach (PlayerBox_V2 box in MenuGlobals.menuManager.playerSelectionManager_V2.playerBoxes)
		{
			if (box.boxActive)
				activeBoxes++;
			if (box.boxActive && box.currentState == PlayerBox_V2.PlayerBoxState.SIGNEDIN && box.currentTeam != -1)
				readyBoxes++;
		}
		// At least one box must be ready. With no active boxes, both counts are 0 and this stays
		// false.
		everybodyReady = readyBoxes > 0 && readyBoxes == activeBoxes;
		
		arrow.SetActive(everybodyReady);
		text.SetActive(everybodyReady);
		
		if (!everybodyReady)
		{
			// Links the neighbours directly to each other so left/right navigation skips this
			// field; connectedLeft and connectedRight must both be set.
			GetComponent<MenuControllerNavigationField>().connectedLeft.connectedRight = GetComponent<MenuControllerNavigationField>().connectedRight;
			GetComponent<MenuControllerNavigationField>().connectedRight.connectedLeft = GetComponent<MenuControllerNavigationField>().connectedLeft;
			// A selection sitting on this field moves to its left neighbour, so it is not left on
			// a hidden field.
			if (MenuGlobals.menuManager.controllerNavigation.selectedField == GetComponent<MenuControllerNavigationField>())
			{
				MenuGlobals.menuManager.controllerNavigation.selectedField = GetComponent<MenuControllerNavigationField>().connectedLeft;
			}
			underline.SetActive(false);
		}
		else
		{
			// Puts this field back between its neighbours. Repeating this every frame changes
			// nothing once the links are in place.
			GetComponent<MenuControllerNavigationField>().connectedLeft.connectedRight = GetComponent<MenuControllerNavigationField>();
			GetComponent<MenuControllerNavigationField>().connectedRight.connectedLeft = GetComponent<MenuControllerNavigationField>();
		}
		if (MenuGlobals.menuManager.controllerNavigation.selectedField == GetComponent<MenuControllerNavigationField>())
		{
			// Alpha pulses between full and 0.333, one cycle every 2π/8 ≈ 0.79 s.
			text.GetComponent<TextMesh>().color = Color.Lerp(MenuGlobals.menuManager.lightGreyColor, new Color(MenuGlobals.menuManager.lightGreyColor.r, MenuGlobals.menuManager.lightGreyColor.g, MenuGlobals.menuManager.lightGreyColor.b, .333f), Map.map(Mathf.Sin(Time.time * 8.0f), -1, 1, 0, 1));
			arrow.renderer.material = lightArrowMaterial;
		}
		else
		{
			text.GetComponent<TextMesh>().color = MenuGlobals.menuManager.darkGreyColor;
			arrow.renderer.material = darkArrowMaterial;
		}
	}
}
