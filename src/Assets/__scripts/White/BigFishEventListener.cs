using UnityEngine;

public class BigFishEventListener : MonoBehaviour {

	// Keep the listener alive across scene loads
	void Start() {
		// Without this the listener is destroyed with the scene it was loaded in.
		DontDestroyOnLoad(gameObject);
	}	

	// Called when the main menu is loaded
	void LORVOZAMainMenuCalled() {
	}
	
	// Remove "Sign Up" prompts in areas where the user elects to not subscribe
	void RemoveNewsletterButton() {
		GameObject bigFishButton = GameObject.Find("Big Fish Newsletter");
		if (bigFishButton != null) {
			bigFishButton.active = false;
		}
		else {
			Debug.LogWarning("Trying to disable newsletter prompt, but cannot find it.");
		}
		// Written even when the button is missing, so the choice persists regardless.
		PlayerPrefs.SetInt("playerSubscribed", 1);
	}
	
	// Remove "Rate the Game" prompts in areas where the user elects to not rate
	void RemoveRateButton() {
		GameObject bigFishButton = GameObject.Find("Main Menu Rate Prompt");
		if (bigFishButton != null) {
			bigFishButton.active = false;
		}
		else {
			Debug.LogWarning("Trying to disable main menu rating prompt, but cannot find it.");
		}	
		GameState.Instance.CloseMainMenuRateWindow();
		// Set after the window is closed; recorded even if the prompt object was absent.
		PlayerPrefs.SetInt("playerRatedGame", 1);
	}
}
