using UnityEngine;

/// <summary>
/// Debug indicator that is recoloured every frame: red while the mouse is pressed, green otherwise.
/// </summary>
public class InputState : MonoBehaviour
{
	
	// Update is called once per frame
	void Update ()
	{
		if(Utils.IsMousePressed())
			renderer.material.color = new Color(1, 0, 0, 1);
		else
			renderer.material.color = new Color(0, 1, 0, 1);
	}
}
