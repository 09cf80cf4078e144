/*
 * Animates a dialog in, holds it, then animates it out and destroys it, driven by a timer and a
 * three-value state. Start creates the timer, claims modal ownership through GuiManager and hides
 * the object far off-screen until the first Update places it. Update interpolates position, scale
 * or alpha by the timer's T according to animationStyle. CloseDialog switches to slide-out,
 * restarts the timer and releases modal ownership. When the slide-out timer ends, the optional
 * closed callback runs once and the object is destroyed. A static reference tracks the most
 * recently enabled dialog.
 */
using UnityEngine;

public class DialogController : MonoBehaviour
{
    public delegate void ClosedCallback();

    public enum AnimationEffect
    {
        SlideDown = 0,
        SlideUp,
        SlideLeft,
        SlideRight,
        Fade,
        Zoom,
        ZoomFade,
    }

    private enum state
    {
        slideIn = 0,
        slideOut,
        hold
    }

    public AnimationEffect animationStyle;
    public Vector3 landscapePos = new Vector3();
    public Vector3 portraitPos = new Vector3();
    public Timers.Interval timer;
    public bool localPos = false;
    public Vector3 startScale;
    ClosedCallback closedCallback = null;

    /// <summary>
    /// Holds the most recently enabled dialog. OnDisable clears it only if it still points at this
    /// instance, so disabling an older dialog does not erase a newer one.
    /// </summary>
    public static DialogController s_DlgController = null;
    state current = state.slideIn;
    public float rate = 0.75f; //Time it takes to go from current position to desired position
    public float distance = 30.0f; // Distance from screen to animate from or go back toward

    public static DialogController Instance
    {
        get { return s_DlgController; }
    }

    /// <summary>
    /// Searches the scene for any DialogController. It can differ from IsDialogOpen, which only
    /// checks the static reference.
    /// </summary>
    public static bool IsADialogOpen
    {
        get
        {
            return GameObject.FindObjectOfType(typeof(DialogController)) != null;
        }
    }

    public static void CloseAllDialogs()
    {
        DialogController[] controllers = (DialogController[])GameObject.FindObjectsOfType(typeof(DialogController));
        if (controllers == null)
        {
            return;
        }

        foreach (DialogController ctrl in controllers)
        {
            ctrl.CloseDialog();
        }
    }

    public static bool IsDialogOpen
    {
        get { return s_DlgController != null; }
    }

    /// <summary>
    /// Close this dialog
    /// </summary>
    public void CloseDialog()
    {
        // Repeated calls during slide-out are ignored, so the timer is not restarted partway
        // through the exit animation.
        if (this.current == state.slideOut)
        {
            return;
        }
        current = state.slideOut;
        this.timer.StartTimer();
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.SetModalOwner(null);
        }
    }

    /// <summary>
    /// Unlike the parameterless overload, this one switches to slide-out and restarts the timer
    /// whatever the current state is. The callback is stored until the exit animation finishes.
    /// </summary>
    public void CloseDialog(ClosedCallback callback)
    {
        this.closedCallback = callback;
        current = state.slideOut;
        this.timer.StartTimer();
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.SetModalOwner(null);
        }
    }
    void OnEnable()
    {
        s_DlgController = this;
    }

    void OnDisable()
    {
        if (s_DlgController == this)
        {
            s_DlgController = null;
        }
    }

    /// <summary>
    /// Indicates whether this instance is animating.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is animating; otherwise, <c>false</c>.
    /// </value>
    public bool IsAnimating
    {
        get { return !this.timer.IsDone; }
    }

    // Use this for initialization
    void Start()
    {
        // The interval length is rate seconds. The timer is set to the RealTime source before it
        // starts.
        timer = new Timers.Interval(rate);
        timer.Source = Timers.TimeSource.RealTime;
        timer.StartTimer();
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.SetModalOwner(gameObject);
        }
        else
        {
            Utils.LogError("Exepcted to find a camera with a GUI Manager attached for the dialog controller: " + gameObject.name + " in " + Application.loadedLevelName);
        }
        Vector3 initialPos = landscapePos;
        initialPos.y = this.distance;
        // When an AutoScalar is attached, its baseline is captured before startScale is read. The
        // Zoom effects scale between zero and startScale.
        if (GetComponent<AutoScalar>() != null)
            GetComponent<AutoScalar>().SetBaseline();
        startScale = gameObject.transform.localScale;
        // Invisible for the first few milliseconds.  Later movedout to initial position.
        gameObject.transform.position = Vector3.up * 10000;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.current == state.slideIn)
        {
            if (timer.IsDone)
            {
                // The state changes to hold, but the position or effect below is still applied
                // once more this frame, so the final pose is written.
                current = state.hold;
            }
            if (this.animationStyle == AnimationEffect.SlideDown)
            {
                // The start point is the resting position with y replaced by distance. For
                // example, landscapePos (0,2,0) with distance 30 at T 0.5 gives y 16.
                Vector3 initialPos = landscapePos;
                initialPos.y = this.distance;
                if (this.localPos)
                {
                    gameObject.transform.localPosition = Vector3.Lerp(initialPos, landscapePos, timer.T);
                }
                else
                {
                    gameObject.transform.position = Vector3.Lerp(initialPos, landscapePos, timer.T);
                }
            }
            else
            {
                // Every style other than SlideDown, including the other slide styles, snaps
                // straight to the resting position. Zoom and Fade then animate only scale or
                // alpha.
                if (localPos)
                {
                    gameObject.transform.localPosition = landscapePos;
                }
                else
                {
                    gameObject.transform.position = landscapePos;
                }
                if (this.animationStyle == AnimationEffect.Zoom || this.animationStyle == AnimationEffect.ZoomFade)
                {
                    gameObject.transform.localScale = Vector3.Lerp(Vector3.zero, startScale, timer.T);
                }
                if (this.animationStyle == AnimationEffect.Fade || this.animationStyle == AnimationEffect.ZoomFade)
                {
                    Utils.SetAlphaColor(base.gameObject, timer.T, true);
                }

            }
        }
        else if (current == state.slideOut)
        {
            if (this.timer.IsDone)
            {
                // The callback is cleared after running so that it fires only once, before the
                // object is destroyed.
                if (this.closedCallback != null)
                {
                    this.closedCallback();
                    this.closedCallback = null;
                }
                DestroyObject(gameObject);
            }
            else
            {
                if (this.animationStyle == AnimationEffect.SlideDown)
                {
                    Vector3 initialPos = landscapePos;
                    initialPos.y = this.distance;
                    if (this.localPos)
                    {
                        // Runs the slide-in interpolation in reverse, from the resting position
                        // back to the start point at y = distance.
                        gameObject.transform.localPosition = Vector3.Lerp(landscapePos, initialPos, timer.T);
                    }
                    else
                    {
                        gameObject.transform.position = Vector3.Lerp(landscapePos, initialPos, timer.T);
                    }
                }
                else
                {
                    if (localPos)
                    {
                        gameObject.transform.localPosition = landscapePos;
                    }
                    else
                    {
                        gameObject.transform.position = landscapePos;
                    }
                    if (this.animationStyle == AnimationEffect.Zoom || this.animationStyle == AnimationEffect.ZoomFade)
                    {
                        gameObject.transform.localScale = Vector3.Lerp(startScale, Vector3.zero, timer.T);
                    }
                    if (this.animationStyle == AnimationEffect.Fade || this.animationStyle == AnimationEffect.ZoomFade)
                    {
                        // Alpha falls from 1 to 0 as T goes from 0 to 1, mirroring the slide-in
                        // fade.
                        Utils.SetAlphaColor(base.gameObject, 1.0f - timer.T, true);
                    }
                }
            }
        }
    }
};
