/*
 * Draws the layers in mask into an offscreen power-of-two RenderTexture through a separate camera,
 * and shows that texture on this object's material. Those layers are removed from the main camera.
 * SetupRenderTarget builds the texture, camera and RenderTargetCameraControl; Start and any screen
 * size change call it. Redraws happen on request: SetDirty, a texture that is no longer created,
 * or the ManualDirtyCamera flag tells the controller to render again.
 */
using UnityEngine;

public class RenderTarget : MonoBehaviour {
	
	private static RenderTarget s_renderer = null;
	/// <summary>
	/// Caches the first RenderTarget found and searches again whenever the cached one is missing or
	/// destroyed.
	/// </summary>
	public static RenderTarget Instance {
		get{
			if(s_renderer)
				return s_renderer;
			s_renderer = Object.FindObjectOfType(typeof(RenderTarget)) as RenderTarget;
			return s_renderer;
		}
	}
	
	public RenderTexture target;
	
	public int width;
	public int height;
	
	public int screenWidth;
	public int screenHeight;
	
	public GameObject cameraObj;
	public RenderTargetCameraControl controller;
	public Camera targetCamera;
	public Material material;
	
	public bool ManualDirtyCamera;
	
	public void SetDirty()
	{
		controller.SetDirty();
	}
	
	/// <summary>
	/// -1 sets every bit, meaning all layers, until SetupRenderTarget stores the mask it is given.
	/// </summary>
	public int mask = -1;
	public int Mask {
		get{
			return mask;
		}
		set{
			mask = value;
		}
	}
	
	public void SetupRenderTarget(int cullMask)
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		mask = cullMask;
		// The loops below double from 2 to the first power of two at or above the screen size,
		// capped at 4096. A 1280x720 screen gives 2048x1024.
		width = 2;
		height = 2;
		
		while(width < Screen.width && width < 4096) width <<= 1;
		while(height < Screen.height && height < 4096) height <<= 1;
		
		if(target) Destroy(target);
		target = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
		if(!target) return;
		target.isCubemap = false;
		target.isPowerOfTwo = true;
		target.useMipMap = false;
		target.wrapMode = TextureWrapMode.Clamp;
		target.filterMode = FilterMode.Point;
		
		// On failure the object is deactivated, which also stops Update from calling setup again.
		if(!target.Create() || !target.IsCreated())
		{
			Debug.LogError("Target creation failed");
			this.gameObject.active = false;
			return;
		}
		
		if(!cameraObj) cameraObj = new GameObject();
		
		if(cameraObj)
		{
			// Camera and controller are added together only when no camera exists, so controller
			// must already be assigned whenever targetCamera is.
			if(!targetCamera)
			{
				targetCamera = cameraObj.AddComponent(typeof(Camera)) as Camera;
				controller = cameraObj.AddComponent(typeof(RenderTargetCameraControl)) as RenderTargetCameraControl;
			}
			cameraObj.name = "Render Target Camera";
			if(targetCamera)
			{
				targetCamera.aspect = Camera.main.aspect;
				targetCamera.orthographic = Camera.main.orthographic;
				targetCamera.orthographicSize = 16.7f;
				targetCamera.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);
				targetCamera.backgroundColor = Color.clear;
				// The viewport covers only the screen-sized corner of the texture, 1280/2048 =
				// 0.625 of its width. The material's texture scale below uses the same ratio so
				// only that corner is shown.
				targetCamera.rect = new Rect(0, 0, (float)Screen.width/(float)width, (float)Screen.height/(float)height);
				targetCamera.targetTexture = target;
				targetCamera.cullingMask = mask;
				// Clearing these bits means the layers are drawn only through the texture.
				Camera.main.cullingMask = Camera.main.cullingMask & ~mask;
				if(!material)
				{
					material = new Material(Shader.Find("Unlit/Unlit"));
				}
				if(material)
				{
					material.color = Color.white;
					material.mainTexture = target;
					material.mainTextureScale = new Vector2((float)Screen.width/(float)width, (float)Screen.height/(float)height);
					material.mainTextureOffset = new Vector2(0, 0);
					this.gameObject.renderer.material = material;
				}
			}
		}
		// Requests one render of the fresh texture.
		controller.SetDirty();
	} 
	
	void Start()
	{
		SetupRenderTarget(mask);
	}
	
	void Update()
	{
		if(screenHeight != Screen.height || screenWidth != Screen.width)
		{
			SetupRenderTarget(mask);
		}
		
		// A texture that reports it is not created is marked dirty so it gets drawn again.
		if(target && !target.IsCreated())
		{
			SetDirty();
		}
		
		// A one-shot flag that can be set from outside; it is cleared after requesting a render.
		if(ManualDirtyCamera)
		{
			controller.SetDirty();
			ManualDirtyCamera = false;
		}
	}
}
