// Stand-in for part of the Unity engine: the player loop (frames, messages, Instantiate, Destroy, level loads) and Time; Engine is the host's side, not Unity's.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static float FrameTime = 1f / 30f;
		public static Action<string> OnLoadLevel;
		public static List<string> Levels = new List<string>();

		static List<GameObject> s_objects = new List<GameObject>();
		static long s_order;
		static List<Object> s_destroyQueue = new List<Object>();
		static List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static string s_pendingLevel;
		static Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

		class InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public long order;
		}

		public static GameObject CreatePrefab(string name) { return new GameObject(name, true); }

		public static void Reset()
		{
			foreach (GameObject go in s_objects)
			{
				go.m_destroyed = true;
				foreach (Component c in go.m_components) c.m_destroyed = true;
			}
			s_objects.Clear();
			s_destroyQueue.Clear();
			s_invokes.Clear();
			s_pendingLevel = null;
			s_order = 0;
			OnLoadLevel = null;
			Levels.Clear();
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			Application.Reset();
			PlayerPrefs.Reset();
			Debug.Messages.Clear();
			Physics.Reset();
		}

		public static void SetFocus(bool focused)
		{
			foreach (MonoBehaviour mb in AwakeBehaviours())
				Send(mb, "OnApplicationFocus", focused);
		}

		// a native plugin's UnitySendMessage(objectName, method, message): the named object's scripts get the call
		public static void SendMessage(string objectName, string method, string message)
		{
			GameObject go = GameObject.Find(objectName);
			if (go != null)
				SendToObject(go, method, message);
		}

		// one frame of the player loop
		public static void Frame()
		{
			Time.Advance(FrameTime);

			List<GameObject> objs = new List<GameObject>(s_objects);
			foreach (GameObject go in objs)
				foreach (MonoBehaviour mb in Behaviours(go))
					if (mb.m_awoken && !mb.m_started && mb.m_enabled && go.m_active && !mb.m_destroyed && !go.m_destroyed && !mb.m_pendingDestroy && !go.m_pendingDestroy)
					{
						mb.m_started = true;
						Send(mb, "Start");
					}

			foreach (GameObject go in objs)
				foreach (MonoBehaviour mb in Behaviours(go))
					if (mb.m_started && mb.m_enabled && go.m_active && !mb.m_destroyed && !go.m_destroyed)
						Send(mb, "Update");

			if (Time.deltaTime > 0)
				Physics.Step(Time.deltaTime);

			foreach (GameObject go in new List<GameObject>(s_objects))
				foreach (MonoBehaviour mb in Behaviours(go))
					if (mb.m_started && mb.m_enabled && go.m_active && !mb.m_destroyed && !go.m_destroyed)
						Send(mb, "LateUpdate");

			RenderCameras();
			RunInvokes();
			ProcessDestroys();

			if (s_pendingLevel != null)
			{
				string level = s_pendingLevel;
				s_pendingLevel = null;
				DoLoadLevel(level);
			}
		}

		// ---- objects ----

		internal static void Register(GameObject go)
		{
			go.m_order = ++s_order;
			s_objects.Add(go);
		}

		internal static List<GameObject> LiveObjects() { return new List<GameObject>(s_objects); }

		internal static List<Object> FindLive(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in s_objects)
			{
				if (go.m_destroyed || !go.m_active) continue;
				if (type.IsInstanceOfType(go)) { found.Add(go); continue; }
				foreach (Component c in go.m_components)
					if (!c.m_destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			return found;
		}

		static List<MonoBehaviour> Behaviours(GameObject go)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in go.m_components)
				if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static List<MonoBehaviour> AwakeBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in s_objects)
				if (go.m_active && !go.m_destroyed)
					foreach (MonoBehaviour mb in Behaviours(go))
						if (mb.m_awoken && !mb.m_destroyed) list.Add(mb);
			return list;
		}

		internal static List<T> LiveComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in s_objects)
				if (go.m_active && !go.m_destroyed)
					foreach (Component c in go.m_components)
						if (c is T && !c.m_destroyed) list.Add((T)c);
			return list;
		}

		// ---- lifecycle ----

		internal static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.m_awoken || mb.m_destroyed) return;
			mb.m_awoken = true;
			Send(mb, "Awake");
			if (mb.m_enabled && !mb.m_destroyed && mb.m_gameObject.m_active)
				Enable(mb);
		}

		internal static void Enable(MonoBehaviour mb)
		{
			if (mb.m_enableSent) return;
			mb.m_enableSent = true;
			Send(mb, "OnEnable");
		}

		internal static void Disable(MonoBehaviour mb)
		{
			if (!mb.m_enableSent) return;
			mb.m_enableSent = false;
			Send(mb, "OnDisable");
		}

		internal static void Activate(GameObject go)
		{
			foreach (MonoBehaviour mb in Behaviours(go))
			{
				if (!go.m_active || go.m_destroyed) return;
				if (!mb.m_awoken) Wake(mb);
				else if (mb.m_enabled && !mb.m_destroyed) Enable(mb);
			}
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour mb in Behaviours(go))
				if (mb.m_awoken && !mb.m_destroyed) Disable(mb);
		}

		static MethodInfo FindMethod(Type type, string name, int argc)
		{
			MethodInfo found;
			if (s_methods.TryGetValue((type, name), out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == argc || (n == 0 && found == null)) found = m;
					if (n == argc) break;
				}
				if (found != null) break;
			}
			s_methods[(type, name)] = found;
			return found;
		}

		// sends a Unity message by name (private methods too); an exception is logged and the loop goes on, as in Unity
		internal static void Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), message, args.Length);
			if (m == null) return;
			object[] callArgs = m.GetParameters().Length == 0 ? null : args;
			try
			{
				m.Invoke(mb, callArgs);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException ?? e;
				string trace = string.Join("\n", Array.FindAll((inner.StackTrace ?? "").Split('\n'), l => !l.Contains(" System.Reflection.") && !l.Contains("InvokeStub_")));
				Debug.LogError(inner.GetType().FullName + ": " + inner.Message + "\n" + trace.TrimEnd());
			}
		}

		internal static void SendToObject(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour mb in Behaviours(go))
				if (mb.m_awoken && !mb.m_destroyed && !go.m_destroyed)
					Send(mb, message, args);
		}

		internal static void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour mb in AwakeBehaviours())
				if (!mb.m_destroyed) Send(mb, message, args);
		}

		static void RenderCameras()
		{
			List<Camera> cams = LiveComponents<Camera>();
			cams.RemoveAll(c => !c.enabled);
			cams.Sort((a, b) => a.depth != b.depth ? a.depth.CompareTo(b.depth) : a.m_gameObject.m_order.CompareTo(b.m_gameObject.m_order));
			foreach (Camera cam in cams)
			{
				if (cam.m_destroyed || !cam.enabled) continue;
				foreach (MonoBehaviour mb in Behaviours(cam.m_gameObject))
					if (mb.m_awoken && mb.m_enabled && !mb.m_destroyed) Send(mb, "OnPreCull");
				if (cam.m_destroyed || !cam.enabled) continue; // a camera turned off in its OnPreCull does not render
				foreach (MonoBehaviour mb in Behaviours(cam.m_gameObject))
					if (mb.m_awoken && mb.m_enabled && !mb.m_destroyed) Send(mb, "OnPostRender");
			}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			s_invokes.Add(new InvokeEntry { target = mb, method = method, due = Time.time + delay, order = ++s_order });
		}

		static void RunInvokes()
		{
			List<InvokeEntry> due = s_invokes.FindAll(e => e.due <= Time.time);
			if (due.Count == 0) return;
			s_invokes.RemoveAll(e => e.due <= Time.time);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
			foreach (InvokeEntry e in due)
				if (!e.target.m_destroyed && e.target.m_gameObject.m_active)
				{
					MethodInfo m = FindMethod(e.target.GetType(), e.method, 0);
					if (m == null)
						Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
					else
						Send(e.target, e.method);
				}
		}

		// ---- Destroy ----

		internal static void Destroy(Object obj)
		{
			if (Object.IsNull(obj) || obj.m_pendingDestroy) return;
			obj.m_pendingDestroy = true;
			s_destroyQueue.Add(obj);
		}

		static void ProcessDestroys()
		{
			while (s_destroyQueue.Count > 0)
			{
				List<Object> list = new List<Object>(s_destroyQueue);
				s_destroyQueue.Clear();
				foreach (Object o in list)
				{
					if (o is GameObject) DestroyNow((GameObject)o);
					else if (o is Component) DestroyNow((Component)o);
					else o.m_destroyed = true;
				}
			}
		}

		static void DestroyNow(GameObject go)
		{
			if (go.m_destroyed) return;
			foreach (Transform child in new List<Transform>(go.transform.m_children))
				DestroyNow(child.gameObject);
			foreach (MonoBehaviour mb in Behaviours(go))
				if (mb.m_awoken && !mb.m_destroyed)
				{
					Disable(mb);
					Send(mb, "OnDestroy");
				}
			go.transform.SetParentKeepLocal(null);
			foreach (Component c in go.m_components) c.m_destroyed = true;
			go.m_destroyed = true;
			s_objects.Remove(go);
		}

		static void DestroyNow(Component c)
		{
			if (c.m_destroyed || c is Transform) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.m_awoken)
			{
				Disable(mb);
				Send(mb, "OnDestroy");
			}
			c.m_destroyed = true;
			c.m_gameObject.m_components.Remove(c);
		}

		// ---- levels ----

		internal static void RequestLoadLevel(string name) { s_pendingLevel = name; }

		static void DoLoadLevel(string name)
		{
			foreach (GameObject go in new List<GameObject>(s_objects))
				if (!go.m_destroyed && go.transform.m_parent == null && !go.m_dontDestroyOnLoad)
					DestroyNow(go);
			s_invokes.RemoveAll(e => e.target.m_destroyed);
			Application.SetLoadedLevel(Levels.IndexOf(name), name);
			Time.LevelLoaded();
			if (OnLoadLevel != null)
				OnLoadLevel(name);
			SendToAll("OnLevelWasLoaded", Application.loadedLevel);
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.IsNull(original))
				throw new ArgumentException("The thing you want to instantiate is null.");
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if (srcGo == null && srcComp == null)
			{
				Object asset = original.CopyAsset();
				asset.m_pendingDestroy = false;
				asset.name = original.name + "(Clone)";
				return asset;
			}
			if (srcGo == null) srcGo = srcComp.gameObject;

			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			List<GameObject> created = new List<GameObject>();
			GameObject copy = CopyTree(srcGo, null, map, pairs, created);
			copy.name = srcGo.name + "(Clone)";
			if (position.HasValue) copy.transform.localPosition = position.Value;
			if (rotation.HasValue) copy.transform.localRotation = rotation.Value;

			foreach (KeyValuePair<Component, Component> p in pairs)
			{
				ObjectCopier.CopyFields(p.Key, p.Value, map);
				p.Value.OnCopied(p.Key);
			}

			foreach (GameObject go in created)
				foreach (Component c in new List<Component>(go.m_components))
					if (go.m_active && !go.m_destroyed && !c.m_destroyed)
						Wake(c);

			return srcComp != null ? (Object)map[srcComp] : copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs, List<GameObject> created)
		{
			GameObject go = new GameObject(src.name, false);
			go.tag = src.tag;
			go.layer = src.layer;
			go.m_active = src.m_active;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform st = src.transform, dt = go.transform;
			dt.localPosition = st.localPosition;
			dt.localRotation = st.localRotation;
			dt.localScale = st.localScale;
			dt.SetParentKeepLocal(parent);
			created.Add(go);
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_gameObject = go;
				go.m_components.Add(nc);
				map[c] = nc;
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform child in st.m_children)
				CopyTree(child.gameObject, dt, map, pairs, created);
			return go;
		}
	}

	// copies a component's fields the way Unity's serialisation does: for game scripts the public
	// (and [SerializeField]) fields of types Unity keeps; the stand-in's own components copy all their state
	static class ObjectCopier
	{
		static readonly Assembly s_engine = typeof(Object).Assembly;

		internal static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
			{
				bool engineType = t.Assembly == s_engine;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (engineType)
					{
						f.SetValue(dst, Remap(f.GetValue(src), map, true));
						continue;
					}
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (!f.IsPublic && f.GetCustomAttribute(typeof(SerializeField)) == null) continue;
					if (!Serializable(f.FieldType)) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map, false));
				}
			}
			if (src is Behaviour)
				((Behaviour)dst).m_enabled = ((Behaviour)src).m_enabled;
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsValueType && t.Assembly == s_engine) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return false;
		}

		static object Remap(object v, Dictionary<object, object> map, bool shallow)
		{
			if (v == null) return null;
			object mapped;
			if (v is Object)
				return map.TryGetValue(v, out mapped) ? mapped : v;
			if (shallow) return v;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++)
				{
					object e = a.GetValue(i);
					if (e is Object && map.TryGetValue(e, out mapped)) a.SetValue(mapped, i);
				}
				return a;
			}
			if (v is System.Collections.IList && v.GetType().IsGenericType)
			{
				System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (System.Collections.IList)v)
					l.Add(e is Object && map.TryGetValue(e, out mapped) ? mapped : e);
				return l;
			}
			return v;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		static float s_timeScale = 1f;
		public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0 ? 0 : value; } }

		internal static void Advance(float frameTime)
		{
			frameCount++;
			realtimeSinceStartup += frameTime;
			deltaTime = frameTime * s_timeScale;
			smoothDeltaTime = frameCount == 1 ? deltaTime : smoothDeltaTime + (deltaTime - smoothDeltaTime) * 0.2f;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}

		internal static void LevelLoaded() { timeSinceLevelLoad = 0; }

		internal static void Reset()
		{
			time = deltaTime = smoothDeltaTime = timeSinceLevelLoad = realtimeSinceStartup = 0;
			frameCount = 0;
			s_timeScale = 1f;
		}
	}
}
