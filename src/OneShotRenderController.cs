/*
 * Lets other code add layers to this camera's culling mask for one render; OnPostRender then
 * resets the mask to layer 0 only.
 */
using UnityEngine;

public class OneShotRenderController : MonoBehaviour {
	
	Camera cam;

	// Use this for initialization
	void Start () {
		cam = GetComponent(typeof(Camera)) as Camera;
		if(!cam)
		{
			Debug.LogError("OneShotRenderController wasn't added to a camera object.");
		}
	}
	
	public void EnableLayer(int layer)
	{
		// The 0x1F mask keeps the shift within 0 to 31, so layer 33 maps to layer 1.
		cam.cullingMask |= 1<<(layer & 0x1F);
	}
	
	void OnPostRender()
	{
		cam.cullingMask = 1;
	}
}
