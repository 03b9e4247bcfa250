// Stand-in for the Unity engine's Vector3 and Quaternion: only the members that the scripts, the
// tests and the start call, with System.Numerics doing the math.
using System;
using NV = System.Numerics.Vector3;
using NQ = System.Numerics.Quaternion;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		internal NV N => new NV (x, y, z);
		internal static Vector3 From (NV v) => new Vector3 (v.X, v.Y, v.Z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => From (a.N + b.N);
		public static Vector3 operator - (Vector3 a, Vector3 b) => From (a.N - b.N);
		public static Vector3 operator * (Vector3 a, float d) => From (a.N * d);

		public static float Distance (Vector3 a, Vector3 b) => NV.Distance (a.N, b.N);

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var gap = target.N - current.N;
			var length = gap.Length ();
			return length <= maxDistanceDelta ? target : From (current.N + gap / length * maxDistanceDelta);
		}

		// Turns current toward target by at most maxRadiansDelta, its length moving toward the target's by at
		// most maxMagnitudeDelta.
		public static Vector3 RotateTowards (Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float from = current.N.Length (), to = target.N.Length ();
			var direction = NV.Normalize (NV.Transform (current.N, Quaternion.Turn (current.N, target.N, maxRadiansDelta)));
			return From (direction * (from + Math.Clamp (to - from, -maxMagnitudeDelta, maxMagnitudeDelta)));
		}

		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		internal NQ q;

		public static Quaternion identity => new Quaternion { q = NQ.Identity };

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection) =>
			new Quaternion { q = Turn (fromDirection.N, toDirection.N, MathF.PI) };

		// Forward (z) along the given direction, up as near the world's up as it allows.
		public static Quaternion LookRotation (Vector3 forward)
		{
			var length = forward.N.Length ();
			if (length == 0)
				return identity;
			return new Quaternion { q = NQ.CreateFromYawPitchRoll (MathF.Atan2 (forward.x, forward.z), -MathF.Asin (forward.y / length), 0) };
		}

		// The rotation that turns a toward b by at most maxRadians, about the axis square to both.
		internal static NQ Turn (NV a, NV b, float maxRadians)
		{
			a = NV.Normalize (a);
			b = NV.Normalize (b);
			var axis = NV.Cross (a, b);
			if (axis.LengthSquared () < 1e-12f)
				axis = MathF.Abs (a.Y) < 0.9f ? NV.Cross (a, NV.UnitY) : NV.UnitX;
			var angle = MathF.Acos (Math.Clamp (NV.Dot (a, b), -1, 1));
			return NQ.CreateFromAxisAngle (NV.Normalize (axis), Math.Min (angle, maxRadians));
		}
	}
}
