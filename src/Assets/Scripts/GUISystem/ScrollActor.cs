using UnityEngine;

// Script to move an actor between 2 positions based on a scroll pane
// used so that the GUI can scroll 2D collections of GameObjects

[AddComponentMenu("User Interfaces/Scroll Actor")]
public class ScrollActor : MonoBehaviour 
{
    public ScrollArea scrollArea;
	public Vector3 startPos = Vector3.zero;
	public Vector3 endPos = Vector3.zero;

	// Use this for initialization
	void Start () 
	{
        Utils.Assert(scrollArea != null, "There is no scroll area attached to " + gameObject.name);

		// Vector3.Lerp clamps T to 0..1, so the actor stays between startPos and endPos. Update
		// repeats this every frame to follow the scroll.
		transform.localPosition = Vector3.Lerp(startPos, endPos, scrollArea.T);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.localPosition = Vector3.Lerp(startPos, endPos, scrollArea.T);
	}
}
