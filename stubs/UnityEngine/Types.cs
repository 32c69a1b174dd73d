// Stand-in for the Unity engine (which cannot be had here): its value types, and the assets, which
// are blank placeholders: nothing is drawn or heard.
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
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static readonly Vector3 forward = new Vector3(0, 0, 1);
		/// <summary>
		/// Any axis other than 0 or 1 gives z in this stub, where Unity throws for an index outside
		/// 0 to 2.
		/// </summary>
		public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float a;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class Material
	{
		public Texture mainTexture;
		public Color color = new Color { a = 1 };
	}

	public class Texture { }

	public class AudioClip { }

	public class Font
	{
		public Material material = new Material();
	}
}
