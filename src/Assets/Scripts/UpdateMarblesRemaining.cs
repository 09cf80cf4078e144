/*
 * Shows "Remaining: N" for the active ball count and rebuilds it when the count or the language
 * changes.
 */
using UnityEngine;

public class UpdateMarblesRemaining : MonoBehaviour
{
	
	Localize.SupportedLanguages currentLanguage;
	/// <summary>
	/// -1 is never a real count, so it marks the text as not yet built.
	/// </summary>
	int shownBalls = -1;
	// Use this for initialization
	void Start ()
	{
		FormatString();
	}
	
	void FormatString()
	{
		TextMesh _textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
		_textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue("Remaining");
		
		shownBalls = BallRenderer.Instance.GetNumActiveBalls();
		
		_textMesh.text = _textMesh.text + ": " + Utils.FormatScore(shownBalls);
		Localize.Instance.LocalizeFonts(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Localize.Instance.GetCurrentLanguage() != currentLanguage || BallRenderer.Instance.GetNumActiveBalls() != shownBalls)
		{
			FormatString();
			// The language is recorded only after rebuilding, so the first Update rebuilds once if
			// the language differs from the default.
			currentLanguage = Localize.Instance.GetCurrentLanguage();
		}
	}
}
