// A plain stand-in for the Unity engine, so that the game's scripts run outside Unity.
namespace UnityEngine {

	/// <summary>
	/// Unlike Unity's vectors, these stub vectors have no arithmetic or == operators, only fields
	/// and the two conversions.
	/// </summary>
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
