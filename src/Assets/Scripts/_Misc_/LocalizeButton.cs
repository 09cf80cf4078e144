/*
 * Keeps a button label in the current language. UpdateText runs every LateUpdate but does work
 * only after the language changes or SetTextID resets the tracked language. It hands the key to a
 * LocalizeText on a child, adding one to the child TextMesh if needed. On any non-default layer it
 * also invalidates the cached background and dirty rects.
 */
using UnityEngine;

public class LocalizeButton : MonoBehaviour {
	
	public string textID;
    public string contextID;
	
	private Localize.SupportedLanguages current;
	public bool normalizePosition = true;
	
	// Use this for initialization
	void Start () {
	}
	
	public void SetTextID(string ID, string cID)
	{
		textID = ID;
        contextID = cID;
		// Undefined forces the following UpdateText to redo the label even when the language has
		// not changed.
		current = Localize.SupportedLanguages.Undefined;
		UpdateText();
	}
	
	void UpdateText()
	{
		if(Localize.Instance.GetCurrentLanguage() != current)
		{
			LocalizeText t = (LocalizeText) GetComponentInChildren(typeof(LocalizeText));
			if (t == null)
			{
				TextMesh m = (TextMesh) GetComponentInChildren(typeof(TextMesh));
				if (!m)
					return;
				
				if (normalizePosition)
				{
					// This fixed scale and offset are applied only when the LocalizeText is first
					// added.
					m.gameObject.transform.localScale = new Vector3(0.00145f, 0.0055f, 1);
					m.gameObject.transform.localPosition = new Vector3(-0.0023f, -0.0028f, -1);
				}
				t = (LocalizeText) m.gameObject.AddComponent(typeof(LocalizeText));
			}
				
			if (t != null)
			{
				t.SetTextID(textID, contextID);					
			}
			else
			{
				// Reached only when no LocalizeText was found or added; the raw key is shown when
				// the lookup is empty.
				TextMesh m = (TextMesh) GetComponentInChildren(typeof(TextMesh));
				
				m.text = Localize.Instance.GetLanguageDB().GetStringValue(textID); 
				if (m.text == string.Empty)
					m.text = textID;
				if (Localize.GetFont() != null)
					m.font = Localize.GetFont();
				if (Localize.GetMaterial() != null)
					renderer.material = Localize.GetMaterial();
			}
			current = Localize.Instance.GetCurrentLanguage();
			
			if (gameObject.layer != 0)
			{
				Utils.InvalidateBackgroundLayer();
				Utils.InvalidateAllDirtyRects();
			}
		}
	}
	
	void LateUpdate()
	{
		UpdateText();
	}
}
