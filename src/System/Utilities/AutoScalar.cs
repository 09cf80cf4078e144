/*
 * Scales this object by a per-display-style factor and an extra uniform multiplier, both applied
 * to a baseline scale. SetBaseline captures the current local scale as the baseline only if none
 * is set. SetScale always rebuilds localScale from that baseline, so repeated calls do not
 * compound. Setting UniformScalar reapplies the scale at once, while Update reapplies it only
 * after the display style changes.
 */
using UnityEngine;

[AddComponentMenu( "User Interfaces/Auto Scale" )]
[ExecuteInEditMode]
public class AutoScalar : MonoBehaviour
{
	/// <summary>
	/// A zero baseline means not yet captured; SetBaseline then replaces it with the current local
	/// scale.
	/// </summary>
	public Vector3 baselineScale;
	public Vector3 landscapeHD = Vector3.one;
	public Vector3 landscapeSD = Vector3.one;
	public Vector3 portraitHD = Vector3.one;
	public Vector3 portraitSD = Vector3.one;
	public Vector3 landscape54 = Vector3.one;
	public Vector3 portrait54 = Vector3.one;
	public Vector3 landscape169 = Vector3.one;
	public Vector3 portrait169 = Vector3.one;
	public Vector3 landscape1610 = Vector3.one;
	public Vector3 portrait1610 = Vector3.one;
	private float uniformScalar = 1;
	public ScreenManager.DisplayStyle lastStyle = ScreenManager.DisplayStyle.None;
	
	public void SetScale()
	{
		Vector3 baseScale = baselineScale;
		Vector3 meta = Vector3.one;
		// A style with no case, such as None, leaves meta at one, so only the baseline and uniform
		// multiplier apply.
		switch( ScreenManager.GetDisplayStyle ) {
		case ScreenManager.DisplayStyle.Landscape43:
			meta = landscapeHD;
			break;
		case ScreenManager.DisplayStyle.Portrait43:
			meta = portraitHD;
			break;
		case ScreenManager.DisplayStyle.Landscape32:
			meta = landscapeSD;
			break;
		case ScreenManager.DisplayStyle.Portrait32:
			meta = portraitSD;
			break;
		case ScreenManager.DisplayStyle.Landscape54:
			meta = landscape54;
			break;
		case ScreenManager.DisplayStyle.Portrait54:
			meta = portrait54;
			break;
		case ScreenManager.DisplayStyle.Landscape169:
			meta = landscape169;
			break;
		case ScreenManager.DisplayStyle.Portrait169:
			meta = portrait169;
			break;
		case ScreenManager.DisplayStyle.Landscape1610:
			meta = landscape1610;
			break;
		case ScreenManager.DisplayStyle.Portrait1610:
			meta = portrait1610;
			break;
		}
		// Example: baseline (2,2,1), meta (0.5,1,1) and UniformScalar 2 give a local scale of
		// (2,4,2).
		baseScale.x *= meta.x * uniformScalar;
		baseScale.y *= meta.y * uniformScalar;
		baseScale.z *= meta.z * uniformScalar;
		gameObject.transform.localScale = baseScale;
		lastStyle = ScreenManager.GetDisplayStyle;
	}
	
	public float UniformScalar {
		get {
			return uniformScalar;
		}
		set {
			uniformScalar = value;
			SetScale();
		}
	}
	
	public void SetBaseline()
	{
		if( baselineScale == Vector3.zero ) {
			baselineScale = transform.localScale;
		}
		SetScale();
	}
	
	// Use this for initialization
	void Start()
	{
		SetBaseline();
	}
	
	// Update is called once per frame
	void Update()
	{
		if( lastStyle == ScreenManager.GetDisplayStyle ) {
			return;
		}
		SetScale();
	}
}
