// Stand-in for part of the Unity engine: rigidbodies, colliders, contacts and raycasts, a plain 2-D (XY) physics (written from the game's calls).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.m_parent)
				{
					Rigidbody rb = t.gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody;
					if (rb != null) return rb;
				}
				return null;
			}
		}

		// the collider as a box in its object's space (spheres answer false)
		internal virtual bool LocalBox(out Vector3 center, out Vector3 size) { center = Vector3.zero; size = Vector3.zero; return false; }

		public Bounds bounds
		{
			get
			{
				SphereCollider s = this as SphereCollider;
				if (s != null)
					return new Bounds(s.WorldCenter, Vector3.one * (s.WorldRadius * 2));
				Vector3 c, size;
				if (!LocalBox(out c, out size))
					return new Bounds(transform.position, Vector3.zero);
				return Physics.TransformBox(transform.localToWorldMatrix, c, size);
			}
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;

		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal float WorldRadius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		internal override bool LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; return true; }
	}

	// treated as the box of its mesh's bounds
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;

		internal override bool LocalBox(out Vector3 c, out Vector3 s)
		{
			Mesh mesh = sharedMesh;
			if (mesh == null)
			{
				MeshFilter mf = GetComponent(typeof(MeshFilter)) as MeshFilter;
				if (mf != null) mesh = mf.sharedMesh;
			}
			if (mesh == null) { c = Vector3.zero; s = Vector3.zero; return false; }
			Bounds b = mesh.bounds;
			c = b.center;
			s = b.size;
			return true;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get; internal set; }
		public Transform transform { get { return gameObject != null ? gameObject.transform : null; } }
	}

	public struct Ray
	{
		Vector3 m_origin, m_direction;

		public Ray(Vector3 origin, Vector3 direction) { m_origin = origin; m_direction = direction.normalized; }

		public Vector3 origin { get { return m_origin; } set { m_origin = value; } }
		public Vector3 direction { get { return m_direction; } set { m_direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return m_origin + m_direction * distance; }
		public override string ToString() { return "Origin: " + m_origin + ", Dir: " + m_direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Vector2 textureCoord;
		public Collider collider;

		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		// the jar is scaled for marbles about 2.5 units across, so gravity is stronger than 9.81 to let them drop in a second or so
		static readonly Vector3 s_defaultGravity = new Vector3(0, -30f, 0);
		public static Vector3 gravity = s_defaultGravity;

		const float ContactSkin = 0.02f;
		const int SolverIterations = 8;
		const float Friction = 0.1f;

		static HashSet<(Collider, Collider)> s_contacts = new HashSet<(Collider, Collider)>();

		internal static void Reset()
		{
			gravity = s_defaultGravity;
			s_contacts.Clear();
		}

		internal static Bounds TransformBox(Matrix4x4 m, Vector3 c, Vector3 size)
		{
			Vector3 e = size * 0.5f;
			Bounds b = new Bounds(m.MultiplyPoint(c), Vector3.zero);
			for (int i = 0; i < 8; i++)
				b.Encapsulate(m.MultiplyPoint(c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
			return b;
		}

		// ---- step ----

		class Body
		{
			public Rigidbody rb;
			public Vector3 pos, vel, prev;
		}

		class Shape
		{
			public Collider col;
			public Body body;
			public Vector3 offset;      // world centre minus the body's position (or the world centre when static)
			public bool sphere;
			public float r;             // sphere radius
			public Vector2 ax, ay;      // box axes in XY
			public float hx, hy;        // box half extents along them
			public float minX, maxX;

			public Vector2 Center { get { Vector3 c = body != null ? body.pos + offset : offset; return new Vector2(c.x, c.y); } }

			public void UpdateSpan()
			{
				Vector2 c = Center;
				float ex = sphere ? r : Math.Abs(ax.x) * hx + Math.Abs(ay.x) * hy;
				minX = c.x - ex - ContactSkin;
				maxX = c.x + ex + ContactSkin;
			}
		}

		static List<Shape> BuildShapes(Dictionary<Rigidbody, Body> bodies)
		{
			List<Shape> shapes = new List<Shape>();
			foreach (Collider col in Engine.LiveComponents<Collider>())
			{
				if (!col.enabled) continue;
				Shape s = new Shape();
				s.col = col;
				Rigidbody rb = col.attachedRigidbody;
				if (rb != null && !rb.m_destroyed && rb.gameObject.m_active)
				{
					Body b;
					if (!bodies.TryGetValue(rb, out b))
					{
						b = new Body { rb = rb, pos = rb.transform.position, vel = rb.velocity };
						bodies[rb] = b;
					}
					s.body = b;
				}
				Vector3 worldCenter;
				SphereCollider sc = col as SphereCollider;
				if (sc != null)
				{
					s.sphere = true;
					worldCenter = sc.WorldCenter;
					s.r = sc.WorldRadius;
				}
				else
				{
					Vector3 c, size;
					if (!col.LocalBox(out c, out size)) continue;
					Matrix4x4 m = col.transform.localToWorldMatrix;
					worldCenter = m.MultiplyPoint(c);
					Vector3 wx = m.MultiplyVector(new Vector3(1, 0, 0)), wy = m.MultiplyVector(new Vector3(0, 1, 0));
					Vector2 vx = new Vector2(wx.x, wx.y), vy = new Vector2(wy.x, wy.y);
					float lx = vx.magnitude, ly = vy.magnitude;
					s.ax = lx > 1e-6f ? vx / lx : new Vector2(1, 0);
					s.ay = ly > 1e-6f ? vy / ly : new Vector2(-s.ax.y, s.ax.x);
					s.hx = lx * Math.Abs(size.x) * 0.5f;
					s.hy = ly * Math.Abs(size.y) * 0.5f;
				}
				s.offset = s.body != null ? worldCenter - s.body.pos : worldCenter;
				shapes.Add(s);
			}
			return shapes;
		}

		// contact between two shapes in XY: normal from a to b and depth (negative when apart)
		static bool Contact(Shape a, Shape b, out Vector2 n, out float depth)
		{
			n = new Vector2(0, 1);
			depth = 0;
			if (a.sphere && b.sphere)
			{
				Vector2 d = b.Center - a.Center;
				float dist = d.magnitude;
				depth = a.r + b.r - dist;
				n = dist > 1e-6f ? d / dist : new Vector2(0, 1);
				return true;
			}
			if (!a.sphere && b.sphere)
			{
				bool ok = SphereBox(b, a, out n, out depth);
				n = -n;
				return ok;
			}
			if (a.sphere && !b.sphere)
				return SphereBox(a, b, out n, out depth);
			return BoxBox(a, b, out n, out depth);
		}

		// normal from the sphere to the box
		static bool SphereBox(Shape s, Shape box, out Vector2 n, out float depth)
		{
			Vector2 d = s.Center - box.Center;
			float u = d.x * box.ax.x + d.y * box.ax.y;
			float v = d.x * box.ay.x + d.y * box.ay.y;
			float cu = Mathf.Clamp(u, -box.hx, box.hx), cv = Mathf.Clamp(v, -box.hy, box.hy);
			if (cu != u || cv != v)
			{
				Vector2 closest = box.Center + box.ax * cu + box.ay * cv;
				Vector2 delta = closest - s.Center;
				float dist = delta.magnitude;
				n = dist > 1e-6f ? delta / dist : new Vector2(0, -1);
				depth = s.r - dist;
				return true;
			}
			// centre inside the box: out through the nearest face
			float px = box.hx - Math.Abs(u), py = box.hy - Math.Abs(v);
			if (px < py)
			{
				n = box.ax * (u > 0 ? -1f : 1f);
				depth = s.r + px;
			}
			else
			{
				n = box.ay * (v > 0 ? -1f : 1f);
				depth = s.r + py;
			}
			return true;
		}

		// boxes as their XY extents
		static bool BoxBox(Shape a, Shape b, out Vector2 n, out float depth)
		{
			Vector2 ca = a.Center, cb = b.Center;
			float ea = Math.Abs(a.ax.x) * a.hx + Math.Abs(a.ay.x) * a.hy, eb = Math.Abs(b.ax.x) * b.hx + Math.Abs(b.ay.x) * b.hy;
			float fa = Math.Abs(a.ax.y) * a.hx + Math.Abs(a.ay.y) * a.hy, fb = Math.Abs(b.ax.y) * b.hx + Math.Abs(b.ay.y) * b.hy;
			float ox = ea + eb - Math.Abs(cb.x - ca.x), oy = fa + fb - Math.Abs(cb.y - ca.y);
			if (ox < oy)
			{
				n = new Vector2(cb.x >= ca.x ? 1 : -1, 0);
				depth = ox < 0 && oy < 0 ? -(float)Math.Sqrt(ox * ox + oy * oy) : Math.Min(ox, oy);
			}
			else
			{
				n = new Vector2(0, cb.y >= ca.y ? 1 : -1);
				depth = ox < 0 && oy < 0 ? -(float)Math.Sqrt(ox * ox + oy * oy) : Math.Min(ox, oy);
			}
			return true;
		}

		static void Pairs(List<Shape> shapes, Action<Shape, Shape> visit)
		{
			foreach (Shape s in shapes) s.UpdateSpan();
			shapes.Sort((p, q) => p.minX.CompareTo(q.minX));
			for (int i = 0; i < shapes.Count; i++)
			{
				Shape a = shapes[i];
				for (int j = i + 1; j < shapes.Count && shapes[j].minX <= a.maxX; j++)
				{
					Shape b = shapes[j];
					if (a.body == null && b.body == null) continue;
					if (a.body == b.body) continue;
					visit(a, b);
				}
			}
		}

		// overlapping bodies are pushed apart (static shapes do not move)
		static void Separate(Shape a, Shape b)
		{
			Vector2 n;
			float depth;
			if (!Contact(a, b, out n, out depth) || depth <= 0) return;
			float wa = a.body != null ? 1 : 0, wb = b.body != null ? 1 : 0;
			float total = wa + wb;
			Vector3 n3 = new Vector3(n.x, n.y, 0);
			if (a.body != null) a.body.pos -= n3 * (depth * wa / total);
			if (b.body != null) b.body.pos += n3 * (depth * wb / total);
		}

		// touching bodies lose the velocity that brings them together, and some of their sliding
		static void Damp(Shape a, Shape b)
		{
			Vector2 n;
			float depth;
			if (!Contact(a, b, out n, out depth) || depth <= -ContactSkin) return;
			float wa = a.body != null ? 1 : 0, wb = b.body != null ? 1 : 0;
			float total = wa + wb;
			Vector3 n3 = new Vector3(n.x, n.y, 0);
			Vector3 va = a.body != null ? a.body.vel : Vector3.zero, vb = b.body != null ? b.body.vel : Vector3.zero;
			Vector3 rel = vb - va;
			float vn = Vector3.Dot(rel, n3);
			Vector3 fix = vn < 0 ? n3 * vn : Vector3.zero;
			Vector3 t = rel - n3 * vn;
			t.z = 0;
			fix += t * Friction;
			if (a.body != null) a.body.vel += fix * (wa / total);
			if (b.body != null) b.body.vel -= fix * (wb / total);
		}

		internal static void Step(float dt)
		{
			Dictionary<Rigidbody, Body> bodies = new Dictionary<Rigidbody, Body>();
			List<Shape> shapes = BuildShapes(bodies);
			foreach (Rigidbody rb in Engine.LiveComponents<Rigidbody>())
				if (!bodies.ContainsKey(rb))
					bodies[rb] = new Body { rb = rb, pos = rb.transform.position, vel = rb.velocity };

			// substeps keep a fast marble from passing through another or a wall
			float maxMove = 0;
			foreach (Body b in bodies.Values)
			{
				Vector3 v = b.rb.useGravity ? b.vel + gravity * dt : b.vel;
				maxMove = Math.Max(maxMove, v.magnitude * dt);
			}
			int steps = Math.Max(1, Math.Min(16, (int)Math.Ceiling(maxMove / 0.25f)));
			float h = dt / steps;

			// position-based: move, push apart, then take the velocity from the actual motion
			for (int s = 0; s < steps; s++)
			{
				foreach (Body b in bodies.Values)
				{
					b.prev = b.pos;
					if (b.rb.useGravity) b.vel += gravity * h;
					b.pos += b.vel * h;
				}
				for (int it = 0; it < SolverIterations; it++)
					Pairs(shapes, Separate);
				foreach (Body b in bodies.Values)
					b.vel = (b.pos - b.prev) / h;
				Pairs(shapes, Damp);
			}

			foreach (Body b in bodies.Values)
			{
				b.rb.velocity = b.vel;
				b.rb.transform.position = b.pos;
			}

			// contacts: new ones raise OnCollisionEnter, ended ones OnCollisionExit
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Pairs(shapes, (a, b) =>
			{
				Vector2 n;
				float depth;
				if (Contact(a, b, out n, out depth) && depth > -ContactSkin)
				{
					now.Add(a.col.m_gameObject.m_order <= b.col.m_gameObject.m_order ? (a.col, b.col) : (b.col, a.col));
				}
			});

			List<(Collider, Collider)> ended = new List<(Collider, Collider)>();
			foreach (var p in s_contacts)
				if (!now.Contains(p)) ended.Add(p);
			List<(Collider, Collider)> begun = new List<(Collider, Collider)>();
			foreach (var p in now)
				if (!s_contacts.Contains(p)) begun.Add(p);
			begun.Sort((p, q) => Order(p).CompareTo(Order(q)));
			s_contacts = now;

			foreach (var p in ended)
				if (Alive(p.Item1) && Alive(p.Item2))
				{
					Engine.SendToObject(p.Item1.m_gameObject, "OnCollisionExit", MakeCollision(p.Item2));
					if (Alive(p.Item1) && Alive(p.Item2))
						Engine.SendToObject(p.Item2.m_gameObject, "OnCollisionExit", MakeCollision(p.Item1));
				}
			foreach (var p in begun)
			{
				if (!Alive(p.Item1) || !Alive(p.Item2)) continue;
				Engine.SendToObject(p.Item1.m_gameObject, "OnCollisionEnter", MakeCollision(p.Item2));
				if (Alive(p.Item1) && Alive(p.Item2))
					Engine.SendToObject(p.Item2.m_gameObject, "OnCollisionEnter", MakeCollision(p.Item1));
			}
		}

		static long Order((Collider, Collider) p) { return p.Item1.m_gameObject.m_order * 1000003L + p.Item2.m_gameObject.m_order; }

		static bool Alive(Collider c) { return !c.m_destroyed && !c.m_gameObject.m_destroyed && c.m_gameObject.m_active && c.enabled; }

		static Collision MakeCollision(Collider other)
		{
			return new Collision { gameObject = other.m_gameObject, collider = other, rigidbody = other.attachedRigidbody };
		}

		// ---- raycasts ----

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			List<RaycastHit> hits = CastAll(origin, direction, distance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray) { return CastAll(ray.origin, ray.direction, Mathf.Infinity, DefaultRaycastLayers).ToArray(); }

		// every hit, nearest first
		static List<RaycastHit> CastAll(Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return hits;
			foreach (Collider col in Engine.LiveComponents<Collider>())
			{
				if (!col.enabled || ((1 << col.m_gameObject.layer) & layerMask) == 0) continue;
				RaycastHit hit;
				if (Intersect(col, origin, dir, out hit) && hit.distance <= distance)
					hits.Add(hit);
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits;
		}

		static bool Intersect(Collider col, Vector3 origin, Vector3 dir, out RaycastHit hit)
		{
			hit = new RaycastHit();
			SphereCollider sc = col as SphereCollider;
			if (sc != null)
			{
				Vector3 c = sc.WorldCenter;
				float r = sc.WorldRadius;
				Vector3 oc = origin - c;
				float b = Vector3.Dot(oc, dir), cc = Vector3.Dot(oc, oc) - r * r;
				if (cc <= 0) return false; // starts inside
				float disc = b * b - cc;
				if (disc < 0) return false;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0) return false;
				hit.point = origin + dir * t;
				hit.distance = t;
				hit.normal = (hit.point - c).normalized;
				hit.collider = col;
				return true;
			}

			Vector3 center, size;
			if (!col.LocalBox(out center, out size)) return false;
			Matrix4x4 m = col.transform.localToWorldMatrix;
			Matrix4x4 inv = m.inverse;
			Vector3 lo = inv.MultiplyPoint(origin), ld = inv.MultiplyVector(dir);
			Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
			float tEnter = float.NegativeInfinity, tExit = float.PositiveInfinity;
			int axis = -1;
			float sign = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ld[i]) < 1e-9f)
				{
					if (lo[i] < min[i] || lo[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - lo[i]) / ld[i], t2 = (max[i] - lo[i]) / ld[i];
				float s = -1;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; s = 1; }
				if (t1 > tEnter) { tEnter = t1; axis = i; sign = s; }
				if (t2 < tExit) tExit = t2;
				if (tEnter > tExit) return false;
			}
			if (axis < 0 || tEnter < 0) return false; // starts inside
			Vector3 lp = lo + ld * tEnter;
			Vector3 ln = Vector3.zero;
			ln[axis] = sign;
			hit.point = origin + dir * tEnter;
			hit.distance = tEnter;
			hit.normal = m.MultiplyVector(ln).normalized;
			hit.collider = col;
			// the hit point's place across the face, 0..1
			int ua = axis == 0 ? 2 : 0, va = axis == 1 ? 2 : 1;
			hit.textureCoord = new Vector2(
				size[ua] != 0 ? (lp[ua] - min[ua]) / size[ua] : 0.5f,
				size[va] != 0 ? (lp[va] - min[va]) / size[va] : 0.5f);
			return true;
		}
	}
}
