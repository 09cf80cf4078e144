/*
 * Puts a per-language title texture on this object's renderer every frame, chosen by a switch on
 * the current Localize language. For each language but English, LoadTitle first fills an
 * unassigned texture field with englishTitle, so a language without its own texture shows the
 * English title. A language with no case keeps whatever texture the material already has. If that
 * texture is null, it falls back to englishTitle.
 */
using UnityEngine;

public class LocalizeTitle : MonoBehaviour
{
	public Texture englishTitle;
	public Texture frenchTitle;
	public Texture spanishTitle;
	public Texture germanTitle;
	public Texture portugueseTitle;
	public Texture japaneseTitle;
	public Texture chineseTitle;
	public Texture italianTitle;
	public Texture swedishTitle;
	public Texture dutchTitle;

	/// <summary>
	/// The field is passed by ref, so a null slot is permanently replaced with englishTitle. An
	/// assigned texture is left untouched.
	/// </summary>
	public void LoadTitle(string name, ref Texture tex)
	{
        if (tex != null) return;
        tex = englishTitle;
   	}

	void Update()
	{
		// Polling every frame means a language change appears on the next frame without any event.
		switch(Localize.Instance.GetCurrentLanguage()) {
			case Localize.SupportedLanguages.English:
			{
                // English is assigned directly and needs no LoadTitle fill.
                GetComponent<Renderer>().material.mainTexture = englishTitle;
                break;
			}
			case Localize.SupportedLanguages.French:
			{
				LoadTitle("Title_FR", ref frenchTitle);
                GetComponent<Renderer>().material.mainTexture = frenchTitle;
                break;
			}
			case Localize.SupportedLanguages.Spanish:
			{
				LoadTitle("Title_ES", ref spanishTitle);
                GetComponent<Renderer>().material.mainTexture = spanishTitle;
                break;
			}
			case Localize.SupportedLanguages.German:
			{
				LoadTitle("Title_DE", ref germanTitle);
                GetComponent<Renderer>().material.mainTexture = germanTitle;
                break;
			}
			case Localize.SupportedLanguages.Italian:
			{				
				LoadTitle("Title_IT", ref italianTitle);
                GetComponent<Renderer>().material.mainTexture = italianTitle;
                break;
			}
			case Localize.SupportedLanguages.Portuguese:
			{
				LoadTitle("Title_PT", ref portugueseTitle);
                GetComponent<Renderer>().material.mainTexture = portugueseTitle;
                break;
			}
			case Localize.SupportedLanguages.Swedish:
			{
				LoadTitle("Title_SV", ref swedishTitle);
                GetComponent<Renderer>().material.mainTexture = swedishTitle;
                break;
			}	
			case Localize.SupportedLanguages.Dutch:
			{
				LoadTitle("Title_NL", ref dutchTitle);
                GetComponent<Renderer>().material.mainTexture = dutchTitle;
                break;
			}
			case Localize.SupportedLanguages.Chinese:
			{
				LoadTitle("Title_ZH", ref chineseTitle);
                GetComponent<Renderer>().material.mainTexture = chineseTitle;
                break;
			}	
			case Localize.SupportedLanguages.Japanese:
			{
				LoadTitle("Title_JA", ref japaneseTitle);
                GetComponent<Renderer>().material.mainTexture = japaneseTitle;
                break;
			}												
		}   

        // Covers languages with no case, such as Undefined, when the material has no texture yet.
        if (GetComponent<Renderer>().material.mainTexture == null)
            GetComponent<Renderer>().material.mainTexture = englishTitle;
	}
}
