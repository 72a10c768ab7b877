// Stand-in for UnityEngine.Mathf: the interpolations the game uses.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		// Interpolates along the shorter way round the circle.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return Lerp(a, a + delta, t);
		}
	}
}
