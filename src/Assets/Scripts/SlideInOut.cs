/*
 * Moves an object between an "in" and an "out" local XY position by linear interpolation over Rate
 * seconds of its Timer's smoothed time. Start snaps to the starting side and starts the timer.
 * SlideIn and SlideOut record a start time and raise a flag, and Update advances whichever slide
 * is active. Options lock one axis to the main camera, slide out automatically Delay seconds after
 * arriving, and deactivate the object once out.
 */
using UnityEngine;

public class SlideInOut : MonoBehaviour
{
	public float InX;
	public float InY;
	public float OutX;
	public float OutY;
	
	public enum Alignment
	{
		None,
		AlignCameraX,
		AlignCameraY
	}

	public  bool StartOut = true;
	private bool IsIn = false;
	private bool IsOut = true;
	public float Rate = .5f;

	public float Delay = 2.0f;
	/// <summary>
	/// Defaults to true, so unless cleared in the inspector the object starts sliding in from its
	/// first Update.
	/// </summary>
	public bool MoveIn = true;
	public bool MoveOut = false;
	public bool DeactivateOnOut = true;
	public bool UseDelay = false;
	public Alignment cameraAlignment = Alignment.None;
	
	public Timer timer;
	private bool DelayStart = false;
	private float StartTime;

	// Use this for initialization
	void Start ()
	{
        Vector3 pos = transform.localPosition;

        IsIn = !StartOut;
        IsOut = StartOut;


        if (StartOut)
        {
            pos.x = OutX;
            pos.y = OutY;
        }
        else
        {
            pos.x = InX;
            pos.y = InY;
        }


        transform.localPosition = pos;

        if (!timer)
        {
            timer = GetComponent(typeof(Timer)) as Timer;

            if (!timer)
            {
                Debug.LogError("Timer not available for " + name + " ( " + gameObject.name + " ) ");
            }
        }


        timer.StartTimer();
	
    }
	
	public void SlideIn()
	{
		StartTime = timer.SmoothTime();
		MoveIn = true;
		DelayStart = false;
		// Reactivation is needed because a completed slide-out may have deactivated the object.
		gameObject.active = true;
	}
	
	public void SlideOut()
	{
		 StartTime = timer.SmoothTime();
		 MoveOut = true;
	}
	
	public bool IsObjectIn()
	{
		return IsIn;
	}
	
	public bool IsObjectOut()
	{
		return IsOut;
	}
	
	public bool IsMoving()
	{
		return (MoveIn || MoveOut);
	}
    void SlideObjectIn()
    {
        // Fraction of the slide done, capped at 1. With Rate .5 and 0.2 s elapsed it is 0.4, i.e.
        // 40% from out toward in. The cap makes the == 1.0f test below exact.
        float timeSpan = Mathf.Min(1.0f, ((timer.SmoothTime() - StartTime) / Rate));
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Lerp(OutX, InX, timeSpan);
        pos.y = Mathf.Lerp(OutY, InY, timeSpan);

        // Alignment overwrites one interpolated axis with the main camera's position every frame
        // of the slide.
        if (cameraAlignment != Alignment.None)
        {
            if (cameraAlignment == Alignment.AlignCameraX)
            {
                pos.x = Camera.mainCamera.transform.position.x;
            }
            else if (cameraAlignment == Alignment.AlignCameraY)
            {
                pos.y = Camera.mainCamera.transform.position.y;
            }
        }

        transform.localPosition = pos;

        if (timeSpan == 1.0f)
        {
            MoveIn = false;
            IsIn = true;
        }

        // Any slide-in frame cancels a pending slide-out. Update runs the in step first, so when
        // both flags are set, slide-in wins.
        IsOut = false;
        MoveOut = false;

    }

    void SlideObjectOut()
    {
        float timeSpan = Mathf.Min(1.0f, ((timer.SmoothTime() - StartTime) / Rate));
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Lerp(InX, OutX, timeSpan);
        pos.y = Mathf.Lerp(InY, OutY, timeSpan);
        
        if(cameraAlignment != Alignment.None)
        {
            if(cameraAlignment == Alignment.AlignCameraX)
            {
                pos.x = Camera.mainCamera.transform.position.x;            
            }
            else if(cameraAlignment == Alignment.AlignCameraY)
            {
                pos.y = Camera.mainCamera.transform.position.y;
            }
        }

        transform.localPosition = pos;

        if (timeSpan == 1.0f)
        {
            MoveOut = false;
            IsOut = true;

            if(DeactivateOnOut)
            {
                 // Once inactive the component stops updating until SlideIn reactivates it.
                 gameObject.active = false;
            }
        }

        IsIn = false;
        MoveIn = false;

    }

    void Update()
    {
        // Advances the clock only if the Timer allows manual ticks; otherwise the Timer's own
        // Update does it.
        timer.ManualTimerTick();

        if (MoveIn)
        {
            SlideObjectIn();
        }

        if (MoveOut)
        {
            SlideObjectOut();
        }

        if (UseDelay && IsIn)
        {
            // The delay clock starts on the first frame the object is fully in. It is cleared only
            // by SlideIn.
            if (!DelayStart)
            {
                DelayStart = true; 
                StartTime = timer.SmoothTime();
            }

            float timeSpan = Mathf.Min(1.0f, ((timer.SmoothTime() - StartTime) / Delay));

            if (timeSpan == 1.0f)
            {
               // After Delay seconds, for example 2, the slide-out begins from the current time.
               SlideOut();
            }

        }

       

    }
		
	

}
