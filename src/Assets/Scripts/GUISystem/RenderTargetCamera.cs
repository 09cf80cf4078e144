using UnityEngine;

public class RenderTargetCamera : MonoBehaviour
{
    public bool IsStreamRender
    {
        get
        {
            return streamRender;
        }
        set
        {
            streamRender = value;
        }
    }
    
    /// <summary>
    /// Stays true while any flag is set, so streamRender renders every frame. The setter enables
    /// the camera so OnPreCull runs again.
    /// </summary>
    public bool IsDirty
    {
        get
        {
            return isDirty || dirtyRequest || streamRender;
        }
        set
        {
            isDirty = value;
            if(camera)
            {
                camera.enabled = true;
            }
        }
    }

    public bool streamRender = false;
    //wasIdle exists because unity OnPreCull/Between frames is not reliable
    //if not IsDirty, camera.enabled true merely over a frame, thereby turning off the camera in the next frame before rendering at all
    //meanwhile IsDirty got set as false when we set camera.enabled = true, meaning that engine might just skip IsDirty check at times
    //so, in the next frame, when dirtyRequest becomes false, camera is disabled
    //and rendering target texture hold the new image during next scene.
    private bool dirtyRequest = false;
    public bool isDirty = true;

    public float aspectRatio = 1f;

    private void OnPreCull()
    {
        if(camera)
        {
            // A clean camera disables itself, so the target texture keeps its last image.
            camera.enabled = IsDirty;
        }
        dirtyRequest = isDirty;
    }

    private void OnPostRender()
    {
        // Cleared only if isDirty still matches what was seen before culling; a set made during
        // this render keeps it dirty for another frame.
        if(dirtyRequest == isDirty)
        {
            isDirty = false;
            dirtyRequest = false;
        }
    }

    private void Awake()
    {
        //if there is no CameraAspect component, adjust the aspect ratio for rendertarget
        if(camera && GetComponent<CameraAspect>() == null)
        {
            camera.aspect = aspectRatio;
        }
    }
}
