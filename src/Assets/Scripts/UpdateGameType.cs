/*
 * Shows the localized name of the current play mode and repositions it whenever the language
 * changes. LateUpdate picks a tag from the mode, applies the string, font and material, then reads
 * X, Y, ScaleX and ScaleY overrides from a language sub-database.
 */
using UnityEngine;

public class UpdateGameType : MonoBehaviour
{
	private Vector3 pos;
	private Vector3 scale;
	private Localize.SupportedLanguages current;
	
	// Use this for initialization
	void Start ()
	{
		// The original placement is kept so overrides always start from it and never accumulate
		// across language changes.
		pos = this.transform.localPosition;
		scale = this.transform.localScale;
	}
	
	void LateUpdate()
	{		
		if(Localize.Instance.GetCurrentLanguage() != current)
		{
			current = Localize.Instance.GetCurrentLanguage();
			TextMesh _textMesh = GetComponent(typeof(TextMesh)) as TextMesh;
			
			// Unlisted modes keep the "Elimination" default.
			string tag = "Elimination";
			switch(GameState.Instance.GetPlayMode())
			{
			case GameState.GamePlayMode.Elimination:
				tag = "Elimination";
				break;
			case GameState.GamePlayMode.Freestyle:
				tag = "Freestyle";
				break;
			case GameState.GamePlayMode.Timed:
				tag = "Timed";
				break;
			case GameState.GamePlayMode.Race:
				tag = "Race";
				break;
			}
			_textMesh.text = Localize.Instance.GetLanguageDB().GetStringValue(tag);
			if(Localize.GetFont() != null)
			{
				_textMesh.font = Localize.GetFont();
			}
			if(Localize.GetMaterial() != null)
			{
				renderer.material = Localize.GetMaterial();
			}
			
			// The in-game variant wins, for example "Race-InGame" before "Race". Missing keys fall
			// back to the stored originals.
			Database sub = Localize.Instance.GetLanguageDB().GetSubDB(tag + "-InGame");
			if(sub == null)
			{
				sub = Localize.Instance.GetLanguageDB().GetSubDB(tag);
			}
			if(sub != null)
			{
				Vector3 vPos = pos;
				vPos.x = sub.GetFloatValue("X", vPos.x);
				vPos.y = sub.GetFloatValue("Y", vPos.y);
				this.transform.localPosition = vPos;
				vPos = scale;
				vPos.x = sub.GetFloatValue("ScaleX", vPos.x);
				vPos.y = sub.GetFloatValue("ScaleY", vPos.y);
				this.transform.localScale = vPos;
			}
			
			// Objects off layer 0 force the background and dirty rects to be redrawn.
			if(gameObject.layer != 0) { Utils.InvalidateBackgroundLayer(); Utils.InvalidateAllDirtyRects(); }
		}
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
