using UnityEngine;

public class LocalLeaderboardManager : MonoBehaviour 
{
	/// <summary>
	/// Start and Update are empty, so this component adds no behavior.
	/// </summary>
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
