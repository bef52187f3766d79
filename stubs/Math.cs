// Stand-in for the Unity engine's value types and maths (UnityEngine): vectors, rotations,
// colours, rectangles and the Mathf functions that the scripts call.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		/// <summary>
		/// Prints up to three decimals and drops trailing zeros, where Unity prints a fixed number
		/// of decimals.
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// Only an exactly zero vector comes back unchanged; Unity returns the zero vector for any
		/// vector shorter than a small epsilon, while here even tiny vectors are scaled to length
		/// 1.
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return m == 0 ? this : new Vector3(x / m, y / m, z / m); } }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Turns +z toward forward, keeping +y up.
		public static Quaternion LookRotation(Vector3 forward) {
			Vector3 f = forward.normalized;
			if (f.magnitude == 0) return identity;
			Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
			if (r.magnitude == 0) r = new Vector3(1, 0, 0);
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z, s;
			if (trace > 0) {
				s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			} else if (r.x > u.y && r.x > f.z) {
				s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			} else if (u.y > f.z) {
				s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			s = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
		}

		// Spherical interpolation along the shorter arc; t is clamped to 0..1.
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Math.Clamp(t, 0, 1);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1, wa, wb;
			dot *= sign;
			if (dot > 0.9995) {
				wa = 1 - t;
				wb = t;
			} else {
				double theta = Math.Acos(dot);
				wa = Math.Sin((1 - t) * theta) / Math.Sin(theta);
				wb = Math.Sin(t * theta) / Math.Sin(theta);
			}
			wb *= sign;
			double[] q = { wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w };
			double n = Math.Sqrt(q.Sum(v => v * v));
			return new Quaternion((float)(q[0] / n), (float)(q[1] / n), (float)(q[2] / n), (float)(q[3] / n));
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, z, w); }

		// Degrees in 0..360, turned about z, then x, then y.
		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				Func<double, float> degrees = v => (float)((v * 180 / Math.PI + 360) % 360);
				return new Vector3(degrees(ex), degrees(ey), degrees(ez));
			}
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf {
		static readonly int[] permutation = Shuffled();

		public static float Sin(float f) { return (float)Math.Sin(f); }

		// Goes from 0 up to length and back down, over and over.
		public static float PingPong(float t, float length) {
			float r = t % (2 * length);
			if (r < 0) r += 2 * length;
			return length - Math.Abs(r - length);
		}

		// Gradient noise on a unit grid, smooth between grid points, in 0..1 (0.5 on the grid points).
		public static float PerlinNoise(float x, float y) {
			// The gradients come from a fixed-seed shuffle, so values differ from Unity's noise at
			// the same point, and the result is clamped to 0..1.
			int xi = (int)Math.Floor(x), yi = (int)Math.Floor(y);
			float fx = x - xi, fy = y - yi;
			Func<int, int, float, float, float> corner = (i, j, dx, dy) => {
				int hash = permutation[(permutation[(xi + i) & 255] + yi + j) & 255];
				return ((hash & 1) == 0 ? dx : -dx) + ((hash & 2) == 0 ? dy : -dy);
			};
			float u = Fade(fx), v = Fade(fy);
			float bottom = Lerp(corner(0, 0, fx, fy), corner(1, 0, fx - 1, fy), u);
			float top = Lerp(corner(0, 1, fx, fy - 1), corner(1, 1, fx - 1, fy - 1), u);
			return Math.Clamp((Lerp(bottom, top, v) + 1) / 2, 0, 1);
		}

		static float Fade(float t) { return t * t * t * (t * (t * 6 - 15) + 10); }
		static float Lerp(float a, float b, float t) { return a + (b - a) * t; }

		static int[] Shuffled() {
			int[] p = Enumerable.Range(0, 256).ToArray();
			Random random = new Random(1);
			for (int i = 255; i > 0; i--) {
				int j = random.Next(i + 1);
				int swap = p[i];
				p[i] = p[j];
				p[j] = swap;
			}
			return p;
		}
	}
}
