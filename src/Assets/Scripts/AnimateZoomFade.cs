using UnityEngine;
using System;

/* This script handles all of the animations to do zoom, fades, and zoom/fades */
public class AnimateZoomFade : MonoBehaviour
{
	public enum AnimationEffect
	{
		Fade,
		Zoom,
		ZoomFade
	}
	public AnimationEffect	animationStyle = AnimationEffect.ZoomFade;
	public float			rate		= 0.75f;	// rate of the transform from beginning to end
	public Vector3			startScale;
	public Timers.Interval	timer   = new Timers.Interval(0.75f);
	public bool				startOut = true;		// So when we start the animation is off ( i.e. Zoomed out, or faded to 0 alpha )
	private bool			autoDestroy;			// At the end of the animation should we self destruct
	private bool			autoDeactivate;			// At the end of the animation deactivate us ( like popups )
	
	/// <summary>
	/// Always stops first, so a call in mid-animation restarts the run in the chosen time source
	/// instead of running alongside it.
	/// </summary>
	private void StartTimer(bool realtime, Timers.State  state)
	{
		timer.StopTimer  ();
		
		if( realtime)
			timer.Source     = Timers.TimeSource.RealTime;
		else
			timer.Source     = Timers.TimeSource.SinceLevelLoad;
			
		timer.StartTimer(rate, state);
	}
	public void AnimateIn(bool destroyWhenDone, bool deactivateWhenDone, bool realtime)
	{
		// A repeat call while already In returns before the flags are set, so the destroy and
		// deactivate choices from the first call stay in force.
		if(timer.TimerState == Timers.State.In )
			return;
		
		timer.SetTimerDirection(Timers.TimeDirection.Forward);
		StartTimer(realtime, Timers.State.In);
		
		autoDestroy     = destroyWhenDone;
		autoDeactivate  = deactivateWhenDone;
		Utils.Log("Begin Animate In on: " + gameObject.name );

	}
	public void AnimateOut(bool destroyWhenDone, bool deactivateWhenDone, bool realtime)
	{
		if(timer.TimerState == Timers.State.Out )
			return;
			
		// Reverse direction is what lets the same Lerp in Update run from startScale and full
		// alpha back toward zero.
		timer.SetTimerDirection(Timers.TimeDirection.Reverse);
		StartTimer(realtime, Timers.State.Out);
		
		autoDestroy     = destroyWhenDone;
		autoDeactivate  = deactivateWhenDone;
	}
	// Use this for initialization
	void Start()
	{
		// Just setup the style, and the initial objects ( whether this object should start out "off" or not
		startScale           = gameObject.transform.localScale;
		// startScale is read just above, before this zeroes the scale; zooming in lerps back up to
		// it.
		if(startOut)
		{
			if(animationStyle == AnimationEffect.Zoom || animationStyle == AnimationEffect.ZoomFade)
			{
				gameObject.transform.localScale = Vector3.zero;
			}
			if(animationStyle == AnimationEffect.Fade || animationStyle == AnimationEffect.ZoomFade)
			{
				Utils.SetAlphaColor(gameObject, 0.0f, true );
			}
			// Starting Out means a later AnimateOut is ignored and AnimateIn runs.
			timer.TimerState = Timers.State.Out;
		}
		else
		{
			timer.TimerState = Timers.State.In;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		// Destroy takes priority over deactivate when both flags are set.
		if(timer.IsDone && autoDestroy)
		{
			GameObject.DestroyObject(gameObject);
		}
		else if(timer.IsDone && autoDeactivate)
		{
            Utils.SetObjectActive(gameObject, false, true);
		}
		else if(timer.IsTimerRunning)
		{
			if(animationStyle == AnimationEffect.Zoom || animationStyle == AnimationEffect.ZoomFade)
			{
				gameObject.transform.localScale = Vector3.Lerp(Vector3.zero, startScale, timer.T);
			}
			if(animationStyle == AnimationEffect.Fade || animationStyle == AnimationEffect.ZoomFade)
			{
				Utils.SetAlphaColor(gameObject, Mathf.Lerp(0.0f, 1.0f, timer.T ), true);
			}
		}
	}
}
