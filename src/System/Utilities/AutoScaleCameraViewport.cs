/*
 * Sets the attached camera's viewport rectangle and field of view from values configured for each
 * display style reported by ScreenManager. GetViewport and GetFOV use the same style-to-field
 * mapping. SetCamera applies both values and records the style in lastStyle. Start applies them
 * once, and Update reapplies them only when the style differs, so the camera follows style changes
 * without being rewritten every frame.
 */
using UnityEngine;

[AddComponentMenu( "User Interfaces/Auto Scale Camera Viewport" )]
[ExecuteInEditMode]
public class AutoScaleCameraViewport : MonoBehaviour
{
	/// <summary>
	/// Viewport rectangles are in normalized screen coordinates; the default (0,0,1,1) fills the
	/// whole screen.
	/// </summary>
	public Rect landscapeHD = new Rect( 0, 0, 1, 1 );
	public Rect landscapeSD = new Rect( 0, 0, 1, 1 );
	public Rect portraitHD = new Rect( 0, 0, 1, 1 );
	public Rect portraitSD = new Rect( 0, 0, 1, 1 );
	public Rect landscape54 = new Rect( 0, 0, 1, 1 );
	public Rect portrait54 = new Rect( 0, 0, 1, 1 );
	public Rect landscape169 = new Rect( 0, 0, 1, 1 );
	public Rect portrait169 = new Rect( 0, 0, 1, 1 );
	public Rect landscape1610 = new Rect( 0, 0, 1, 1 );
	public Rect portrait1610 = new Rect( 0, 0, 1, 1 );
	/// <summary>
	/// Vertical field of view in degrees for each style, defaulting to 60.
	/// </summary>
	public float landscapeHDFOV = 60;
	public float landscapeSDFOV = 60;
	public float portraitHDFOV = 60;
	public float portraitSDFOV = 60;
	public float landscape54FOV = 60;
	public float portrait54FOV = 60;
	public float landscape169FOV = 60;
	public float portrait169FOV = 60;
	public float landscape1610FOV = 60;
	public float portrait1610FOV = 60;
	public ScreenManager.DisplayStyle lastStyle = ScreenManager.DisplayStyle.None;
	
	public Rect GetViewport()
	{
		// The 4:3 styles read the HD fields and the 3:2 styles the SD fields; any value without a
		// case, such as None, falls back on the Utils resolution and orientation checks.
		switch( ScreenManager.GetDisplayStyle ) {
		case ScreenManager.DisplayStyle.Landscape43:
			return landscapeHD;
		case ScreenManager.DisplayStyle.Portrait43:
			return portraitHD;
		case ScreenManager.DisplayStyle.Landscape32:
			return landscapeSD;
		case ScreenManager.DisplayStyle.Portrait32:
			return portraitSD;
		case ScreenManager.DisplayStyle.Landscape54:
			return landscape54;
		case ScreenManager.DisplayStyle.Portrait54:
			return portrait54;
		case ScreenManager.DisplayStyle.Landscape169:
			return landscape169;
		case ScreenManager.DisplayStyle.Portrait169:
			return portrait169;
		case ScreenManager.DisplayStyle.Landscape1610:
			return landscape1610;
		case ScreenManager.DisplayStyle.Portrait1610:
			return portrait1610;
		default:
			if( Utils.IsHDDisplay ) {
				if( Utils.IsLandscape ) {
					return landscapeHD;
				} else {
					return portraitHD;
				}
			} else {
				if( Utils.IsLandscape ) {
					return landscapeSD;
				} else {
					return portraitSD;
				}
			}
		}
	}
	
	/// <summary>
	/// Mirrors the GetViewport mapping, so a given style selects the rectangle and FOV from the
	/// same entry.
	/// </summary>
	public float GetFOV()
	{
		switch( ScreenManager.GetDisplayStyle ) {
		case ScreenManager.DisplayStyle.Landscape43:
			return landscapeHDFOV;
		case ScreenManager.DisplayStyle.Portrait43:
			return portraitHDFOV;
		case ScreenManager.DisplayStyle.Landscape32:
			return landscapeSDFOV;
		case ScreenManager.DisplayStyle.Portrait32:
			return portraitSDFOV;
		case ScreenManager.DisplayStyle.Landscape54:
			return landscape54FOV;
		case ScreenManager.DisplayStyle.Portrait54:
			return portrait54FOV;
		case ScreenManager.DisplayStyle.Landscape169:
			return landscape169FOV;
		case ScreenManager.DisplayStyle.Portrait169:
			return portrait169FOV;
		case ScreenManager.DisplayStyle.Landscape1610:
			return landscape1610FOV;
		case ScreenManager.DisplayStyle.Portrait1610:
			return portrait1610FOV;
		default:
			if( Utils.IsHDDisplay ) {
				if( Utils.IsLandscape ) {
					return landscapeHDFOV;
				} else {
					return portraitHDFOV;
				}
			} else {
				if( Utils.IsLandscape ) {
					return landscapeSDFOV;
				} else {
					return portraitSDFOV;
				}
			}
		}
	}
	
	public void SetCamera()
	{
		// Needs a Camera on this object; the style is recorded after both values are set, so
		// Update skips work until it changes again.
		camera.rect = GetViewport();
		camera.fov = GetFOV();
		lastStyle = ScreenManager.GetDisplayStyle;
	}
	
	void Start()
	{
		SetCamera();
	}
	
	void Update()
	{
		if( lastStyle == ScreenManager.GetDisplayStyle ) {
			return;
		}
		SetCamera();
	}
}
