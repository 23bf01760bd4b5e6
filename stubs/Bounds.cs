// Stand-in for the Unity engine, which cannot be had here: boxes, and the renderers and colliders
// that have them. There are no meshes, so the host sets each box directly.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 Min(Vector3 a, Vector3 b)
		{
			return new Vector3(System.Math.Min(a.x, b.x), System.Math.Min(a.y, b.y), System.Math.Min(a.z, b.z));
		}

		public static Vector3 Max(Vector3 a, Vector3 b)
		{
			return new Vector3(System.Math.Max(a.x, b.x), System.Math.Max(a.y, b.y), System.Math.Max(a.z, b.z));
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Bounds
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; }

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 min
		{
			get { return center - size * 0.5f; }
		}

		public Vector3 max
		{
			get { return center + size * 0.5f; }
		}

		/// <summary>
		/// Grows this box to the smallest one that holds both.
		/// </summary>
		public void Encapsulate(Bounds bounds)
		{
			Vector3 min = Vector3.Min(this.min, bounds.min);
			Vector3 max = Vector3.Max(this.max, bounds.max);
			center = (min + max) * 0.5f;
			size = max - min;
		}

		public override string ToString()
		{
			return "min " + min + ", max " + max;
		}
	}

	public class Renderer : Component
	{
		public Bounds bounds { get; set; }
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Collider : Component
	{
		public Bounds bounds { get; set; }
		public bool enabled { get; set; } = true;
	}
}
