/*
 * Each frame picks one of four screenshot materials by splitting the attached ScrollBar's value
 * into quarters.
 */
using UnityEngine;

public class ScreenShotViewer : MonoBehaviour {

	public Material Screen1;
	public Material Screen2;
	public Material Screen3;
	public Material Screen4;
	
	public GameObject scrollBar;
	
	// Update is called once per frame
	void Update () {
		
		// Without a scroll bar the material is left as it is.
		if(!scrollBar)
			return;
		
		ScrollBar scroll = scrollBar.GetComponent(typeof(ScrollBar)) as ScrollBar;
		
		float scrollPosition = scroll.GetScrollValue();
		
		// The ranges are [0, 0.25), [0.25, 0.5), [0.5, 0.75) and 0.75 upward, so exactly 0.5 shows
		// Screen3.
		if(scrollPosition < 0.25f)
			renderer.material = Screen1;
		else if(scrollPosition < 0.5f)
			renderer.material = Screen2;
		else if(scrollPosition < 0.75f)
			renderer.material = Screen3;
		else
			renderer.material = Screen4;
		
	}
}
