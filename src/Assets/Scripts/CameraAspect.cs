/*
 * Sets the attached camera's aspect ratio from fixed per-orientation, per-display values chosen
 * through Utils.IsLandscape and Utils.IsHDDisplay. It reapplies the value in Awake, in Start and
 * on every Update, and the ExecuteInEditMode attribute makes it run in the editor as well, so a
 * change of orientation is picked up.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("User Interfaces/Camera Aspect")]

public class CameraAspect : MonoBehaviour 
{
    public float landscapeHD = 1.3f;
    public float landscapeSD = 1.5f;
    public float portraitHD = 1.5f;
    public float portraitSD = 1.5f;

	private void SetAspect()
	{
        // Does nothing when no camera is attached to this GameObject.
        if (camera != null)
        {
            if (Utils.IsLandscape)
            {
                if (Utils.IsHDDisplay)
                {
                    camera.aspect = landscapeHD;
                }
                else
                {
                    camera.aspect = landscapeSD;
                }
            }
            else
            {
                if (Utils.IsHDDisplay)
                {
                    camera.aspect = portraitHD;
                }
                else
                {
                    camera.aspect = portraitSD;
                }
            }
        }
    }
	
	void Awake()
	{
		SetAspect();
	}

	// Use this for initialization
	void Start () 
	{
		SetAspect();
	}
	
	// Update is called once per frame
	void Update () 
	{
		SetAspect();
	}
}
