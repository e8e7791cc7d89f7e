// Stand-in for the outside HSBColor script: a hue/saturation/brightness colour converted to an RGB UnityEngine.Color.
using System;
using UnityEngine;

public struct HSBColor
{
	// Hue in turns (0..1, wraps), saturation and brightness 0..1 (clamped when converted), alpha.
	public float h;
	public float s;
	public float b;
	public float a;

	public HSBColor(float h, float s, float b)
	{
		this.h = h;
		this.s = s;
		this.b = b;
		this.a = 1f;
	}

	public static Color ToColor(HSBColor hsb)
	{
		float hue = hsb.h - (float)Math.Floor(hsb.h);
		float sat = Math.Min(Math.Max(hsb.s, 0f), 1f);
		float bri = Math.Min(Math.Max(hsb.b, 0f), 1f);

		// Six sectors around the colour wheel: red, yellow, green, cyan, blue, magenta.
		float sector = hue * 6f;
		int index = (int)Math.Floor(sector) % 6;
		float f = sector - (float)Math.Floor(sector);

		float max = bri;
		float min = bri * (1f - sat);
		float falling = bri * (1f - sat * f);
		float rising = bri * (1f - sat * (1f - f));

		switch (index)
		{
			case 0: return new Color(max, rising, min, hsb.a);
			case 1: return new Color(falling, max, min, hsb.a);
			case 2: return new Color(min, max, rising, hsb.a);
			case 3: return new Color(min, falling, max, hsb.a);
			case 4: return new Color(rising, min, max, hsb.a);
			default: return new Color(max, min, falling, hsb.a);
		}
	}
}
