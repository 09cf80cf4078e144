using UnityEngine;

public class TimedDestroyer : MonoBehaviour {
	
	private float startTime;
	public float time = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		startTime = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Level time is scaled, so the lifetime stretches with timeScale.
		if(Time.timeSinceLevelLoad - startTime > time)
		{
			GameObject.DestroyObject(gameObject);
		}
	}
}
