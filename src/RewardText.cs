/*
 * Floating reward label. SetText fills it, and its optional shadow, with the localized string.
 * Each frame it rises by raiseRate and fades by fadeRate, and it destroys itself once alpha drops
 * below 0.1.
 */
using UnityEngine;

public class RewardText : MonoBehaviour {

	public TextMesh shadow;
	
	bool time = false;
	
	float alpha = 1;
	public float raiseRate = 1;
	public float fadeRate = 1;

	public void SetText(string text)
	{
		TextMesh mesh = GetComponent(typeof(TextMesh)) as TextMesh;
		mesh.text = Localize.GetString(text);
		if(shadow)
			shadow.text = mesh.text;
	}
	
	void Update()
	{
		// With fadeRate 1 this triggers about 0.9 seconds after spawn.
		if(renderer.material.color.a < .1f)
		{
			Object.DestroyObject(this.gameObject);
			return;
		}
		
		Vector3 pos = transform.position;
		// Marks the 12 by 3 area around the old position dirty before moving, so the previous
		// frame's text is erased.
		Utils.AddDirtyRect(pos.x - 6.0f, pos.y - 1.5f, 12.0f, 3.0f);
		
		pos.y += Time.deltaTime * raiseRate;
		alpha -= Time.deltaTime * fadeRate;
		
		Color color = renderer.material.color;
		color.a = alpha;
		
		transform.position = pos;
		renderer.material.color = color;
		if(shadow)
		{
			color = shadow.renderer.material.color;
			color.a = alpha;
			shadow.renderer.material.color = color;
		}
		
	}
}
