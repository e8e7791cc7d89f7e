/// <summary>
/// Linear remap of a value from one range to another. Not clamped: values outside the source range
/// land outside the target range by the same proportion.
/// </summary>
public class Map
{
	public static float map(float value, float fromLow, float fromHigh, float toLow, float toHigh)
	{
		return toLow + (value - fromLow) / (fromHigh - fromLow) * (toHigh - toLow);
	}
}
