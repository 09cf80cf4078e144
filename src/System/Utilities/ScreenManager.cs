/*
 * Lazily created singleton that classifies the screen into a DisplayStyle and stores a chosen
 * resolution. GetDisplayStyle returns simulateStyle when it is set; otherwise it computes the
 * style through ComputeAspectRatio on first use and then returns the cached value. Resolution
 * settings are kept in persistent values so RestoreResolution can reapply them.
 */
using UnityEngine;

public class ScreenManager
{
	public enum DisplayStyle
	{
		Landscape54,
		Landscape43,
		Landscape32,
		Landscape1610,
		Landscape169,
		Portrait54,
		Portrait43,
		Portrait32,
		Portrait1610,
		Portrait169,
		None,
	};
	
	static ScreenManager s_mgr;
	public int width;
	public int height;
	/// <summary>
	/// Landscape-oriented ratios, matched by index to the style pairs in ComputeAspectRatio;
	/// disabled entries are skipped, so with these defaults 5:4 is never chosen.
	/// </summary>
	public float[] aspectList = { 1.25f, 1.3f, 1.5f, 1.6f, 1.7f };
	public bool[] aspectEnabled = { false, true, true, true, true };
	/// <summary>
	/// Any value other than None overrides the detected style.
	/// </summary>
	public DisplayStyle simulateStyle = DisplayStyle.None;
	public DisplayStyle currentDisplay = DisplayStyle.None;
	public float aspect = 1.0f;
	public float trueAspect = 1.0f;
	private PersistentInt screenWidth;
	private PersistentInt screenHeight;
	private PersistentBool screenFullScreen;
	
	public ScreenManager()
	{
		screenWidth = new PersistentInt( "width", Screen.currentResolution.width );
		screenHeight = new PersistentInt( "height", Screen.currentResolution.height );
		screenFullScreen = new PersistentBool( "fullscreen", true );
	}
	
	public static ScreenManager Instance {
		get {
			if( s_mgr == null ) {
				s_mgr = new ScreenManager();
			}
			return s_mgr;
		}
	}
	
	public static float AspectRatio {
		get {
			return Instance.aspect;
		}
	}
	
	public static bool IsHDDisplay {
		get {
			// Either dimension at 1024 or more counts as HD, whatever the orientation.
			if( Screen.width >= 1024 ) { // 1024 x 768
				return true;
			}
			if( Screen.height >= 1024 ) { // 768 x 1024
				return true;
			}
			return false;
		}
	}
	
	public static DisplayStyle GetDisplayStyle {
		get {
			if( Instance == null ) {
				return DisplayStyle.Landscape43;
			}
			if( Instance.simulateStyle != DisplayStyle.None ) {
				return Instance.simulateStyle;
			}
			if( Instance.currentDisplay == DisplayStyle.None ) {
				Instance.ComputeAspectRatio();
			}
			return Instance.currentDisplay;
		}
	}
	
	public bool IsLandscape {
		get {
			return trueAspect >= 1;
		}
	}
	
	public void ComputeAspectRatio()
	{
		int shortestIdx = 0;
		float minDiffer = float.MaxValue;
		trueAspect = Screen.width / (float)Screen.height;
		// Taking the larger of the two ratios folds portrait screens onto the landscape list.
		// Example: 768x1024 gives trueAspect 0.75 and aspect 1.333; the nearest enabled entry is
		// 1.3 at index 1, so the style is Portrait43.
		aspect = Mathf.Max( trueAspect, Screen.height / (float)Screen.width ); // our list of aspect ratios is oriented landscape
		for( int i = 0; i < aspectEnabled.Length; i++ ) {
			if( !aspectEnabled[i] ) {
				continue;
			}
			float diff = Mathf.Abs( aspect - aspectList[i] );
			// The strict comparison keeps the lower index on a tie.
			if( minDiffer > diff ) {
				shortestIdx = i;
				minDiffer = diff;
			}
		}
		switch( shortestIdx ) {
		case 0:
			currentDisplay = IsLandscape ? DisplayStyle.Landscape54 : DisplayStyle.Portrait54;
			break;
		case 1:
			currentDisplay = IsLandscape ? DisplayStyle.Landscape43 : DisplayStyle.Portrait43;
			break;
		case 2:
			currentDisplay = IsLandscape ? DisplayStyle.Landscape32 : DisplayStyle.Portrait32;
			break;
		case 3:
			currentDisplay = IsLandscape ? DisplayStyle.Landscape1610 : DisplayStyle.Portrait1610;
			break;
		case 4:
			currentDisplay = IsLandscape ? DisplayStyle.Landscape169 : DisplayStyle.Portrait169;
			break;
		}
		// aspect ends as the snapped list value, while trueAspect keeps the measured ratio that
		// IsLandscape reads.
		aspect = aspectList[shortestIdx];
		width = Screen.width;
		height = Screen.height;
		Utils.Log( "The screen size is now: " + width + "x" + height + "  Aspect: " + trueAspect + " Normalized: " + aspect + " display: " + currentDisplay );
	}
	
	public bool DidScreenChange {
		get {
			// Compares against the size recorded by the last ComputeAspectRatio; GetDisplayStyle
			// does not check this, so recomputing after a resize is up to the caller.
			if( Screen.width != width ) {
				return true;
			}
			if( Screen.height != height ) {
				return true;
			}
			return false;
		}
	}
	
	public static bool IsWindowed {
		get {
			return !Instance.screenFullScreen.Value;
		}
	}
	
	public static bool IsFullScreen {
		get {
			return Instance.screenFullScreen.Value;
		}
	}
	
	public static void SetResolution( int w, int h, bool fullscreen )
	{
		// Stores the values after applying them so RestoreResolution can reuse them; the cached
		// display style is not recomputed.
		Screen.SetResolution( w, h, fullscreen );
		Instance.screenWidth.Value = w;
		Instance.screenHeight.Value = h;
		Instance.screenFullScreen.Value = fullscreen;
	}
	
	public static void RestoreResolution()
	{
		SetResolution( Instance.screenWidth.Value, Instance.screenHeight.Value, Instance.screenFullScreen.Value );
	}
	
	public static bool IsValidResolution( Resolution res )
	{
		// Only use landscape sizes
		if( res.height > res.width ) {
			return false;
		}
		return true;
	}
	
	public static Resolution FindNearestValidResolution( Resolution res )
	{
		Resolution[] resolutions = Screen.GetResolution;
		int idx = 0;
		int last = -1;
		for( idx = 0; idx < resolutions.Length; idx++ ) {
			if( !IsValidResolution( resolutions[idx] ) ) {
				continue;
			}
			// Keeps the last landscape entry that fits within res in both dimensions; if none
			// fits, it returns the first landscape entry, and if there is none, entry 0.
			if( last < 0 || ( resolutions[idx].width <= res.width && resolutions[idx].height <= res.height ) ) {
				last = idx;
			}
		}
		return resolutions[Mathf.Max( last, 0 )];
	}
}
