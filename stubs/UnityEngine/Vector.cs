// Stand-in for the Unity engine (not Unity itself): points and rotations.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Nothing here turns; the scripts only hand rotations on.
	public struct Quaternion { }
}
