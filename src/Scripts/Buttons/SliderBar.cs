/*
 * Maps a pressed pointer's texture coordinate on this bar to a percentage from 0 to 1. The
 * Percentage setter pushes that value to the slider button position, a progress bar and a linked
 * ScrollArea's T. Unless quiet is set, each write also calls the virtual PercentUpdate hook. On
 * press, focus is set to this object through GuiManager, and on release it is set to null.
 */
using UnityEngine;

public class SliderBar : GuiObject {

    public bool      horizontal = true;

    public float     percentage;

    public Vector3   buttonMinRange;
    public Vector3   buttonMaxRange;

    public GameObject   sliderButton;
    public ProgressBarMesh progressBar;

    public ScrollArea   scrollArea;

    public bool quiet = false;

    /// <summary>
    /// Override to react to changes; it is not called while quiet is true.
    /// </summary>
    public virtual void PercentUpdate(float update) {
    }

    public bool IsQuietUpdate {
        get {
            return quiet;
        }
        set {
            quiet = value;
        }
    }

    public float Percentage {
        get {
            return percentage;
        } 
        set {
            // The value is clamped before use, so 1.3 becomes 1.
            percentage = Mathf.Clamp01(value);
            if (sliderButton) {
                // Linear placement between the two ranges: min (0,0,0) and max (10,0,0) at 0.25
                // give (2.5,0,0).
                sliderButton.transform.localPosition = Vector3.Lerp(buttonMinRange,
                                                                    buttonMaxRange,
                                                                    percentage);
            }
            
            if (progressBar) {
                progressBar.Progress = percentage;
            }

            if (scrollArea) {
                scrollArea.T = percentage;
            }
            
            if (quiet == false) {
                PercentUpdate(percentage);
            }
        }
    }
	public override void OnInputMove( ref RaycastHit hit , bool pressed) {
		
		// Only pressed moves change the value; the UV along the chosen axis is used directly as
		// the percentage.
		if (pressed) {
			if (horizontal) {
				Percentage = hit.textureCoord.x;
			} else {
				Percentage = hit.textureCoord.y;
			}
		}
		base.OnInputMove( ref hit, pressed ) ;
	}

    public override void OnInputPress() {
        GuiManager.Instance.SetFocus( gameObject ) ;
        base.OnInputPress();
    }

	public override void OnInputRelease(bool releasedOverObject ) {
        GuiManager.Instance.SetFocus( null );
        base.OnInputRelease( releasedOverObject );
	}

};
