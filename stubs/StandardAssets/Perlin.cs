// Stand-in for the outside Perlin script: smooth 1-D gradient noise, about -1..1, the same for every instance.
using System;

public class Perlin
{
	const int Size = 256;

	// Gradient per lattice point, in -1..1, from a fixed seed so results repeat between runs.
	static readonly float[] gradients = MakeGradients();

	static float[] MakeGradients()
	{
		Random random = new Random(1234);
		float[] g = new float[Size];
		for (int i = 0; i < Size; i++)
			g[i] = (float)(random.NextDouble() * 2.0 - 1.0);
		return g;
	}

	static float Gradient(int lattice)
	{
		return gradients[lattice & (Size - 1)];
	}

	public float Noise(float x)
	{
		int i0 = (int)Math.Floor(x);
		float t = x - i0;

		// Each lattice point's gradient line, evaluated at x, then blended with a smooth fade.
		float v0 = Gradient(i0) * t;
		float v1 = Gradient(i0 + 1) * (t - 1f);
		float fade = t * t * t * (t * (t * 6f - 15f) + 10f);

		// The blend peaks at 0.5 in magnitude; doubled to reach about -1..1.
		float value = 2f * (v0 + (v1 - v0) * fade);
		return Math.Min(Math.Max(value, -1f), 1f);
	}
}
