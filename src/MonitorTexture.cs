using UnityEngine;

/// <summary>
/// Has no behaviour of its own; Start is empty.
/// </summary>
public class MonitorTexture : MonoBehaviour {

	 
	// Use this for initialization
	void Start () {
	}
}
