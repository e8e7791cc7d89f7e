/*
 * Styles the back button from the controller-navigation selection. While this object's field is
 * selected, the text pulses between light grey and that grey at one-third opacity, and the arrow
 * uses the light material. Otherwise both are dark.
 */
using UnityEngine;

public class PlayerSelectionBackButton : MonoBehaviour {
	public GameObject text;
	public GameObject arrow;
	public Material lightArrowMaterial;
	public Material darkArrowMaterial;
	
	void Update () {
		if(MenuGlobals.menuManager.controllerNavigation.selectedField == GetComponent<MenuControllerNavigationField>())
		{
			// sin(time*8) mapped to 0..1 gives one full pulse about every 0.79 s.
			text.GetComponent<TextMesh>().color = Color.Lerp(MenuGlobals.menuManager.lightGreyColor,new Color(MenuGlobals.menuManager.lightGreyColor.r,MenuGlobals.menuManager.lightGreyColor.g,MenuGlobals.menuManager.lightGreyColor.b,0.333f),Map.map(Mathf.Sin(Time.time*8),-1,1,0,1));
			arrow.renderer.material = lightArrowMaterial;
		}
		else
		{
			text.GetComponent<TextMesh>().color = MenuGlobals.menuManager.darkGreyColor;
			arrow.renderer.material = darkArrowMaterial;
		}
	}
}
