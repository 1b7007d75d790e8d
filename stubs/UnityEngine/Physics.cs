// Stand-in for the Unity engine: the camera, boxes, bodies and the raycast that the game's scripts use.
// Every box is axis-aligned around its object's position, with the size that the scene gives it.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The first active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (Camera camera in Engine.Active<Camera>())
				{
					if (camera.gameObject.tag == "MainCamera")
						return camera;
				}
				return null;
			}
		}

		// Orthographic: screen pixels from the bottom left to world units around the camera.
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (2 * point.x / Screen.width - 1) * halfWidth,
				centre.y + (2 * point.y / Screen.height - 1) * orthographicSize, centre.z + point.z);
		}

		public Ray ScreenPointToRay(Vector3 point)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(point.x, point.y, 0)) };
		}
	}

	// A ray of an orthographic camera: it runs along +z from its origin.
	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest active 3D Collider in front of the ray whose box holds the ray's x and y.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider collider in Engine.Active<Collider>())
			{
				Vector3 at = collider.transform.position;
				float distance = at.z - ray.origin.z;
				if (distance >= 0 && distance < nearest && System.Math.Abs(at.x - ray.origin.x) * 2 <= collider.size.x
					&& System.Math.Abs(at.y - ray.origin.y) * 2 <= collider.size.y)
				{
					nearest = distance;
					hit.transform = collider.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public class Collider : Component
	{
		public Vector3 size;
	}

	public class Collider2D : Behaviour
	{
		public Vector3 size;
	}

	public class Renderer : Component
	{
		public Vector3 size;

		public Bounds bounds
		{
			get { return new Bounds { extents = new Vector3(size.x / 2, size.y / 2, size.z / 2) }; }
		}
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		internal float fallSpeed;

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}
	}
}
