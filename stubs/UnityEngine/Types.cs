// Stand-in for the Unity engine's value types and math: only the members the game's scripts and
// the example use.
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		/// <summary>
		/// Unlike Unity, whose identity is (0, 0, 0, 1), this Quaternion has no components, so
		/// identity carries no values.
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min => center - size * 0.5f;
		public Vector3 max => center + size * 0.5f;
	}

	/// <summary>The points p with Dot(normal, p) + distance = 0; the normal points to the inside.</summary>
	public struct Plane
	{
		public Vector3 normal;
		public float distance;
		public Plane(Vector3 inNormal, float d) { normal = inNormal; distance = d; }
	}

	public static class GeometryUtility
	{
		/// <summary>The four sides of the orthographic camera's view.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 c = camera.transform.position;
			float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
			// Unity returns six planes, the last two being near and far; this stub returns only
			// these four sides and ignores the camera's rotation.
			return new[] {
				new Plane(new Vector3(1, 0), w - c.x), new Plane(new Vector3(-1, 0), w + c.x),
				new Plane(new Vector3(0, 1), h - c.y), new Plane(new Vector3(0, -1), h + c.y) };
		}

		/// <summary>False when the box lies wholly outside one of the planes.</summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds) => planes.All(p =>
			p.normal.x * (p.normal.x > 0 ? bounds.max.x : bounds.min.x) +
			p.normal.y * (p.normal.y > 0 ? bounds.max.y : bounds.min.y) + p.distance >= 0);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static int Max(int a, int b) => a > b ? a : b;
	}
}
