using UnityEngine;

public class PremiumMenu : MonoBehaviour {
	
	public Material StandardMaterial;
	public Material PremiumMaterial;
	
	// Use this for initialization
	void Start () {
		// Chosen once at Start; later changes to Advertising.isEnabled are not picked up.
		if(Advertising.isEnabled)
			renderer.material = StandardMaterial;
		else
			renderer.material = PremiumMaterial;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
