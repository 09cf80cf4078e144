/*
 * Turns its camera on only while a redraw is pending. SetDirty enables it, OnPreCull copies
 * isDirty into DirtyRequest, and OnPostRender clears both once they agree.
 */
using UnityEngine;

public class RenderTargetCameraControl : MonoBehaviour {
	private bool isDirty = true;
	private bool DirtyRequest = false;
	
	public void SetDirty()
	{
		isDirty = true;
		if(camera) camera.enabled = true;
	}
	public int Mask()
	{
		return camera.cullingMask;
	}
	
	public bool IsDirty()
	{
		return isDirty || DirtyRequest;
	}
	
	void Start()
	{
	}
	
	void OnPreCull() {
		if(camera) camera.enabled = isDirty || DirtyRequest;
		
		DirtyRequest = isDirty;
	}
	
	void OnPostRender()
	{
		// If SetDirty ran after OnPreCull set DirtyRequest false, the two differ and isDirty
		// survives into the next frame.
		if(DirtyRequest == isDirty)
		{
			isDirty = false;
			DirtyRequest = false;
		}
	}
}
