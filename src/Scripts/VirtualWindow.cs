using UnityEngine;

/// <summary>
/// The virtual window class.
/// </summary>
public class VirtualWindow : GuiObject
{
    public Camera cameraRedirect;
    private GuiObject overObject;

    /// <summary>
    /// Attempt to resolve the object that the texture may represent.
    /// </summary>
    /// <returns>True if there was a representation on the virtual window.</returns>
    private bool ResolveOverObject(ref RaycastHit hit)
    {
        // Cleared on each resolve, so press, release and leave go only to the object found by the
        // latest enter or move.
        overObject = null;

        if (cameraRedirect == null)
        {
            return false;
        }

        Utils.Log("VirtualWindow hit: " + hit.textureCoord);
        Vector3 loc = hit.textureCoord;
        // The texture v is flipped, then mapped through the camera's transform, so its scale sets
        // the world area covered. Example: (0.25, 0.75) becomes (0.25, 0.25) before the transform.
        loc.y = 1 - loc.y;
        
        Vector3 worldPos = cameraRedirect.transform.localToWorldMatrix.MultiplyPoint( loc );

        var view = cameraRedirect.transform.localToWorldMatrix.MultiplyPoint(loc);
        worldPos.z = cameraRedirect.transform.position.z;
        Utils.Log("VirtualWindow new position: " + worldPos + " Camera view: " + view.ToString());
    
        // The ray starts at the camera's z and runs along world +Z, not along the camera's own
        // forward.
        Ray ray = new Ray(worldPos, Vector3.forward );

        // hit is an out argument, so it is overwritten even on a miss. Handlers called afterwards
        // see the redirected result, not the original texture hit.
        if (Physics.Raycast( ray, out hit))
        {
            overObject = hit.collider.gameObject.GetComponent(typeof(GuiObject)) as GuiObject;
            if (overObject)
            {
                Utils.Log("VirtualWindow over " + overObject.gameObject.name);
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// Called when the user is about to enter this GuiObject's region.
    /// </summary>
    public override void OnInputEnter(ref RaycastHit hit)
    {
        Utils.Log("Virtual window: OnInputEnter");
        if (ResolveOverObject(ref hit))
        {
            overObject.OnInputEnter(ref hit);
        }
        base.OnInputEnter(ref hit);
    }

    /// <summary>
    /// Called when the user is running around over the object with input.
    /// </summary>
    public override void OnInputMove(ref RaycastHit hit, bool pressed)
    {
        Utils.Log("Virtual window: OnInputMove");
        if (ResolveOverObject(ref hit))
        {
            overObject.OnInputMove(ref hit, pressed);
        }
        base.OnInputMove(ref hit, pressed);
    }

    /// <summary>
    /// Called when the user is about to exit this GuiObject's region.
    /// </summary>
    public override void OnInputLeave()
    {
        // Leave, release and press use the object from the last resolve and do not raycast again.
        if (overObject != null)
        {
            overObject.OnInputLeave();
        }
        base.OnInputLeave();
    }

    /// <summary>
    /// Handles the release of user input on this VirtualWindow.
    /// </summary>
    public override void OnInputRelease(bool releasedOverObject)
    {
        if (overObject != null)
        {
            overObject.OnInputRelease(releasedOverObject);
        }
        base.OnInputRelease(releasedOverObject);
    }

    /// <summary>
    /// Called when the press on the Guiobject enters the region.
    /// </summary>
    public override void OnInputPress()
    {
        if (overObject != null)
        {
            overObject.OnInputPress();
        }
        base.OnInputPress();
    }

    // Use this for initialization
    void Start()
    {
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.SetupGuiGameObject(gameObject);
        }
    }
}
