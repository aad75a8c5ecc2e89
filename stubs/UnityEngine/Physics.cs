// Stand-in for Unity's physics, done plainly: bodies with velocity and gravity, forces, sphere
// colliders (CapsuleCollider's radius), ray casts and overlap tests. No real physics engine.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		public bool freezeRotation;

		Vector3 force;

		// Impulse: dv = F / m at once; Force: dv = F * dt / m at the next physics step.
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse) velocity = velocity + force / mass;
			else this.force = this.force + force;
		}
		public void AddRelativeForce (Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * force, mode); }
		public void AddForceAtPosition (Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) { AddForce(force, mode); }

		// Pushes away from the centre, less with distance, not at all beyond the radius.
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0)
		{
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (distance > explosionRadius) return;
			AddForce(away.normalized * explosionForce * (1 - distance / explosionRadius));
		}

		internal void Move ()
		{
			velocity = velocity + force * Time.deltaTime / mass;
			force = Vector3.zero;
			if (useGravity) velocity.y -= 9.81f * Time.deltaTime;
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public class ConstantForce : Component
	{
		// Kept, nothing more: the stand-in does not turn bodies.
		public Vector3 relativeTorque;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	// Every collider here is a sphere around its object's position.
	public class Collider : Component
	{
		internal virtual float Radius { get { return 0.5f; } }

		// The nearest Rigidbody on this object or a parent.
		public Rigidbody attachedRigidbody
		{
			get {
				for (Transform t = transform; t; t = t.parent)
					if (t.gameObject.rigidbody) return t.gameObject.rigidbody;
				return null;
			}
		}
		public new Rigidbody rigidbody { get { return attachedRigidbody; } }

		internal bool Overlaps (Vector3 centre, float radius)
		{
			return Vector3.Distance(transform.position, centre) < Radius + radius;
		}

		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 toCentre = transform.position - ray.origin;
			float along = Vector3.Dot(toCentre, ray.direction);
			float missSq = Vector3.Dot(toCentre, toCentre) - along * along;
			if (missSq > Radius * Radius) return false;
			float distance = along - (float)Math.Sqrt(Radius * Radius - missSq);
			if (distance < 0 || distance > maxDistance) return false;
			hitInfo.collider = this;
			hitInfo.distance = distance;
			hitInfo.point = ray.origin + ray.direction * distance;
			return true;
		}
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			return Engine.All<Collider>().FindAll(c => c.Overlaps(position, radius)).ToArray();
		}
	}
}
