/*
 * Holds static input slots shared by menu code. Awake calls CreateAxes, which makes nine fresh
 * AxisMotion slots, clearing every latch and re-enabling every slot.
 */
using UnityEngine;

public class MenuControllers : MonoBehaviour 
{	
	public static int controllerNumber = 0; //for single player, this is always 0
	
	public static int numControllers;
	
	public static AxisMotion[] axisMotions;
	
	void Awake()
	{
		CreateAxes();
	}
	
	public static void CreateAxes()
	{
		numControllers = 9;
		axisMotions = new AxisMotion[numControllers];
		
		for(int i = 0; i < numControllers; i++)
		{
			axisMotions[i] = new AxisMotion();
		}
	}
}
