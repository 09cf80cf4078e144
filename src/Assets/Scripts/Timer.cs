using UnityEngine;

/// <summary>
/// Keeps two clocks, one from deltaTime and one from smoothDeltaTime, both with time scaling
/// removed.
/// </summary>
public class Timer : MonoBehaviour
{
	public enum States
	{
		Undefined,
		Wait,
		SlideIn,
		SlideOut,
		RotateX,
		RotateY,
		RotateZ,
		RotateClockwise,
		RotateCounterClockWise,
		RotateStart,
		RotateEnd,
		ShowArtist,
		ShowTitle,
		State1,
		State2,
		State3
	}
	
	public float normalTime;
	public float smoothTime;
	public States state;
	public bool startTimer = true;
	public bool manualTimerAllowed = true;
	
	public States GetState() { return state; }
	public void SetState(States newState) { state = newState; }
	
	public void Reset()
	{
		// Reset also stops the timer, so StartTimer must follow it.
		startTimer = false;
		normalTime = 0;
		smoothTime = 0;
	}
	
	public float StandardTime() { return normalTime; }
	public float SmoothTime() { return smoothTime; }
	
	public void StartTimer() { startTimer = true; }
	
	public void StopTimer() { startTimer = false; }
	public bool IsTimerRunning() {  return startTimer; }
	
	// called to mark the time increment when we know Unity is running
	// otherwise time should be based on when Unity thinks it is
	public void ManualTimerTick()
	{
		if(manualTimerAllowed)
		{
			TimerTick();
		}
		
	}
	
	// allow manual timer ticks
	// used when are we know Unity is running in the main game
	// but in the case of it pausing, we don't know if the timer has stopped
	public void SetManualTimerMode(bool manualState)
	{
		manualTimerAllowed = manualState;
	}
	
	void TimerTick()
	{
		// Frozen while timeScale is below 1. Above 1, the division gives real seconds: for
		// example, timeScale 2 and deltaTime 0.04 add 0.02.
		if(!startTimer || Time.timeScale < 1) return;
		normalTime += Time.deltaTime / Time.timeScale;
		smoothTime += Time.smoothDeltaTime / Time.timeScale;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Only one of Update or ManualTimerTick advances the clock, chosen by manualTimerAllowed,
		// so a frame is never counted twice.
		manualTimerAllowed = false;
 	}
 		
	// Update is called once per frame
	void Update ()
	{
		if(!manualTimerAllowed)
		{
			TimerTick();
		}
	}
}
