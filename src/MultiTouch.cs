/*
 * Removes its game object on the Windows player when Utils reports no multi-touch; other platforms
 * keep it.
 */
using UnityEngine;

public class MultiTouch : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(Application.platform == RuntimePlatform.WindowsPlayer && Utils.IsMultiTouch() == false)
			Object.DestroyObject(this.gameObject);
	}
}
