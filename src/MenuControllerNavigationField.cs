/*
 * Data for one navigable menu item: the highlight object, four neighbour links, and the method
 * names to send for each button or stick direction. Names starting with Select trigger movement.
 */
using UnityEngine;

public class MenuControllerNavigationField : MonoBehaviour 
{
	public GameObject selectionBox;
	
	public MenuControllerNavigationField connectedLeft;
	public MenuControllerNavigationField connectedRight;
	public MenuControllerNavigationField connectedUp;
	public MenuControllerNavigationField connectedDown;
	
	//button list
	public string button_a;
	public string button_b;
	public string button_x;
	public string button_y;
	public string button_l1;
	public string button_r1;
	
	//axis list
	public string axis1_left;
	public string axis1_right;
	public string axis1_up;
	public string axis1_down;
}
