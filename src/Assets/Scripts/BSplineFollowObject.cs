/*
 * Moves a game object along a spline over time and can also drive its scale from a second
 * interpolated array. A BeginFollowingSpline call builds the spline through the base class, takes
 * its interpolator into interpArray, places the object at the path start and starts the timers.
 * Update then copies the interpolated position and scale to the object each frame and clears
 * interpArray once the path is done. The start/end overload makes its own bowed curve, while the
 * other overloads use the base class's controlPoints and a time direction.
 */
using UnityEngine;

/* This class handles making a game object follow a BSpline,
 * and takes in data for what the scale should become of the model while it is animating */
public class BSplineFollowObject : BSplineObject
{
    public float            	duration    = 1f;
    public float            	scaleDuration = 1f;
    
    public float            	zDepth      = -5;
    public float            	range       = 0.25f;

    public bool             	automaticFollow = false;
    
    public Vector3          	start;
    public Vector3          	end;
    public InterpVector3Array   interpArray;
    public bool                 localPosition = false;
    private InterpVector3Array  scaleArray;

    private GameObject          followObject;

    /// <summary>
    /// Reports 0 both when idle and when finished, so it cannot tell the start from the end.
    /// </summary>
    public float            T
    {
        get
        {
            if(interpArray == null || interpArray.IsDone)
                return 0;
            
            return interpArray.T;
        }
    }
    
    public void BeginFollowingSpline(Vector3 start, Vector3 end, Vector3[] scales, bool realTime = false)
    {
        // This overload is ignored while a follow is in progress; interpArray only becomes null
        // again in Update after the path finishes.
        if(interpArray != null)
            return;
        
        Vector3     mid = Vector3.Lerp(start, end, 0.5f);
        // cross is perpendicular to the segment in the XY plane with the segment's XY length, so
        // the random factor bows the midpoint sideways by up to range times that length: range
        // 0.25 over a 10-unit segment gives up to 2.5 units.
        Vector3     cross = Vector3.Cross(start - end, Vector3.back);
        
        mid += cross * Random.Range(-range, range);

        Vector3[] points = new Vector3[4];

        points[0]       = start;
        points[1]       = mid;
        points[2]       = end;
        points[1].z += zDepth;

        // The end is repeated as the fourth control point.
        points[3]       = points[2];
        
        BuildSpline(points);

        interpArray     = GetInterpArray;
        followObject    = gameObject;
        
        // Placing the object at the path start now keeps it from showing at its old spot until the
        // next Update.
        gameObject.transform.position = interpArray.GetValue(0);
        
        if(realTime)
            interpArray.Source  = Timers.TimeSource.RealTime;
        
        interpArray.StartTimer(duration);
        
        scaleArray = null;
        if(scales != null && scales.Length > 0)
        {
            scaleArray          = new InterpVector3Array(scales);
            if(realTime)
                scaleArray.Source   = Timers.TimeSource.RealTime;
            scaleArray.StartTimer(scaleDuration);
        }
    }
    
    public void BeginFollowingSpline(Timers.TimeDirection direction)
    {
        BeginFollowingSpline(gameObject, duration, null, direction);
    }
    
    
    public void BeginFollowingSpline(float duration, Timers.TimeDirection direction )
    {
        BeginFollowingSpline(gameObject, duration, null, direction);
    }
    
    public void BeginFollowingSpline(GameObject followObject, Timers.TimeDirection direction)
    {
        BeginFollowingSpline(followObject, duration, null, direction);
    }
    
    public void BeginFollowingSpline(GameObject followObject, float duration, Timers.TimeDirection direction )
    {
        BeginFollowingSpline(followObject, duration, null, direction);
    }
  
    public void BeginFollowingSpline(GameObject followObject, Vector3[] scales, Timers.TimeDirection direction)
    {
        BeginFollowingSpline(followObject, duration, scales, direction);
    }
    
    public void BeginFollowingSpline(GameObject followObject, float duration, Vector3[] scales, Timers.TimeDirection direction )
    {
        // Overwrites both duration fields, so later overloads that take no duration reuse this
        // value, and scale runs exactly as long as the path.
        this.duration   = duration;
        scaleDuration   = duration;
        
        this.followObject = followObject;
        
        // Unlike the start/end overload, this one does not check for a follow in progress, so
        // calling it again restarts the path.
        BuildSpline(controlPoints);
        
        interpArray     = GetInterpArray;
        
        this.followObject.transform.position = interpArray.GetValue(0);
        
        interpArray.SetTimerDirection(direction);
        interpArray.StartTimer(duration);
        
        scaleArray = null;
        if(scales != null && scales.Length > 0)
        {
            scaleArray          = new InterpVector3Array(scales);
            scaleArray.SetTimerDirection(direction);
            scaleArray.StartTimer(scaleDuration);
        }
    }

    public bool IsDoneFollowing
    {
        get
        {
            // Because Update clears interpArray on the frame the path finishes, this reads true
            // only until that Update runs and false again afterwards.
            if(interpArray == null)
                return false;
            
            return interpArray.IsDone;
        }
    }
    // Use this for initialization
    void Start()
    {
        if(automaticFollow)
        {
            BeginFollowingSpline(start, end, null, false);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        if(interpArray == null)
        {
            return;
        }

        // Falls back to this object when no target was set.
        if(followObject == null)
            followObject = gameObject;

        if(localPosition)
        {
            followObject.transform.localPosition = interpArray.GetValue(interpArray.T );
        }
        else
        {
            followObject.transform.position = interpArray.GetValue(interpArray.T );
        }

        // Scale is written only while the path runs; if scaleDuration exceeds duration, scaling
        // stops where it was when the path ends.
        if(scaleArray != null)
            followObject.transform.localScale = scaleArray.GetValue(scaleArray.T );
        if(interpArray.IsDone)
            interpArray = null;
    }
    
}
