/*
 * Moves this object to a position chosen per display style from ScreenManager, in world or
 * parent-local space. Start applies it once, and Update reapplies it only when the reported style
 * differs from lastStyle, which SetPosition records.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu( "User Interfaces/Auto Position" )]
public class AutoPosition : MonoBehaviour
{
	public bool localPosition;
	public Vector3 landscapeHD = Vector3.zero;
	public Vector3 landscapeSD = Vector3.zero;
	public Vector3 portraitHD = Vector3.zero;
	public Vector3 portraitSD = Vector3.zero;
	public Vector3 landscape54 = Vector3.zero;
	public Vector3 landscape169 = Vector3.zero;
	public Vector3 landscape1610 = Vector3.zero;
	public Vector3 portrait54 = Vector3.zero;
	public Vector3 portrait169 = Vector3.zero;
	public Vector3 portrait1610 = Vector3.zero;
	public ScreenManager.DisplayStyle lastStyle = ScreenManager.DisplayStyle.None;
	
	public Vector3 GetPosition()
	{
		// The 4:3 styles read the HD fields and the 3:2 styles the SD fields; a style with no
		// case, such as None, falls back on the Utils HD and orientation checks.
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
	
	public void SetPosition()
	{
		if( localPosition ) {
			transform.localPosition = GetPosition();
		} else {
			transform.position = GetPosition();
		}
		lastStyle = ScreenManager.GetDisplayStyle;
	}
	
	void Start()
	{
		SetPosition();
	}
	
	void Update()
	{
		// The transform is written only on a style change, so edits made to the position in
		// between persist until the style changes again.
		if( lastStyle == ScreenManager.GetDisplayStyle ) {
			return;
		}
		SetPosition();
	}
}
