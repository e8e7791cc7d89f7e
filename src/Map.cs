/// <summary>
/// Linear remap of a value from one range to another. Not clamped: values outside the source range
/// land outside the target range by the same proportion.
/// </summary>
public class Map
{
	public static float map(float value, float fromLow, float fromHigh, float toLow, float toHigh)
	{
		// An empty source range would divide by zero; the start of the target range is returned.
		if (fromHigh == fromLow)
			return toLow;

		return toLow + (value - fromLow) / (fromHigh - fromLow) * (toHigh - toLow);
	}
}
