/*
 * Configures the attached camera once at Start: fixed 1.5 aspect, orthographic projection, skybox
 * clear, no rotation and the landscape orthographic size of 16.7.
 */
using UnityEngine;

/* This script just sets up the appropriate camera settings. */

public class CameraSetup : MonoBehaviour
{
	private float				rotation;
	private float				destRotation;
	private float				timeStart;
	private bool				rotate;
	private float 				rot;
	private int					nFrames;
    private DeviceOrientation	orientation	= DeviceOrientation.LandscapeLeft;
	private float				rate = 0.75f;
	private float				orthographicSizeLandscape	= 16.7f;
	private float				orthographicSizePortrait	= 25.0f;
	private float				orthoSize			= 16.7f;
	private float				orthoDest			= 16.7f;
	

	void Start()
	{
		Camera		cam = GetComponent(typeof(Camera)) as Camera;
	
		// Without a Camera on the same object it logs an error and changes nothing.
		if(cam == null)
		{
			Debug.LogError("CameraSetup not attached to camera");
			return;
		}
	
		cam.aspect =  1.5f;
		cam.orthographic    = true;
		cam.clearFlags      = CameraClearFlags.Skybox;
		cam.backgroundColor = Color.black;
		
		nFrames         = 0;
		// The device orientation is read here, but the rotation and size set below are the
		// landscape values either way.
		orientation     = GameState.Instance.GetDeviceOrientation();
		rotation        = 0;
		orthoSize       = orthographicSizeLandscape;
		
        cam.transform.rotation = Quaternion.AngleAxis(rotation, Vector3.forward);
        cam.orthographicSize    = orthoSize;
        rotate = false;
	}
}
