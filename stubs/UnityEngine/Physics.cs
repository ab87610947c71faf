// Stand-in for the Unity engine (not Unity itself): 2D bodies and box colliders, no gravity, colliders never block.
using System;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity { get; set; }
		public float drag { get; set; }
		Vector2 fuerza;

		public void AddForce (Vector2 force) { fuerza = new Vector2(fuerza.x + force.x, fuerza.y + force.y); }

		// The forces added since the last step become velocity (mass 1), drag slows it, the object moves.
		internal void Step (float dt) {
			float freno = Math.Max(0f, 1f - drag * dt);
			velocity = new Vector2((velocity.x + fuerza.x * dt) * freno, (velocity.y + fuerza.y * dt) * freno);
			fuerza = new Vector2(0f, 0f);
			var p = transform.position;
			transform.position = new Vector3(p.x + velocity.x * dt, p.y + velocity.y * dt, p.z);
		}
	}

	public class Collider2D : Component { }

	// A box centred on its object.
	public class BoxCollider2D : Collider2D {
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		public bool OverlapPoint (Vector2 point) {
			var p = transform.position;
			return Math.Abs(point.x - p.x) <= size.x / 2 && Math.Abs(point.y - p.y) <= size.y / 2;
		}

		internal bool Overlaps (BoxCollider2D other) {
			Vector2 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}
}
