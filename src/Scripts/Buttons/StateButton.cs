using UnityEngine;

#region StateButton
    /// <summary>
    /// The state button is a checkbox style button that has a logical state that can be altered.
    /// Pressing and releasing it will toggle the state. You must override the DoButtonAction() method
    /// for the button to do work. 
    /// </summary>
    [AddComponentMenu("User Interfaces/State Button")]
    public class StateButton : GuiObject {
	public Material uncheckedNormalMaterial;
	public Material uncheckedHoverMaterial;
    public Material uncheckedPressMaterial;

	public Material checkedNormalMaterial;
	public Material checkedHoverMaterial;
    public Material checkedPressMaterial;
    public Material inactiveMaterial;

	public bool clickState;
    public GameObject selectedHighlightObject;

    public bool Active = true ;

    public bool VisibleState = true ;

    private Vector3 ButtonPos ;
    /// <summary>
    /// Recorded in Start and restored by SetVisibility(true). If that runs before Start, the button
    /// moves to the zero vector.
    /// </summary>
    private bool PressedState;
	private bool  hoverState;
    private KeyCode respondToKey = KeyCode.None;

    /// <summary>
    /// Returns true if the button is being mouse pressed. This can be used to 
    /// handle dragging operations from a state machine loop.
    /// </summary>
    public bool IsButtonPressed() {
        return PressedState;
    }

	/// <summary>
	/// Used to set or get the state of the button.
	/// </summary>
    public bool ClickState {
		get {
			return clickState;
		} set {
			clickState = value;
			ResolveMaterial();
		}
	}

    /// <summary>
    /// Sets the visibility of the state button. Preserves the original visibility 
    /// if possible but stores it off in the position.
    /// </summary>
    public void SetVisibility( bool fState )
    {
        VisibleState = fState ;

        if ( VisibleState == true )
        {
            transform.position = ButtonPos ;
        }
        else
        {
            // Hidden buttons are moved 100 units up instead of being disabled.
            transform.position = Vector3.up * 100.0f ;
        }
    }

    /// <summary>
    /// Called every frame before the key input of the button is checked.
    /// </summary>
    public virtual void DoUpdateButtonState()
    {
    }

    /// <summary>
    /// Called when the StateButton is released. This method can be overloaded to indicate work a button can do.
    /// </summary>
    public virtual void DoButtonAction() {
    }

    /// <summary>
    /// Called at the start of input enter.
    /// </summary>
    public virtual void OnHoverStart() { }

    /// <summary>
    /// Called at the end of the input exit.
    /// </summary>
    public virtual void OnHoverEnd() { }

	/// <summary>
	/// Called when the user is about to enter this GuiObject's region.
	/// </summary>
	public override void OnInputEnter( ref RaycastHit hit ) {
		hoverState = true ;
		ResolveMaterial();
        OnHoverStart();
        base.OnInputEnter(ref hit);
	}

	/// <summary>
	/// Called when the user is about to exit this GuiObject's region.
	/// </summary>
	public override void OnInputLeave() {
		hoverState = false ;
		ResolveMaterial() ;
        OnHoverEnd();
        base.OnInputLeave();
	} 

	/// <summary>
	/// Called when the press on the Guiobject enters the region.
	/// </summary>
    public override void OnInputPress() {
		PressedState = true ;
		ResolveMaterial() ;
        base.OnInputPress();
	}

	/// <summary>
	/// Handles the release of user input on this StateButton.
	/// </summary>
	public override void OnInputRelease(bool releasedOverObject ) {
		// The state toggles only when released over the button. The field is set directly because
		// ResolveMaterial runs below. DoButtonAction already sees the new state.
		PressedState = false ;
        if (releasedOverObject) {
            clickState = !clickState;
            DoButtonAction();
        }
		ResolveMaterial();
        base.OnInputRelease(releasedOverObject);
    }

	/// <summary>
	/// Resolves the material based on the state of the button.
	/// </summary>
	void ResolveMaterial() {

		// Pressed beats hover, and hover beats normal, within each checked or unchecked set.
		if (clickState) {
		    if (PressedState) {
		      renderer.sharedMaterial = checkedPressMaterial;      
		    } else if (hoverState) {
		      renderer.sharedMaterial = checkedHoverMaterial;        
		    } else {
		      renderer.sharedMaterial = checkedNormalMaterial;        
		    }
		  } else if (PressedState) {
		    renderer.sharedMaterial = uncheckedPressMaterial;      
		  } else if (hoverState) {
		    renderer.sharedMaterial = uncheckedHoverMaterial;        
		  } else {
		    renderer.sharedMaterial = uncheckedNormalMaterial;       
		  }
	  }

	/// <summary>
	/// Called from Start to allow you to do your own initialization of 
    /// the button. Base implementation calls ResolveMaterial to setup materials.
	/// </summary>
	public virtual void InitializeButtonState() {
		ResolveMaterial();
	    }

	/// <summary>
	/// Normal Start() method to initialize the StateButton. This calls 
	/// InitializedButtonState() after the button is rigged into the GuiManager.
	/// </summary>
	public void Start() {
		
		if (GuiManager.Instance != null) {
			GuiManager.Instance.SetupGuiGameObject(gameObject);
		}
	    // The position is recorded after the GuiManager setup, so any placement it makes is what
	    // SetVisibility restores.
	    ButtonPos = transform.position ;
		InitializeButtonState();
	}
	
	
	/// <summary>
	/// Update method for loop.
	/// </summary>
    public void Update() {
        DoUpdateButtonState();
        if (respondToKey == KeyCode.None) {
            return;
        }
        // A key press runs the action without toggling clickState, unlike a release.
        if (GuiManager.IsKeyPressed(respondToKey)) {
            DoButtonAction();
        }
    }
};
#endregion
