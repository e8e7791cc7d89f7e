/*
 * Per-controller menu input state: two axis latches and an enable flag.
 */
using UnityEngine;

public class AxisMotion
{
	public bool xAxis;
	public bool yAxis;
	
	public bool controlEnabled;
	
	public AxisMotion()
	{
		xAxis = false;
		yAxis = false;
		controlEnabled = true;
	}
}
