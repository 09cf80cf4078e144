/*
 * Turns a GuiObject into a clickable button. The GuiManager's enter, leave, press and release
 * calls set the hovering and pressed flags, and each change reapplies materials. A release over
 * the button, or the RespondToKeyPress key, runs DoButtonAction. Start registers the object with
 * the GuiManager and records the position that SetVisibility restores. Subclasses can hook into
 * InitializeButtonState, DoUpdateButtonState and DoButtonAction.
 */
using UnityEngine;

[AddComponentMenu("User Interfaces/Push Button")]
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class PushButton : GuiObject 
{
    /// <summary>
    /// Writing this field directly skips MaterialChange; use IsActive to get the visuals updated.
    /// </summary>
    public bool Active = true;
    private bool visible = true;
    public Material NormalMaterial;
    public Material HoverMaterial;
    public Material PressMaterial;
    public Material InactiveMaterial;
    
	public GameObject selectedHighlightObject;

    /// <summary>
    /// Captured in Start, so calling SetVisibility(true) before Start moves the button to the world
    /// origin.
    /// </summary>
    private Vector3 ButtonPos;
    private bool pressed = false;
    private bool hovering = false;
    /// <summary>
    /// Defaults to KeyCode.None, which turns off the keyboard shortcut in Update.
    /// </summary>
    private KeyCode respondToKey;
    
    public bool IsButtonPressed() { return pressed; }
    
    public KeyCode RespondToKeyPress
    {
        get
        {
            return respondToKey;
        }
        set
        {
            respondToKey = value;
        }
    }
    
    /// <summary>
    /// Hides the button by moving it far off-screen, not by disabling it, so it keeps running
    /// Update and still responds to its key.
    /// </summary>
    public void SetVisibility(bool fState)
    {
        visible = fState;
        if (visible)
        {
            // to make button appear
            this.gameObject.transform.position = ButtonPos;
        }
        else
        {
            // to make button disappear
            this.gameObject.transform.position = (Vector3.up * 1000f);
        }
    }
    
    public bool IsHovering { get { return hovering; } }
    
    public bool IsActive
    {
        get
        {
            return Active;
        }
        set
        {
            // Returns early when the value is unchanged, so materials are only reapplied on a real
            // change.
            if (Active == value)
            {
                return;
            }
            Active = value;
            MaterialChange();
        }
    }
    
    public virtual void MaterialChange()
    {
        if (renderer == null)
        {
            return;
        }

        // An inactive button with no InactiveMaterial has its renderer turned off instead;
        // becoming active turns it back on.
        if (!Active)
        {
            if (InactiveMaterial != null)
            {
                renderer.sharedMaterial = InactiveMaterial;
            }
            else
            {
                renderer.enabled = false;
            }
        }
        else
        {
            renderer.enabled = true;
        }

        // Later assignments win, so pressed beats hover and hover beats normal: a button that is
        // both hovering and pressed shows PressMaterial if one is set. A missing material falls
        // back to the one before it.
        if (Active)
        {
            if (NormalMaterial)
            {
                renderer.sharedMaterial = NormalMaterial;
            }
            
            if (hovering && HoverMaterial)
            {
                renderer.sharedMaterial = HoverMaterial;
            }
            
            if (pressed && PressMaterial)
            {
                renderer.sharedMaterial = PressMaterial;
            }
        }
    }
    
    public enum RenderState
    {
        None = 0,
        Inactive,
        InactiveMaterial,
        Normal,
        Hover,
        Pressed,
        NormalClicked,
        HoverClicked,
        PressedClicked
    }

    public virtual void DoUpdateButtonState() { }
    
    public virtual void DoButtonAction() { }
    
    // notifications
    public virtual void OnHoverStart()
    {
        hovering = true;
    }
    
    public virtual void OnHoverEnd()
    {
        hovering = false;
    }
    
    public override void OnInputEnter(ref RaycastHit hit)
    {
        // Every input handler returns early while inactive, so hovering and pressed keep whatever
        // values they had before deactivation.
        if (!Active) return;
        
        OnHoverStart();
        MaterialChange();
        
        base.OnInputEnter(ref hit);
    }
    
    public override void OnInputLeave()
    {
        if (!Active) return;
        
        // Moving off the button cancels the pressed look, so it won't show pressed when the
        // pointer comes back.
        pressed = false;
        OnHoverEnd();
        MaterialChange();
        
        base.OnInputLeave();
    }
    
    public override void OnInputPress()
    {
        if (!Active) return;
        
        pressed = true;
        MaterialChange();
        base.OnInputPress();
    }
    
    public override void OnInputRelease(bool releasedOverObject)
    {
        if (!Active) return;
        
        // GuiManager passes false when the button was released after the pointer left, so only a
        // release over the button runs the action.
        if (releasedOverObject)
        {
            DoButtonAction();
        }
        pressed = false;
        MaterialChange();
        base.OnInputRelease(releasedOverObject);
    }

    public virtual void InitializeButtonState() { }

    public void Start()
    {
        if (GuiManager.Instance != null)
        {
            // Puts the object on the GUI layer if it is on layer 0 and sets its local depth to the
            // manager's UI depth.
            GuiManager.Instance.SetupGuiGameObject(gameObject);
        }
        else
        {
            Utils.LogError("PushButton expected to find a Gui Manager attached to the camera");
        }

        ButtonPos = this.transform.position;
        InitializeButtonState();
    }
    
    public void Update()
    {
        DoUpdateButtonState();

        if (respondToKey == KeyCode.None)
        {
            return;
        }
        // GuiManager.IsKeyPressed returns false while the GUI is disabled, so the shortcut is
        // muted together with pointer input.
        if (Active && GuiManager.IsKeyPressed(respondToKey))
        {
            DoButtonAction();
        }
    }
}
