/*
 * Shows the nIndex-th entry of Screen.resolutions as width x height on its own TextMesh or a
 * child's. It destroys its object when no such entry exists.
 */
using UnityEngine;

public class ScreenResolutionText : MonoBehaviour {

	public int nIndex;
	
	Resolution [] resolutions;
	TextMesh mesh = null;
	// Use this for initialization
	void Start () {
		resolutions = Screen.resolutions;
		Debug.Log("Apply screen resolution text");
		
		// With 3 resolutions, nIndex 3 or higher removes the item, so a fixed set of these labels
		// shrinks to the available count.
		if(nIndex >= resolutions.Length)
		{
			Object.DestroyObject(this.gameObject);
			return;
		}
		mesh = GetComponent(typeof(TextMesh)) as TextMesh;
		if(!mesh)
			mesh = GetComponentInChildren(typeof(TextMesh)) as TextMesh;
		if(mesh)
		{
			mesh.text = resolutions[nIndex].width.ToString() + "x"
				+ resolutions[nIndex].height.ToString();
		}
	}
}
