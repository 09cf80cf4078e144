using UnityEngine;

// gui objects do not respond to OnMouseDown type messages. They require the Gui Manager
// to be attached to the scene camera to get the input messages
//
// for 3d objects, there must be a collider attached

[AddComponentMenu("User Interfaces/GUI Object")]
public class GuiObject : MonoBehaviour 
{
    // text shown as a tooltip while hovering over the object
    public string toolTip;

    // where the tooltip is placed relative to the object
    public TooltipLocation location;

    // for objects whose bounding box may not be accurate, this function
    // may be used to adjust the hit point 
    public virtual void Recast(ref RaycastHit hit)
    {
    }

    // mouse or finger just came over the object
    // ref'd values are the world position of the mouse
    public virtual void OnInputEnter(ref RaycastHit hit)
    {
    }

    // mouse or finger is moving over the object
    public virtual void OnInputMove(ref RaycastHit hit, bool pressed)
    {
    }

    // mouse or finger just exited the object
    public virtual void OnInputLeave()
    {

    }

    // mouse or finger just pressed down over the object
    public virtual void OnInputPress()
    {
    }

    // mouse or finger just released over the object
    public virtual void OnInputRelease(bool releasedOverObject)
    {
    }
    
    /// <summary>
    /// Returns a point dist units from this object toward the GuiManager. Without a manager it
    /// moves along world back, and a dist of 0 returns the object's own position.
    /// </summary>
    public Vector3 InFrontOfPos(float dist)
    {
        // sort of cheap, but easy way to figure out which direction is 
        // towards the camera; just see where the gui manager is
        Vector3 pos = gameObject.transform.position;
        
        Vector3 backVec = Vector3.back;
        if(null != GuiManager.Instance)
        {
            // use the vector between the gui manager and this object
            backVec = GuiManager.Instance.gameObject.transform.position
                        - pos;
            backVec.Normalize();
            
            // With the default uiDepth of -0.1, a dist of 0 becomes 0.1 units.
            if(Mathf.Approximately(dist, 0.0f))
            {
                // have to use the gui manager to determine the dist as we don't
                // know how far things really are
                dist = -GuiManager.Instance.UIDepth;
            }
        }
        
        backVec *= dist;
        
        return pos + backVec;
    }
    
    // calculates a local position for the object in the space of 'parent'
    public Vector3 InFrontOfLocal(GameObject parent, float dist)
    {
        // The object's offset from the parent, plus the same toward-manager offset that
        // InFrontOfPos adds.
        Vector3 localOffset = gameObject.transform.position - parent.transform.position;
         
        return localOffset + (InFrontOfPos(dist) - gameObject.transform.position);
    }

    /// <summary>
    /// Above is 0, so it is the default. Center gets no special case in PositionToolTip and uses
    /// the object's position.
    /// </summary>
    public enum TooltipLocation
    {
        Above = 0,
        OnMouse,
        Center
    }
}
