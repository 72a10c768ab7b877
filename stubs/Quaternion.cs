// Stand-in for UnityEngine.Quaternion: a rotation, with Unity's Euler order (z, then x, then y);
// System.Numerics does the math.
using System;
using Numeric = System.Numerics.Quaternion;

namespace UnityEngine
{
	public struct Quaternion
	{
		readonly Numeric value;

		Quaternion(Numeric value)
		{
			this.value = value;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(Numeric.Identity); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = (float)(Math.PI / 180);
			return new Quaternion(Numeric.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		// The rotation that faces forward with the world's up kept up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude == 0)
				return identity;
			return Euler(Degrees(Math.Asin(-forward.y / forward.magnitude)), Degrees(Math.Atan2(forward.x, forward.z)), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(Numeric.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)));
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 forward = this * Vector3.forward;
				Vector3 right = this * new Vector3(1, 0, 0);
				Vector3 up = this * new Vector3(0, 1, 0);
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-forward.y, -1, 1))), Degrees(Math.Atan2(forward.x, forward.z)), Degrees(Math.Atan2(right.y, up.y)));
			}
		}

		// An angle in degrees from 0 up to 360.
		static float Degrees(double radians)
		{
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.value * b.value);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}
}
