using UnityEngine;

/* This script sets up the prompt for users to opt in to rate the game */
public class CheckRatePrompt : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// Only for non-premium builds with ads enabled, and only in the scene named "Tiers"; the
		// prompt opens one second after Start.
		if( !BigFishiOS.IsPremium && Advertising.isEnabled && Application.loadedLevelName == "Tiers")
		{
			Invoke("OpenRate", 1.0f);
		}
	}
	
	void OpenRate()
	{
		GameState.Instance.OpenRateAppImmediate();
	}
}
