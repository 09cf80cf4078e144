/*
 * Keeps this renderer's texture matched to the marble texture GameState gives for theme, starting
 * from GameState's theme in Awake.
 */
using UnityEngine;

public class MarbleThemePicker : MonoBehaviour {

	public GameState.ThemeMarbles theme;
	
	Texture currentTexture;
	
	void Awake()
	{
		theme = GameState.Instance.GetMarbleTheme();
	}
	// Update is called once per frame
	void Update () {
		// The texture is reassigned only when the looked-up texture differs, so a theme change
		// shows on the next frame.
		if(currentTexture != GameState.Instance.GetThemeMarbleTexture(theme))
		{
			currentTexture = GameState.Instance.GetThemeMarbleTexture(theme);
			renderer.material.mainTexture = currentTexture;
		}
	}
}
