using UnityEngine;

/// <summary>
/// Routes pointer input to the GuiObject under the cursor each frame: enter, move, press, release,
/// leave and tooltips. Picking uses the camera on this GameObject.
/// </summary>
[AddComponentMenu("User Interfaces/GUI Manager")]
public class GuiManager : MonoBehaviour
{
    public int guiLayer = 8;
    public int GUILayer { get { return guiLayer; } }  
  
    public float uiDepth = -0.1f;
	public float UIDepth { get { return uiDepth; } }
	
    // the gui object under the cursor last frame
    public GuiObject lastGuiObject = null;
  
    // the gui object that is currently handling the input event
    public GuiObject focusGuiObject = null;

    // stores whether the mouse button is currently being pressed or not
    public bool buttonPressed = false;
    
    private RaycastHit hit;

    /// <summary>
    /// Set in Awake with no duplicate check, so the last manager to wake becomes Instance. It is
    /// null before that, so callers check it.
    /// </summary>
    public static GuiManager s_mgr = null;
    public static GuiManager Instance { get { return s_mgr; }}

    public GameObject modalOwner = null;

    public GameObject tooltipPrefab = null;
    public GameObject currentToolTip = null;
    public float toolTipDelay = 1f;
    private bool positionToolTip;
    private Timers.Elapsed tooltipTimer = new Timers.Elapsed();

    public void SetModalOwner(GameObject obj)
    {
        modalOwner = obj;
    }

    public Vector3 MouseWorldPos
    {
        get
        {
            Vector3 mousePos = Input.mousePosition;

            // On a device outside the editor, the first touch drives the cursor. With no touch,
            // the point is pushed far off screen so the raycast finds nothing.
            if( Utils.IsMobileDevice &&
               Application.platform != RuntimePlatform.WindowsEditor &&
               Application.platform != RuntimePlatform.OSXEditor)
            {
                if(Input.touchCount == 0)
                {
                    // no touch pos, punt it do se it doesn't hit tings
                    mousePos = Vector3.up * 100000f;
                }
                else
                {
                    mousePos = Input.GetTouch(0).position;
                }
            }
            
            // ScreenToWorldPoint takes z as distance from the camera. Using the camera's distance
            // from z=0 lands the point on the z=0 plane.
            mousePos.z = Mathf.Abs(camera.transform.position.z);
            Vector3 wpos = camera.ScreenToWorldPoint(mousePos);
            wpos.z = 0;
            
            // if we have a focus guiobject, then constrain 
            // the world pos by the guiobject's allowable
            // drag bounds
            if(focusGuiObject != null && focusGuiObject.gameObject.collider)
            {
                Vector3 center = focusGuiObject.gameObject.collider.bounds.center;
                Vector3 extents = focusGuiObject.gameObject.collider.bounds.extents;
                // At 98% of the extents, the clamped point stays just inside the focus collider,
                // so a drag pinned at its edge still hits it. For example, extents of 1.0 clamp to
                // centre ±0.98.
                extents.x *= .98f;
                extents.y *= .98f;
                
                wpos.x = Mathf.Clamp(wpos.x, center.x - extents.x, center.x + extents.x);
                wpos.y = Mathf.Clamp(wpos.y, center.y - extents.y, center.y + extents.y);
            }
            
            return wpos;
        }
    }
    
    public GameObject MouseOverObject
    {
        get
        {
            Vector3 wpos = MouseWorldPos;
            // The ray starts at camera depth and points along +z, so hit distance is depth in
            // front of the camera.
            wpos.z = camera.transform.position.z;
            Ray ray = new Ray(wpos, Vector3.forward);

            RaycastHit[] hits = Physics.RaycastAll(ray);

            // use sort order and distance to find the closest button
            bool foundGoodHit = false;
            float bestDist = float.MaxValue;
            foreach (RaycastHit hit in hits) 
            {
                // Only the nearest hit counts, and only on a layer the camera draws. Layer 8, for
                // example, is mask bit 256.
                if (hit.distance >= bestDist)
                {
                    continue;
                }
                
                int goLayerMask = 1 << hit.collider.gameObject.layer;
                if ((goLayerMask & camera.cullingMask) != goLayerMask)
                {
                    continue;
                }
                
                bestDist = hit.distance;
                // The foreach variable hides the field, so this.hit is needed. The field is what
                // Update later passes by ref to OnInputEnter and OnInputMove.
                this.hit = hit;
                foundGoodHit = true;
            }
            
            if (hits.Length > 0 && foundGoodHit)
            {
                // let the object adjust the hit if desires
                GuiObject obj = hit.collider.gameObject.GetComponent(typeof(GuiObject)) as GuiObject;
                if (obj)
                {
                    obj.Recast(ref hit);
                }

                // A Recast override may clear the collider to reject the hit, and then nothing is
                // under the cursor.
                if (hit.collider)
                {
                    return hit.collider.gameObject;
                }
            }
            
            return null;
        }
    }

    public static bool IsKeyPressed(KeyCode code)
    {
        // With no manager, key presses still register. While the GUI is disabled, every key
        // reports not pressed.
        if(null != Instance && !Instance.GuiEnabled)
        {
            return false;
        }

        return Input.GetKeyDown(code);
    }

    public void SetupGuiGameObject(GameObject obj)
    {
        // Set the object's Layer
        if(obj.layer == 0)
        {
            obj.layer = GUILayer;
        }
        
        // Set the object's depth
        if(obj.transform.parent != null)
        {
            Vector3 lpos = obj.transform.localPosition;
            lpos.z = Instance.UIDepth;
            obj.transform.localPosition = lpos;
        }
    }

	public void SetFocus(GameObject obj)
	{
		if(obj != null)
		{
			focusGuiObject = obj.GetComponent<GuiObject>();
		}
		else
		{
			focusGuiObject = null;
		}
	}
    
    public bool guiEnabled = true;
    public bool GuiEnabled
    {
        get
        {
            return guiEnabled;
        }
        set
        {
            guiEnabled = value;
        }
    }
    
    /// <summary>
    /// Places the tooltip at most once per request: positionToolTip is set when a tooltip is
    /// created and cleared here after placing.
    /// </summary>
    void PositionToolTip(GuiObject guiObj)
    {
        if(null == currentToolTip)
        {
            positionToolTip = false;
            return;
        }
        
        if(!positionToolTip)
        {
            return;
        }
        
        Vector3 wpos = guiObj.transform.position;
        
        if(guiObj.renderer != null)
        {
            Bounds ttBounds = currentToolTip.renderer.bounds;
            Utils.Log("tooltip bounds: " + ttBounds.size);
            if(guiObj.location == GuiObject.TooltipLocation.Above)
            {
                wpos.y += guiObj.renderer.bounds.extents.y + ttBounds.extents.y;
            }
            
            if(guiObj.location == GuiObject.TooltipLocation.OnMouse)
            {
                wpos = MouseWorldPos;
                wpos.y += ttBounds.extents.y;
            }
        }
        
        //for orthographic camera
        wpos.z = camera.transform.position.z;
        // The tooltip goes 5 units in front of the camera along +z, whatever the object's own
        // depth.
        wpos.z += 5;
        
        currentToolTip.transform.position = wpos;
        Utils.Log("Position tooltip at: " + wpos);
        
        positionToolTip = false;
    }
    
    void Awake()
    {
        s_mgr = this;
    }
    
    void Update()
    {
        if(!GuiEnabled)
        {
            return;
        }
        
        GameObject newObj = MouseOverObject;

        // If there is a modal owner, only allow selecting stuff under the owner if any
        if (modalOwner != null && newObj != null)
        {
            // Walk up from the hit object to the root. Anything not under modalOwner is treated as
            // no object, so the last object gets its leave events.
            bool bFound = false;
            GameObject parent = newObj;
            do
            {
                if (modalOwner == parent) 
                {
                    bFound = true;
                    break;
                }

                if (parent.transform.parent == null)
                {
                    break;
                }
                parent = parent.transform.parent.gameObject;
            } while (parent != null);

            if (!bFound)
            {
                newObj = null;
            }
        }

        GuiObject gui = null;
        if (newObj)
        {
            gui = newObj.GetComponent(typeof (GuiObject)) as GuiObject;
        }

        // ensure that our input focus is in sync
        if (null != focusGuiObject)
        {
            // While focus is set, the resolved object must be the focus object. MouseWorldPos
            // clamps the cursor into the focus collider to keep this true.
            Utils.Assert(focusGuiObject == gui, "Focus gui object is not what was resolved in the hit test");
        }

        bool mouseButtonDown = Utils.IsMouseButtonDown();

        // force release for released mouse - unity is glitchy with 
        // touchscreen input & OnMouseUp doesn't get called enough
        // better would be to hit test on mouse up, but mouse emulation
        // doesn't allow for this (you only get an up event, there is no
        // 'primary' finger to track like iPhone, so touch.position.up is useless)
        // that and sometimes unity doesn't send the up event at all
        bool mousePressed = Utils.IsMousePressed();

        if (gui) // the cursor is over an object
        {
            // Release and leave go to the old object before Enter reaches the new one.
            if (lastGuiObject != gui)
            {
                // kill any current tooltip
                if (currentToolTip)
                {
                    DestroyObject(currentToolTip);
                    currentToolTip = null;
                }
                 
                // something has changed since last time
                // we checked. Determine what has gone on
                if (buttonPressed && lastGuiObject != null)
                {
                    //fire button up over on the last object
                    lastGuiObject.OnInputRelease(false);
                }
                
                // A press started on another object must never count as a release over this one.
                buttonPressed = false;
                
                // fire off the exit hover notification to the last object
                if (lastGuiObject != null)
                {
                    lastGuiObject.OnInputLeave();
                }
                
                // start the tooltip timer if there is a tip to be shown
                if(!string.IsNullOrEmpty(gui.toolTip))
                {
                    // The delay restarts from zero every time a new object with a tooltip is
                    // entered.
                    tooltipTimer.StopTimer();
                    tooltipTimer.Source = Timers.TimeSource.RealTime;
                    tooltipTimer.StartTimer();
                }
                else
                {
                    tooltipTimer.Reset(false, tooltipTimer.TimerState);
                }
 
                // fire off the enter hover notification
                gui.OnInputEnter(ref hit);
            }
            
            PositionToolTip(gui);
            
            // Only one tooltip exists at a time, and it is created once the delay has passed.
            if (tooltipTimer.ElapsedTime > toolTipDelay && null == currentToolTip)
            {
                if(null != tooltipPrefab)
                {
                    // It is spawned far to the right so it stays out of view until PositionToolTip
                    // places it on the next Update.
                    currentToolTip = Instantiate(tooltipPrefab, Vector3.right *10000f,Quaternion.identity) as GameObject;
                    Tooltip tooltip = currentToolTip.GetComponent<Tooltip>();
                    if(tooltip)
                    {
                        // let the gui object itself resolve the string - might be a card
                        // for which we really don't have a 'toString'
                        tooltip.SetText(gui.toolTip, string.Empty);
                    }
                    
                    // ask for the position to get updated during this update
                    // will be applied after this pass
                    positionToolTip = true;
                }
            }
          
            // fire off the move notification
            gui.OnInputMove(ref hit, mousePressed);

            // Press fires only when the button goes down while not already tracked as pressed.
            if(mouseButtonDown && !buttonPressed)
            {
                // if the user just pressed the mouse button down while
                // over an object, fire if off as Press
                gui.OnInputPress();
            }
            
            if (buttonPressed && !mousePressed)
            {
                // we were previously pressed, and now the button isn't down
                // which means a release. No action is taken here if 
                // the user releases while off the button
                if(currentToolTip)
                {
                    DestroyObject(currentToolTip);
                    currentToolTip = null;
                }
                
		        gui.OnInputRelease(true);
                buttonPressed = false;
            }
            
            if (mouseButtonDown)
            {
                // This is recorded after the release check above, so the frame the button goes
                // down is never read as a release.
                buttonPressed = mouseButtonDown;
            }
        }
        else
        {
            // Went off an object - clean up
            if (lastGuiObject)
            {
                // if the user had the mouse button pressed over the 
                // object and released it off the object, send
                // a release (not a button up)
                if (buttonPressed && !mousePressed)
                {
                    // A release off the object passes false, so PushButton runs no action.
                    lastGuiObject.OnInputRelease(false);
                }
                lastGuiObject.OnInputLeave();
            }
            
            // kill any current tooltip
            if (currentToolTip)
            {
                DestroyObject(currentToolTip);
                currentToolTip = null;
            }
        }
        
        // This is null when nothing is hit, so the next frame over an object always fires Enter.
        lastGuiObject = gui;
    }
}
