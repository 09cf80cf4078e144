/*
 * Shows a localized string on this object's TextMesh and reapplies it when the Localize language
 * changes. Start takes one snapshot of the local position, scale and rotation. Each refresh
 * restores that snapshot before applying per-string overrides from a sub-database, so overrides
 * never stack across languages. LateUpdate calls UpdateText every frame, but the work runs only
 * when the language differs from the cached one. SetTextID clears that cache to force a refresh.
 */
using UnityEngine;

public class LocalizeText : MonoBehaviour
{
	public string textID;
	public string contextID;
	/// <summary>
	/// The language last applied; UpdateText compares against it and skips frames with no change.
	/// </summary>
	private Localize.SupportedLanguages current;
	
	private Vector3 localScale = new Vector3();
	private Vector3 localPosition = new Vector3();
	private Quaternion localRotation = new Quaternion();
	private bool init = false;
	
	void Start()
	{
        // The guard lets SetTextID run Start early without a second snapshot when Unity calls
        // Start later.
        if (init) return;

        init = true;
        localScale = transform.localScale;
        localPosition = transform.localPosition;
        localRotation = transform.localRotation;
        UpdateText();
	}
	
	public void SetTextID(string ID, string newContextID)
	{
        textID = ID;
        contextID = newContextID;
        // Undefined makes the next language comparison differ, which forces a refresh.
        current = Localize.SupportedLanguages.Undefined;

        if (!init) Start();
        UpdateText();
	}
	
	void UpdateText()
	{
		if(Localize.Instance.GetCurrentLanguage() != current) 
		{		
			current = Localize.Instance.GetCurrentLanguage();
			
			// Update the text
			
			TextMesh tm = GetComponent(typeof(TextMesh)) as TextMesh;
			
			// An ID missing from the language database is shown as the raw ID.
			if (Localize.Instance.GetLanguageDB().HasString(textID))
				tm.text = Localize.Instance.GetLanguageDB().GetStringValue(textID);
			else
				tm.text = textID;
			
			// Update the font
			
            if (Localize.GetFont() != null)
                tm.font = Localize.GetFont();
			
			if (Localize.GetMaterial() != null)
				GetComponent<Renderer>().material = Localize.GetMaterial();
			
			// Copy the original settings
			
			transform.localPosition = localPosition;
			transform.localScale = localScale;
			transform.localRotation = localRotation;
			
			// Adjust the style
			
			Database subDB = Localize.Instance.GetLanguageDB().GetSubDB(textID + "-" + contextID);

            // The context-specific key is tried first, then the bare ID. For example, ID "Easy"
            // with context "MainMenu" looks up "Easy-MainMenu" before "Easy".
            if (subDB == null)
                subDB = Localize.Instance.GetLanguageDB().GetSubDB(textID);
			
			if (subDB != null)
			{
				Vector3 changeScale = transform.localScale;
				// The current, just-restored value is passed as the second argument on each of
				// these reads.
				changeScale.x = subDB.GetFloatValue("ScaleX", changeScale.x);
				changeScale.y = subDB.GetFloatValue("ScaleY", changeScale.y);
				transform.localScale = changeScale;
				
				Vector3 changePosition = transform.localPosition;
				changePosition.x = subDB.GetFloatValue("X", changePosition.x);
				changePosition.y = subDB.GetFloatValue("Y", changePosition.y);
				transform.localPosition = changePosition;
				
				tm.characterSize = subDB.GetFloatValue("CharSize", tm.characterSize);
			}

            // Objects on any layer but 0 also call the Utils background-layer and dirty-rect
            // invalidation after the change.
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
