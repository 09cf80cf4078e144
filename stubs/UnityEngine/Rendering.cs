// Stand-in for part of the Unity engine: meshes, materials, textures, renderers and text meshes, kept as property bags (written from the game's calls).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, Default = 7 }

	public class Texture : Object
	{
		internal int m_width, m_height;
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode = TextureWrapMode.Repeat;

		public virtual int width { get { return m_width; } set { m_width = value; } }
		public virtual int height { get { return m_height; } set { m_height = value; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { m_width = width; m_height = height; }
	}

	public class RenderTexture : Texture
	{
		bool m_created;
		public int depth;
		public RenderTextureFormat format;
		public bool isCubemap;
		public bool isPowerOfTwo;
		public bool useMipMap;

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			m_width = width;
			m_height = height;
			this.depth = depth;
			this.format = format;
		}

		public bool Create() { m_created = true; return true; }
		public bool IsCreated() { return m_created; }
		public void Release() { m_created = false; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset = Vector2.zero;
		public Vector2 mainTextureScale = Vector2.one;

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
		}

		// the stand-in's materials all have a colour and a main texture
		public bool HasProperty(string propertyName) { return propertyName == "_Color" || propertyName == "_MainTex"; }
	}

	public struct BoneWeight
	{
		public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
		public float weight0, weight1, weight2, weight3;
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Vector2[] uv1 = new Vector2[0];
		public Color[] colors = new Color[0];
		int[] m_triangles = new int[0];
		public BoneWeight[] boneWeights = new BoneWeight[0];
		public Bounds bounds;

		// as in Unity, assigning triangles recalculates the bounds
		public int[] triangles { get { return m_triangles; } set { m_triangles = value; RecalculateBounds(); } }

		public void RecalculateBounds()
		{
			if (vertices == null || vertices.Length == 0) { bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
			Bounds b = new Bounds(vertices[0], Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate(v);
			bounds = b;
		}

		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				Vector3 f = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
				n[a] += f; n[b] += f; n[c] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}

		internal override Object CopyAsset()
		{
			Mesh m = (Mesh)MemberwiseClone();
			m.vertices = (Vector3[])vertices.Clone();
			m.normals = (Vector3[])normals.Clone();
			m.uv = (Vector2[])uv.Clone();
			m.uv1 = (Vector2[])uv1.Clone();
			m.colors = (Color[])colors.Clone();
			m.m_triangles = (int[])m_triangles.Clone();
			m.boneWeights = (BoneWeight[])boneWeights.Clone();
			return m;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m_shared;
		Material m_instance;

		public Material sharedMaterial { get { return m_shared; } set { m_shared = value; m_instance = null; } }

		// the object's own material, made from the shared one on first use
		public Material material
		{
			get
			{
				if (m_instance == null && m_shared != null)
				{
					m_instance = new Material(m_shared);
					m_instance.name = m_shared.name + " (Instance)";
					m_shared = m_instance;
				}
				return m_instance;
			}
			set { m_shared = value; m_instance = value; }
		}

		public Bounds bounds
		{
			get
			{
				MeshFilter mf = GetComponent(typeof(MeshFilter)) as MeshFilter;
				Matrix4x4 m = transform.localToWorldMatrix;
				if (mf != null && mf.sharedMesh != null)
					return Physics.TransformBox(m, mf.sharedMesh.bounds.center, mf.sharedMesh.bounds.size);
				return Physics.TransformBox(m, Vector3.zero, Vector3.one);
			}
		}

		// a copy starts from the original's current material, its own instance made again when asked
		internal override void OnCopied(Component src)
		{
			m_shared = ((Renderer)src).m_shared;
			m_instance = null;
		}
	}

	public class MeshRenderer : Renderer { }

	public class Font : Object
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public float characterSize = 1f;
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}
}
