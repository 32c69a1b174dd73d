// Stand-in for the Unity engine (which cannot be had here): the built-in components the scripts use.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		/// <summary>Moves the object by velocity × deltaTime each frame; there is no gravity or collision.</summary>
		public Vector3 velocity;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	/// <summary>A box of size, centred on its object, that meets other colliders as a trigger.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs(transform.position[axis] - other.transform.position[axis]) * 2 >= size[axis] + other.size[axis])
					return false;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest collider box ahead of the origin, leaving out any box that holds the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			foreach (var box in Engine.Colliders())
			{
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = box.transform.position[axis] - box.size[axis] / 2, high = low + box.size[axis];
					float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > 0 && near <= far && near * length < hitInfo.distance)
					hitInfo = new RaycastHit { transform = box.transform, distance = near * length };
			}
			return hitInfo.transform != null;
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log(name + " plays a sound"); }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		/// <summary>In screen pixels, measured from the bottom left.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class HingeJoint2D : Behaviour { }

	public class DistanceJoint2D : Behaviour { }
}
