// A plain stand-in for the Unity engine, so that the game's scripts run outside Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	//A body of mass 1
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1;

		public void AddForce (Vector2 force) {
			velocity.x += force.x * Player.frameTime;
			velocity.y += force.y * Player.frameTime;
		}
	}

	//A box of that size around the object's position
	public class Collider2D : Component {
		public bool isTrigger;
		public Vector2 size = new Vector2 (1, 1);
	}

	public class EdgeCollider2D : Collider2D {
	}

	public class Collision2D {
		public GameObject gameObject { get; }

		internal Collision2D (GameObject gameObject) {
			this.gameObject = gameObject;
		}
	}

	static class Physics2D {
		const float gravity = 9.81f;
		internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();

		//Moves the bodies, then tells both objects of each pair that starts to overlap
		internal static void Step (float time) {
			List<Collider2D> colliders = new List<Collider2D> ();
			foreach (GameObject gameObject in Player.objects) {
				Rigidbody2D body = gameObject.GetComponent<Rigidbody2D> ();
				if (body != null && !body.isKinematic) {
					body.velocity.y -= gravity * body.gravityScale * time;
					gameObject.transform.position.x += body.velocity.x * time;
					gameObject.transform.position.y += body.velocity.y * time;
				}
				Collider2D collider = gameObject.GetComponent<Collider2D> ();
				if (collider != null)
					colliders.Add (collider);
			}
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders [i];
					Collider2D b = colliders [j];
					if (a.GetComponent<Rigidbody2D> () == null && b.GetComponent<Rigidbody2D> () == null)
						continue;
					if (!Overlap (a, b))
						contacts.Remove ((a, b));
					else if (contacts.Add ((a, b))) {
						if (a.isTrigger || b.isTrigger) {
							a.gameObject.SendMessage ("OnTriggerEnter2D", b);
							b.gameObject.SendMessage ("OnTriggerEnter2D", a);
						} else {
							a.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D (b.gameObject));
							b.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D (a.gameObject));
						}
					}
				}
			}
		}

		static bool Overlap (Collider2D a, Collider2D b) {
			Vector3 p = a.transform.position;
			Vector3 q = b.transform.position;
			return Math.Abs (p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs (p.y - q.y) < (a.size.y + b.size.y) / 2;
		}
	}

	//A 3-D box of that size around the object's position
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		//Hits the collider whose box holds the ray's point
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			foreach (GameObject gameObject in Player.objects) {
				Collider collider = gameObject.GetComponent<Collider> ();
				if (collider == null)
					continue;
				Vector3 p = gameObject.transform.position;
				if (Math.Abs (ray.origin.x - p.x) <= collider.size.x / 2 && Math.Abs (ray.origin.y - p.y) <= collider.size.y / 2) {
					hitInfo.collider = collider;
					return true;
				}
			}
			return false;
		}
	}

	public class Camera {
		const float pixelsPerUnit = 32;

		public static Camera main { get; } = new Camera ();

		//Pixels from the screen's bottom-left corner to world units, the screen's centre at (0,0)
		public Ray ScreenPointToRay (Vector3 position) {
			Ray ray = new Ray ();
			ray.origin = new Vector3 ((position.x - Screen.width / 2f) / pixelsPerUnit, (position.y - Screen.height / 2f) / pixelsPerUnit, 0);
			return ray;
		}
	}
}
