// Stand-in for Unity's physics: colliders are spheres round their object's position, a rigidbody
// takes a force as one fixed step, and a ray meets the nearest active collider.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1f;
		public Vector3 velocity;

		// Unity's default force mode over one fixed step of 0.02 s.
		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * (0.02f / mass);
		}
	}

	public static class Physics
	{
		// A collider that holds the origin is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction * (1f / direction.magnitude);
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.objects) {
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					if (col == null || !go.activeSelf) {
						continue;
					}
					Vector3 toCentre = go.transform.position - origin;
					float along = Vector3.Dot (toCentre, d);
					float r2 = col.radius * col.radius;
					float miss2 = Vector3.Dot (toCentre, toCentre) - along * along;
					if (toCentre.magnitude <= col.radius || along < 0f || miss2 > r2) {
						continue;
					}
					float distance = along - (float)Math.Sqrt (r2 - miss2);
					if (distance < nearest) {
						nearest = distance;
						hitInfo.collider = col;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
