/*
 * Scales the GameObject uniformly from a baseline scale by a factor chosen for the current
 * ScreenManager display style. Start captures the baseline and applies the scale. Update reapplies
 * it only when the display style differs from lastStyle, which SetScale records each time it runs.
 */
using UnityEngine;

[AddComponentMenu("User Interfaces/Uniform Scalar")]
[ExecuteInEditMode]
public class UniformScalar : MonoBehaviour
{
    public Vector3 baselineScale = new Vector3();
    public float landscapeHD = 1;
    public float landscapeSD = 1;
    public float portraitHD = 1;
    public float portraitSD = 1;
	public float landscape54 = 1f;
	public float portrait54 = 1f;
	public float landscape169 = 1f;
	public float portrait169 = 1f;
	public float landscape1610 = 1f;
	public float portrait1610 = 1f;

      //Used to Setscale when screen style changes
    public ScreenManager.DisplayStyle lastStyle = ScreenManager.DisplayStyle.None;

    public void SetScale()
    {
        Vector3	scale = this.baselineScale;
		float	scalar = 1f;
		
		// The HD fields serve the 4:3 styles and the SD fields serve the 3:2 styles. Any unlisted
		// style, such as None, leaves the factor at 1, so the baseline is used unchanged.
		switch(ScreenManager.GetDisplayStyle)
		{
		case ScreenManager.DisplayStyle.Landscape43:
			scalar = this.landscapeHD;
			break;
		case ScreenManager.DisplayStyle.Portrait43:
			scalar = this.portraitHD;
			break;
		case ScreenManager.DisplayStyle.Landscape32:
			scalar = this.landscapeSD;
			break;
		case ScreenManager.DisplayStyle.Portrait32:
			scalar = this.portraitSD;
			break;
		case ScreenManager.DisplayStyle.Landscape54:
			scalar = this.landscape54;
			break;
		case ScreenManager.DisplayStyle.Portrait54:
			scalar = this.portrait54;
			break;
		case ScreenManager.DisplayStyle.Landscape169:
			scalar = this.landscape169;
			break;
		case ScreenManager.DisplayStyle.Portrait169:
			scalar = this.portrait169;
			break;
		case ScreenManager.DisplayStyle.Landscape1610:
			scalar = this.landscape1610;
			break;
		case ScreenManager.DisplayStyle.Portrait1610:
			scalar = this.portrait1610;
			break;
		}
		
		// All three axes are multiplied by the same factor. For example, a baseline of (2,2,2)
		// with a factor of 1.5 gives (3,3,3).
		scale.x	*= scalar;
		scale.y	*= scalar;
		scale.z	*= scalar;
		this.gameObject.transform.localScale = scale;
		this.lastStyle = ScreenManager.GetDisplayStyle;
    }

    /// <summary>
    /// A zero baseline is taken from the current local scale. A baseline that is already set is
    /// kept even when it differs from the transform.
    /// </summary>
    public void SetBaseline()
    {
        // If baseline is 0 then start at transform value. If disparity, trust disparity
        if ( baselineScale == Vector3.zero )
        {
            baselineScale = transform.localScale;
        }
        SetScale();
    }

    void Start()
    {
        SetBaseline();
    }

    // Update is called once per frame
    void Update()
    {
        if ( lastStyle == ScreenManager.GetDisplayStyle )
            return;

        SetScale();
    }

};   // UniformScalar
