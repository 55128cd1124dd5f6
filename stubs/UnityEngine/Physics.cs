// Stand-in for the Unity engine, not Unity itself: plain physics. Bodies fall unless they touch a
// solid static collider, move by their velocity, and report the overlaps that begin.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f / mass;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// True when the two boxes overlap by more than the margin; a negative margin also counts
		/// boxes that only touch.
		/// </summary>
		internal bool Overlaps(BoxCollider other, float margin)
		{
			Vector3 distance = transform.position + center - other.transform.position - other.center;
			Vector3 reach = (size + other.size) * 0.5f;
			return System.Math.Abs(distance.x) < reach.x - margin && System.Math.Abs(distance.y) < reach.y - margin && System.Math.Abs(distance.z) < reach.z - margin;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	internal static class Physics
	{
		const float gravity = 9.81f;
		static HashSet<(BoxCollider, BoxCollider)> overlapping = new HashSet<(BoxCollider, BoxCollider)>();

		internal static void Simulate()
		{
			List<BoxCollider> colliders = Engine.Active().Select(o => o.GetComponent<BoxCollider>()).Where(c => c != null).ToList();
			List<Rigidbody> bodies = colliders.Select(c => c.GetComponent<Rigidbody>()).ToList();
			List<BoxCollider> solidStatic = colliders.Where((c, i) => !c.isTrigger && bodies[i] == null).ToList();
			for (int i = 0; i < colliders.Count; i++)
			{
				Rigidbody body = bodies[i];
				if (body == null)
				{
					continue;
				}
				if (body.useGravity && !solidStatic.Any(c => colliders[i].Overlaps(c, -0.01f)))
				{
					// Gravity pauses while the body touches any static solid, even from the side.
					body.velocity.y -= gravity * Time.deltaTime;
				}
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider a = colliders[i], b = colliders[j];
					Rigidbody bodyA = bodies[i], bodyB = bodies[j];
					if ((bodyA == null && bodyB == null) || !a.Overlaps(b, 0))
					{
						continue;
					}
					now.Add((a, b));
					if (overlapping.Contains((a, b)))
					{
						continue;
					}
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
						continue;
					}
					// Velocities are swapped whatever the masses. A body hitting a static solid
					// stops dead and is not pushed out, unlike Unity.
					if (bodyA != null && bodyB != null)
					{
						Vector3 velocity = bodyA.velocity;
						bodyA.velocity = bodyB.velocity;
						bodyB.velocity = velocity;
					}
					else
					{
						(bodyA ?? bodyB).velocity = Vector3.zero;
					}
					a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
					b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
			overlapping = now;
		}
	}
}
