/*
 * Keeps one square, power-of-two RenderTexture for each RenderTargetType in a single shared
 * instance. CreateRenderTarget returns the cached texture when its width still matches. Otherwise
 * it releases the old texture and creates a new one. Losing application focus releases and clears
 * every texture, so the next request creates it again.
 */
using UnityEngine;

public class RenderTargetManager : MonoBehaviour
{
    public enum RenderTargetType
    {
        Fullscreen = 0,
        Store,
        Sideboard,
        HalfScreen,
        QuarterScreen,
        k_512x512
    }

	private static RenderTargetManager s_mgr = null;
	public static RenderTargetManager Instance { get { return s_mgr; }}
	
	void Awake()
	{
		Utils.Log ("RenderTargetManager.Awake()");
		// A second instance destroys only its own component, and the first instance stays the
		// shared one.
		if(s_mgr != null)
		{
			DestroyObject(this);
			return;
		}
		s_mgr = this;
	}

	/// <summary>
	/// Sized from the enum's value count, and indexed by casting the enum, so each type has its own
	/// slot.
	/// </summary>
	public RenderTexture[] rtTextures = new RenderTexture[System.Enum.GetValues(typeof(RenderTargetType)).Length];
	public virtual Vector2 RenderTargetSize( RenderTargetType rt)
	{
		return new Vector2(256,256);
	}
	
    public virtual RenderTexture CreateRenderTarget(RenderTargetType rtType)
    {
		int rtIndex = (int)rtType;
        Vector2 size = RenderTargetSize(rtType);
		
		//using next POT, assuimg width * height in the future.
		size.x = Mathf.NextPowerOfTwo((int)size.x);
		// The default 256x256 stays 256x256; a 300x200 size becomes 512 and 256, and then 512x512
		// after the max below.
		size.y = Mathf.NextPowerOfTwo((int)size.y);
		size.x = Mathf.Max(size.x,size.y);
		size.y = size.x;
		
		//recreate when incompatible(without larger)
		if(rtTextures[rtIndex] != null && rtTextures[rtIndex].width == (int)size.x)
		{
			return rtTextures[rtIndex];
		}
		
		if(rtTextures[rtIndex] != null)
		{
			rtTextures[rtIndex].Release();
			Destroy(rtTextures[rtIndex]);
		}
		
        rtTextures[rtIndex] = new RenderTexture((int)size.x, (int)size.y, 32, RenderTextureFormat.ARGB32);
		if(rtTextures[rtIndex] != null)
		{
			rtTextures[rtIndex].Create();
		}
        // Returns null if the GPU texture could not be created, while the failed texture stays
        // cached in its slot.
        return rtTextures[rtIndex].IsCreated() ? rtTextures[rtIndex] : null;
    }
    
	//handles android/iOS app-sleep which destroys RT
	void OnApplicationFocus(bool focus)
	{
		// The whole loop is the body of this if, so regaining focus does nothing.
		if(!focus)
		for(int i=0; i<rtTextures.Length; i++)
		{
			if(rtTextures[i] != null)
			{
				rtTextures[i].Release();
				Destroy(rtTextures[i]);
				rtTextures[i] = null;
			}
		}
	}
}
