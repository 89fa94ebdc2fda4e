// Stand-in for the Unity engine (UnityEngine): rays, box colliders and the camera's screen rays.
// A ray meets the nearest collider of an active object; one that starts inside a box passes out of it.
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = Vector3.From(Num.Vector3.Normalize(direction.numerics)); }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			Ray ray = new Ray(origin, direction);
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject o in Engine.objects)
			{
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components)
				{
					float distance;
					if (c is Collider && ((Collider)c).Intersect(ray, out distance) && distance <= nearest)
					{
						nearest = distance;
						hitInfo.collider = (Collider)c;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	public abstract class Collider : Component
	{
		internal abstract bool Intersect(Ray ray, out float distance);
	}

	/// <summary>A box of the given size centred on its object and turned with it.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal override bool Intersect(Ray ray, out float distance)
		{
			Quaternion toLocal = transform.rotation.inverse;
			Num.Vector3 o = (toLocal * (ray.origin - transform.position)).numerics;
			Num.Vector3 d = (toLocal * ray.direction).numerics;
			Num.Vector3 half = size.numerics * 0.5f;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float a = o[axis], b = d[axis], h = half[axis];
				if (System.Math.Abs(b) < 1e-9f)
				{
					if (a < -h || a > h) { distance = 0f; return false; }
					continue;
				}
				float t1 = (-h - a) / b, t2 = (h - a) / b;
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			distance = near;
			return near >= 0f && near <= far;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>A straight projection: screen point (x, y) is x units right and y up of the
		/// camera, and the ray runs along the camera's forward axis.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + transform.rotation * new Vector3(position.x, position.y, 0f), transform.rotation * Vector3.forward);
		}
	}
}
