using UnityEngine;

public class ShiftAdvertising : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Places the block at a fixed world height on start. The x and z values are kept.
		float posY = 18.433f;
		Vector3 pos = transform.position;
		pos.y = posY;
		transform.position = pos;
		Debug.Log("Shifting block to: " + transform.position.y);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
