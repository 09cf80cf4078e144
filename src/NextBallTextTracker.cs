/*
 * Each frame, shows this object at its start position while GameState uses the next ball, and
 * moves it 100 units up otherwise.
 */
using UnityEngine;

public class NextBallTextTracker : MonoBehaviour {

	Vector3 position;
	
	public bool trackMusic;
	
	bool currentNextBallState = true;
	
	// Use this for initialization
	void Start () {
		
		position = transform.localPosition;
		
		// Starts opposite to the real state so the first Update always positions the object and
		// invalidates.
		currentNextBallState = !GameState.Instance.IsUsingNextBall();
		
	}
	
	// Update is called once per frame
	void Update () {
		if(currentNextBallState != GameState.Instance.IsUsingNextBall())
		{
			if(GameState.Instance.IsUsingNextBall())
				transform.localPosition = position;
			else
				transform.localPosition = Vector3.up*100;
			currentNextBallState = GameState.Instance.IsUsingNextBall();
			// Both invalidations make the moved text get redrawn.
			Utils.InvalidateAllDirtyRects();
			Utils.InvalidateBackgroundLayer();
		}
	}
}
