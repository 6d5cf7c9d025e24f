// Stand-in for the Unity engine: the value types the scripts use.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		// allowInverse lets a negative width or height count as the same rectangle turned over.
		public bool Contains (Vector3 point, bool allowInverse) {
			float left = x, right = x + width, bottom = y, top = y + height;
			if (allowInverse && right < left) { left = right; right = x; }
			if (allowInverse && top < bottom) { bottom = top; top = y; }
			return point.x >= left && point.x < right && point.y >= bottom && point.y < top;
		}
	}
}
