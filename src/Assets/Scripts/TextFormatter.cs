using UnityEngine;

/// <summary>
/// Lays out localized strings over a fixed set of TextMesh lines. Layout starts at the first mesh's
/// position and steps down by spacingY.
/// </summary>
public class TextFormatter : MonoBehaviour
{
	///< Formatting text object
	///< If there's only one string and a mesh, the text will be displayed within the box defined by spacing and
	///< maxWidth;
	public TextMesh[]		textList;
	public string[]			localizeTags;		// Only support indirect tags now.
	public bool				trivia = false;		//< For trivia line lookups
	public float			spacingY = 1.0f;	//< Override in the series of unit increments
	public float[]			localizeSpacing;	//< Basic spacing is as defined by the text.  Color, CJK and Russian
	public float[]			localizeScaleX;
	public float[]			localizeScaleY;
	public int				maxWidth = 40;
	public int[]			lineSpecificSpacing;
	private Localize.SupportedLanguages currentLanguage;
	
	
	// Use this for initialization
	void Start ()
	{
		if (trivia)
		{

			// Trivia mode replaces the inspector tags with a single tag built from the trivia id.
			localizeTags = new string[1];
			int numTrivia = Localize.GetIntValue("NumTrivia",0 );

			localizeTags[0] = "Trivia" + GameState.Instance.GetTriviaID();
		}
		ResolveText();
	}
	
	void ResolveText()
	{
		currentLanguage = Localize.Instance.GetCurrentLanguage();
		if(textList.Length == 0) return;

		int currentLine = 0;

		Vector3 linePosition = textList[0].gameObject.transform.position;

		for(int lineGroup = 0; lineGroup < localizeTags.Length; lineGroup++)
		{
			if(localizeTags[lineGroup].Length == 0) continue;

			if(lineSpecificSpacing.Length > lineGroup)
			{
				// A per-group width also carries over to later groups that have no entry. spacingY
				// below behaves the same way.
				maxWidth = lineSpecificSpacing[lineGroup]; //Line widths will appear consistent correctly this way.
			}

			TextParser tp = new TextParser(Localize.GetString(localizeTags[lineGroup]), maxWidth);

			if(localizeSpacing.Length > lineGroup)
			{
				spacingY = localizeSpacing[lineGroup];
			}
			
			// Parsed lines beyond the number of meshes are dropped.
			for(int i = 0; (i < tp.NumLines) && currentLine < textList.Length; i++, currentLine++)
			{
				textList[currentLine].text = tp.GetLine(i);
				textList[currentLine].gameObject.transform.position = linePosition;
				
				textList[currentLine].font = Localize.GetFont();
								
				if(localizeScaleX.Length > lineGroup) // If there were more labels forced then this is.
				{
					textList[currentLine].gameObject.transform.localScale = new Vector3(localizeScaleX[lineGroup],(localizeScaleY.Length > lineGroup) ? localizeScaleY[lineGroup] : textList[currentLine].gameObject.transform.localScale.y,1);
				}
				
				linePosition = new Vector3(linePosition.x, linePosition.y - spacingY, linePosition.z);

			}
			// Adds one extra spacingY gap after each group.
			linePosition = new Vector3(linePosition.x, linePosition.y - spacingY, linePosition.z);

		}


		// Clears unused meshes, so shorter text after a language switch leaves no stale lines.
		for(; currentLine < textList.Length; currentLine++) // Clear rest of local textmesh objects
		{
			textList[currentLine].text = string.Empty;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Lays the text out again whenever the language changes.
		if(Localize.Instance.GetCurrentLanguage() != currentLanguage)
		{
			ResolveText();
		}
	}
}
