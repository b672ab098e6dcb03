// Engine stand-in (not the engine): bodies that fall onto solid boxes, box colliders, trigger
// contacts and circle queries. No rotation and no sideways collision.
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		public float gravityScale = 1f;

		// A force for one fixed step.
		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * (Time.deltaTime / mass);
		}

		// Moves the body by its velocity under gravity; a body that falls onto the top of a solid
		// collider below it rests there.
		internal void Step()
		{
			velocity.y -= 9.81f * gravityScale * Time.deltaTime;
			var box = GetComponent<BoxCollider2D>();
			float bottom = box == null ? 0 : box.min.y;
			transform.position = transform.position + (Vector3)(velocity * Time.deltaTime);
			if (box == null || velocity.y > 0)
				return;
			foreach (var solid in Physics2D.Colliders().Where(c => !c.isTrigger && c.gameObject != gameObject))
			{
				if (box.min.x < solid.max.x && box.max.x > solid.min.x && bottom >= solid.max.y - 0.001f && box.min.y < solid.max.y)
				{
					transform.position = transform.position + new Vector3(0, solid.max.y - box.min.y, 0);
					velocity.y = 0;
				}
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	// A box of size (in the object's scale) around the object's position plus offset.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		Vector2 center { get { return transform.position + Vector3.Scale(transform.lossyScale, offset); } }
		Vector2 half { get { var s = transform.lossyScale; return new Vector2(Mathf.Abs(size.x * s.x) / 2, Mathf.Abs(size.y * s.y) / 2); } }
		internal Vector2 min { get { return center + half * -1; } }
		internal Vector2 max { get { return center + half; } }

		internal bool Overlaps(BoxCollider2D other)
		{
			return min.x < other.max.x && max.x > other.min.x && min.y < other.max.y && max.y > other.min.y;
		}
	}

	public static class Physics2D
	{
		// The enabled colliders of the scene's active objects.
		internal static BoxCollider2D[] Colliders()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider2D>()).Where(c => c.enabled).ToArray();
		}

		// A collider on one of the mask's layers within radius of point, or null.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return Colliders().FirstOrDefault(c =>
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					return false;
				float dx = System.Math.Max(c.min.x - point.x, System.Math.Max(0, point.x - c.max.x));
				float dy = System.Math.Max(c.min.y - point.y, System.Math.Max(0, point.y - c.max.y));
				return dx * dx + dy * dy <= radius * radius;
			});
		}
	}
}
