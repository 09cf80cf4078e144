/*
 * Every frame, sets the attached camera's aspect ratio to the nominal ratio of the current display
 * style, whatever the real screen shape is.
 */
using UnityEngine;

public class CameraSnapAspect : MonoBehaviour
{
	void SnapAspect()
	{
		// Portrait values are the reciprocals of the landscape ones, for example 9/16 = 0.5625; a
		// style with no case, such as None, gives a square aspect of 1.
		float newAspect = 1.0f;
		switch( ScreenManager.GetDisplayStyle ) {
		case ScreenManager.DisplayStyle.Landscape169:
			newAspect = 16f / 9f;
			break;
		case ScreenManager.DisplayStyle.Landscape1610:
			newAspect = 1.6f;
			break;
		case ScreenManager.DisplayStyle.Landscape32:
			newAspect = 1.5f;
			break;
		case ScreenManager.DisplayStyle.Landscape43:
			newAspect = 4f / 3f;
			break;
		case ScreenManager.DisplayStyle.Landscape54:
			newAspect = 1.25f;
			break;
		case ScreenManager.DisplayStyle.Portrait1610:
			newAspect = 0.625f;
			break;
		case ScreenManager.DisplayStyle.Portrait169:
			newAspect = 0.5625f;
			break;
		case ScreenManager.DisplayStyle.Portrait32:
			newAspect = 2f / 3f;
			break;
		case ScreenManager.DisplayStyle.Portrait43:
			newAspect = 0.75f;
			break;
		case ScreenManager.DisplayStyle.Portrait54:
			newAspect = 0.8f;
			break;
		}
		camera.aspect = newAspect;
	}
	
	void Start()
	{
		Debug.Log( "Camera Aspect: " + camera.aspect + " Display: " + ScreenManager.GetDisplayStyle );
		SnapAspect();
		Debug.Log( "New Camera Aspect: " + camera.aspect );
	}
	
	void Update()
	{
		SnapAspect();
	}
}
