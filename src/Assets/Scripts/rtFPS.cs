using UnityEngine;

// Frame update rate

// This is used to kick in the dirty rect updates
public class rtFPS : MonoBehaviour {
	public TextMesh text;

	private int frames;
	private float lastTime;
	
	void OnPostRender() {
		frames++;
		if (text && gameObject.layer == 0) { // never update dirty rect during render target gen
			Vector3 pos = text.transform.position;
			Utils.AddDirtyRect(pos.x-2, pos.y-1, 6, 2);
		}
		if (Time.timeSinceLevelLoad-lastTime>1.0f) {
			if (text) text.text = frames.ToString() + " fps";
			lastTime = (int)Time.timeSinceLevelLoad;
			frames = 0;
			if (text && gameObject.layer == 0) {
				Vector3 pos = text.transform.position;
				Utils.AddDirtyRect(pos.x-2, pos.y-1, 6, 2);
			}
		}
	}
}
