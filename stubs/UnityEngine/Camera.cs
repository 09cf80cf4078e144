// Stand-in for part of the Unity engine: Camera, its projections and settings (written from the game's calls).
using System;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float depth;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0.02f);
		public RenderTexture targetTexture;
		Rect m_rect = new Rect(0, 0, 1, 1);
		float m_aspect = -1;

		public float fov { get { return fieldOfView; } set { fieldOfView = value; } }
		public Rect rect { get { return m_rect; } set { m_rect = value; } }

		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.LiveComponents<Camera>())
					if (c.enabled && c.gameObject.CompareTag("MainCamera")) return c;
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		public Rect pixelRect
		{
			get
			{
				float w = targetTexture != null ? targetTexture.width : Screen.width;
				float h = targetTexture != null ? targetTexture.height : Screen.height;
				float x0 = Mathf.Clamp01(m_rect.x), y0 = Mathf.Clamp01(m_rect.y);
				float x1 = Mathf.Clamp01(m_rect.x + m_rect.width), y1 = Mathf.Clamp01(m_rect.y + m_rect.height);
				return new Rect(x0 * w, y0 * h, (x1 - x0) * w, (y1 - y0) * h);
			}
		}

		// from the view rect unless a script set it
		public float aspect
		{
			get
			{
				if (m_aspect > 0) return m_aspect;
				Rect p = pixelRect;
				return p.height > 0 ? p.width / p.height : 1f;
			}
			set { m_aspect = value; }
		}

		// half width and height of the view at distance z
		void HalfSize(float z, out float hw, out float hh)
		{
			hh = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f) * z;
			hw = hh * aspect;
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Rect pr = pixelRect;
			float vx = pr.width != 0 ? (p.x - pr.x) / pr.width * 2f - 1f : 0;
			float vy = pr.height != 0 ? (p.y - pr.y) / pr.height * 2f - 1f : 0;
			float hw, hh;
			HalfSize(p.z, out hw, out hh);
			return transform.position + transform.rotation * new Vector3(vx * hw, vy * hh, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			float hw, hh;
			HalfSize(local.z, out hw, out hh);
			Rect pr = pixelRect;
			float vx = hw != 0 ? local.x / hw : 0, vy = hh != 0 ? local.y / hh : 0;
			return new Vector3(pr.x + (vx + 1f) * 0.5f * pr.width, pr.y + (vy + 1f) * 0.5f * pr.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 start = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			if (orthographic)
				return new Ray(start, transform.rotation * Vector3.forward);
			return new Ray(start, start - transform.position);
		}
	}
}
