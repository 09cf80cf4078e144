/*
 * Shows the current or best score in Timed and Race modes. It rebuilds the label when the score or
 * language changes and marks its screen area dirty every frame.
 */
using UnityEngine;

public class UpdateScore : MonoBehaviour
{
	public bool bestScore = false;
	/// <summary>
	/// -1 forces the first Update to build the label.
	/// </summary>
	private int score = -1;
	Localize.SupportedLanguages lang;
	private Vector3 vPos;
	
	// Use this for initialization
	void Start ()
	{	
		// Other modes deactivate the object, so it never updates.
		gameObject.active = ((GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Timed) || (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race));
		vPos = transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		TextMesh _textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		
		bool paint = false;

		if(bestScore)
		{
			if(GameState.Instance.GetBestScore() != score || lang != Localize.Instance.GetCurrentLanguage())
			{
				_textMesh.text = Localize.GetString("BestScore") + " " + GameState.Instance.GetBestScore().ToString();
				// Placement is reread from the "InGame" entry for this label each time the text
				// changes.
				Localize.Instance.LocalizeTransforms(gameObject, "BestScore", "InGame");
				score = GameState.Instance.GetBestScore();
				lang = Localize.Instance.GetCurrentLanguage();

				paint = true;

			}
		}
		else
		{
			if(GameState.Instance.GetScore() != score || lang != Localize.Instance.GetCurrentLanguage())
			{
				_textMesh.text = Localize.GetString("Score") + " " + GameState.Instance.GetScore().ToString();
				Localize.Instance.LocalizeTransforms(gameObject, "Score", "InGame");
				score = GameState.Instance.GetScore();
				lang = Localize.Instance.GetCurrentLanguage();
				paint = true;
			}
		}
		
		// Font and material are reapplied every frame, not only on change.
		if(Localize.GetFont() != null)
		{
			_textMesh.font = Localize.GetFont();
		}
		if(Localize.GetMaterial() != null)
		{
			renderer.material = Localize.GetMaterial();
		}
		
		// The background is invalidated only on a repaint off layer 0. The dirty rect around the
		// start position is added every frame.
		if(gameObject.layer != 0 && paint) Utils.InvalidateBackgroundLayer();
		Utils.AddDirtyRect(vPos.x - 3f, vPos.y - 1.5f, 16f, 3f);
	}
}
