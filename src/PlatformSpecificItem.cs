/*
 * Destroys its object in Awake unless the running platform is in supported. While GameState
 * simulates iOS, IPhonePlayer also counts as a match.
 */
using UnityEngine;

public class PlatformSpecificItem : MonoBehaviour {

	public RuntimePlatform[] supported;
	
	// Use this for initialization
	void Awake() {
		int size = supported.Length;
		for(int i=0; i<size; i++)
		{
			if(supported[i] == RuntimePlatform.IPhonePlayer &&
				GameState.Instance.IsSimulateiOS())
				return;
			if(Application.platform == supported[i])
				return;
		} 
		// Also reached when supported is empty.
		Object.DestroyObject(this.gameObject);
	}
}
