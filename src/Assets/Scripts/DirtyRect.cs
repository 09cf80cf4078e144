using UnityEngine;

/* Collects the areas (in world units, as the scripts that draw pass them) that must be redrawn this frame;
 * InvalidateAll marks the whole screen dirty. What was collected is for the frame in which it was added. */
public class DirtyRect : MonoBehaviour
{
	private const int c_MaxRects = 256;
	
	static DirtyRect s_dirtyRect = null;
	
	private Rect[] rects = new Rect[c_MaxRects];
	private int numRects = 0;
	private bool allDirty = true;	// nothing has been drawn yet
	private int frame = -1;
	
	public static DirtyRect Instance
	{
		get
		{
			if(!s_dirtyRect)
			{
				s_dirtyRect = FindObjectOfType(typeof(DirtyRect)) as DirtyRect;
			}
			return s_dirtyRect;
		}
	}
	
	void Start()
	{
		// the ball renderer draws every marble and reports their areas
		BallRenderer balls = FindObjectOfType(typeof(BallRenderer)) as BallRenderer;
		if(balls)
		{
			balls.SetDirtyRectTracker(this);
		}
	}
	
	// a new frame starts with nothing to redraw
	void BeginFrame()
	{
		if(frame == Time.frameCount)
		{
			return;
		}
		
		if(frame >= 0)
		{
			allDirty = false;
		}
		numRects = 0;
		frame = Time.frameCount;
	}
	
	public void AddDirtyRect(float x, float y, float w, float h)
	{
		BeginFrame();
		if(allDirty)
		{
			return;
		}
		
		if(numRects >= c_MaxRects)
		{
			// too many pieces: redraw everything
			allDirty = true;
			return;
		}
		
		rects[numRects] = new Rect(x, y, w, h);
		numRects++;
	}
	
	public void InvalidateAll()
	{
		BeginFrame();
		allDirty = true;
	}
	
	// what the frame being drawn has to redraw
	public bool IsAllDirty
	{
		get
		{
			BeginFrame();
			return allDirty;
		}
	}
	
	public Rect[] GetDirtyRects()
	{
		BeginFrame();
		Rect[] result = new Rect[numRects];
		for(int i = 0; i < numRects; i++)
		{
			result[i] = rects[i];
		}
		return result;
	}
}
