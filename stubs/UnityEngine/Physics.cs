// Stand-in for the Unity engine: bodies, box colliders, rays and the camera that casts them.
// No gravity and no contact response: a body moves by its velocity, boxes only report overlaps.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse, VelocityChange }

	/// <summary>A body of mass 1.</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		internal Vector3 force, torque;

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);

		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force) force += f;
			else velocity += f;
		}

		/// <summary>Along the body's own axes.</summary>
		public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
			AddForce(transform.rotation * new Vector3(x, y, z), mode);

		public void AddTorque(float x, float y, float z) => torque += new Vector3(x, y, z);

		public void AddRelativeTorque(float x, float y, float z) => torque += transform.rotation * new Vector3(x, y, z);

		internal void Step(float seconds)
		{
			velocity += force * seconds;
			angularVelocity += torque * seconds;
			force = torque = Vector3.zero;
			transform.position += velocity * seconds;
		}
	}

	/// <summary>A box at its transform's position, localScale in size.</summary>
	public sealed class Collider : Component
	{
		public bool isTrigger;

		internal bool Overlaps(Collider other) =>
			Near(transform.position.x, other.transform.position.x, transform.localScale.x + other.transform.localScale.x)
			&& Near(transform.position.y, other.transform.position.y, transform.localScale.y + other.transform.localScale.y)
			&& Near(transform.position.z, other.transform.position.z, transform.localScale.z + other.transform.localScale.z);

		static bool Near(float a, float b, float sizes) => Math.Abs(a - b) < sizes / 2f;

		/// <summary>Distance along the ray where it enters the box, or null where it misses.</summary>
		internal float? Entry(Ray ray)
		{
			float near = 0f, far = float.MaxValue;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { transform.position.x, transform.position.y, transform.position.z };
			float[] size = { transform.localScale.x, transform.localScale.y, transform.localScale.z };
			for (int i = 0; i < 3; i++)
			{
				float low = centre[i] - size[i] / 2f, high = centre[i] + size[i] / 2f;
				if (direction[i] == 0f)
				{
					if (origin[i] < low || origin[i] > high) return null;
					continue;
				}
				float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : null;
		}
	}

	public sealed class Collision
	{
		internal Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest box that the ray passes.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			var nearest = PlayerLoop.Colliders()
				.Select(c => (collider: c, distance: c.Entry(ray)))
				.Where(h => h.distance != null)
				.OrderBy(h => h.distance)
				.FirstOrDefault();
			hit = new RaycastHit { transform = nearest.collider?.transform };
			return nearest.collider != null;
		}
	}

	public sealed class Camera : Component
	{
		public bool orthographic;

		/// <summary>The first camera in the scene.</summary>
		public static Camera main => PlayerLoop.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>One screen pixel is one world unit from the camera's position; the ray looks along z.</summary>
		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(transform.position + new Vector3(position.x, position.y, 0f), new Vector3(0f, 0f, 1f));
	}
}
