// Stand-in for part of the Unity engine: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour and the script attributes (written from the game's calls).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string m_name = "";
		internal bool m_destroyed;
		internal bool m_pendingDestroy;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// copy of a non-scene object (material, mesh, texture...) for Instantiate
		internal virtual Object CopyAsset() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DestroyObject(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go != null) go.m_dontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in Engine.FindLive(type))
				return o;
			return null;
		}

		public static Object[] FindObjectsOfType(Type type) { return MakeArray(type, Engine.FindLive(type)); }
		public static Object[] FindSceneObjectsOfType(Type type) { return MakeArray(type, Engine.FindLive(type)); }

		// the array's element type is the asked type, so the game's casts ((BallEmitter[])...) hold
		static Object[] MakeArray(Type type, List<Object> found)
		{
			Type elem = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
			Object[] arr = (Object[])Array.CreateInstance(elem, found.Count);
			for (int i = 0; i < found.Count; i++) arr[i] = found[i];
			return arr;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_active = true;
		internal bool m_isAsset;
		internal bool m_dontDestroyOnLoad;
		internal long m_order;
		Transform m_transform;
		string m_tag = "Untagged";

		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			m_isAsset = asset;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			if (!asset) Engine.Register(this);
		}

		public string tag { get { return m_tag; } set { m_tag = value; } }
		public bool CompareTag(string tag) { return m_tag == tag; }

		// Unity 3.x: the flag of this object alone
		public bool active
		{
			get { return m_active; }
			set
			{
				if (m_active == value) return;
				m_active = value;
				if (m_isAsset || m_destroyed) return;
				if (value) Engine.Activate(this);
				else Engine.Deactivate(this);
			}
		}

		public Transform transform { get { return m_transform; } }
		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public Rigidbody rigidbody { get { return GetComponent(typeof(Rigidbody)) as Rigidbody; } }
		public Camera camera { get { return GetComponent(typeof(Camera)) as Camera; } }
		public GameObject gameObject { get { return this; } }

		public Component AddComponent(Type type)
		{
			// Unity adds what [RequireComponent] names first
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (rc.m_Type0 != null && GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
				if (rc.m_Type1 != null && GetComponent(rc.m_Type1) == null) AddComponent(rc.m_Type1);
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = this;
			m_components.Add(c);
			if (!m_isAsset && m_active)
				Engine.Wake(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
				if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }

		public Component GetComponentInChildren(Type type)
		{
			if (m_active)
			{
				Component c = GetComponent(type);
				if (c != null) return c;
			}
			foreach (Transform t in transform.m_children)
			{
				Component c = t.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInChildren<T>() where T : Component { return GetComponentInChildren(typeof(T)) as T; }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.LiveObjects())
				if (go.m_active && go.name == name) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public Renderer renderer { get { return m_gameObject.renderer; } }
		public Collider collider { get { return m_gameObject.collider; } }
		public Rigidbody rigidbody { get { return m_gameObject.rigidbody; } }
		public Camera camera { get { return m_gameObject.camera; } }

		public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

		public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return m_gameObject.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() where T : Component { return m_gameObject.GetComponentInChildren<T>(); }

		// after Instantiate copied the fields of src into this
		internal virtual void OnCopied(Component src) { }
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb == null || m_destroyed || m_gameObject.m_isAsset || !m_gameObject.m_active || !mb.m_awoken) return;
				if (value) Engine.Enable(mb);
				else Engine.Disable(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;
		internal bool m_enableSent;

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();
		Vector3 m_localPosition;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value.Safe; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
				return m_parent != null ? m_parent.localToWorldMatrix * m : m;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 position
		{
			get { return m_parent != null ? m_parent.localToWorldMatrix.MultiplyPoint(m_localPosition) : m_localPosition; }
			set { m_localPosition = m_parent != null ? m_parent.worldToLocalMatrix.MultiplyPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
			set { m_localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value.Safe : value.Safe; }
		}

		public Vector3 lossyScale
		{
			get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale; }
		}

		public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint(p); }

		// setting the parent keeps the world position, rotation and (as far as it can) scale
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (m_parent == value) return;
				Vector3 pos = position;
				Quaternion rot = rotation;
				Vector3 scale = lossyScale;
				SetParentKeepLocal(value);
				position = pos;
				rotation = rot;
				if (m_parent != null)
				{
					Vector3 ps = m_parent.lossyScale;
					m_localScale = new Vector3(ps.x != 0 ? scale.x / ps.x : scale.x, ps.y != 0 ? scale.y / ps.y : scale.y, ps.z != 0 ? scale.z / ps.z : scale.z);
				}
				else
					m_localScale = scale;
			}
		}

		internal void SetParentKeepLocal(Transform p)
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = p;
			if (p != null) p.m_children.Add(this);
		}

		public int childCount { get { return m_children.Count; } }
		public int GetChildCount() { return m_children.Count; }
		public Transform GetChild(int index) { return m_children[index]; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}
