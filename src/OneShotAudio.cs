using UnityEngine;

public class OneShotAudio : MonoBehaviour {
	
	public AudioManager.AudioID audioID;
	
	// Use this for initialization
	void Start () {
		// Fires once when the object starts; nothing replays it later.
		AudioManager.Instance.PlaySoundEffect(audioID, 1.0f);
	}
}
