using UnityEngine;

public class ThemePreview : MonoBehaviour
{
	public bool backgrounds = true;
	
	public void SetThemeTexture(Texture tex)
	{		
		gameObject.renderer.material.mainTexture = tex;
	}
	// Use this for initialization
	void Start ()
	{
		// Shows the currently selected background theme. SetThemeTexture can replace it later.
		gameObject.renderer.material.mainTexture = GameState.Instance.GetThemeBackgroundTexture(GameState.Instance.GetBackgroundTheme());
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
