/*
 * Holds the active language and its string database, reached through a singleton that is found or
 * created on demand and kept across scene loads. Start picks the language from the game's override
 * code, or else from the saved preference or the system, falling back to English.
 * GetLanguageDatabase loads one sub-database per language and caches it, trying a text file in the
 * data folder, then a compiled database, then a Resources text asset. Other scripts read strings
 * through the static GetString helpers and call LocalizeTransforms and LocalizeFonts to fit a text
 * object to the current language. Direct changes to currentLanguage are picked up in Update.
 */
using UnityEngine;
using System.IO;

public class Localize : MonoBehaviour
{
    /// <summary>
    /// Done is a count that sizes langDB, not a language; Undefined sits at index 0.
    /// </summary>
    public enum SupportedLanguages
    {
        Undefined,
        English,
        French,
        Spanish,
        Italian,
        German,
        Dutch,                  // Nederland Dutch
        Portuguese,
        Korean,
        Japanese,
        Greek,
        Czech,
        Hebrew,
        Swedish,                // Sweden Swedish
        Polish,
        Chinese,
        Arabic,
		Done			
    };

    public SupportedLanguages currentLanguage;
	/// <summary>
	/// This defaults to Undefined, so the first Update re-applies whatever Start chose, served from
	/// the cache.
	/// </summary>
	private SupportedLanguages lastLanguage;
	
	public SupportedLanguages langOverride;
	/// <summary>
	/// PlayerPrefs key that holds the saved two-letter language code.
	/// </summary>
	private static string c_Language = "Language";
    public Database[] langDB;
    public Database currentDB;
    private LocalizeDatabase prebuiltDB;

    private static Localize s_Localize;
    /// <summary>
    /// Returns the cached instance, otherwise any Localize in the scene, otherwise a new one on a
    /// persistent object named "Localization".
    /// </summary>
    public static Localize Instance
    {
        get
        {
            if (s_Localize)
                return s_Localize;

            s_Localize = (Localize)FindObjectOfType(typeof(Localize));
            if (!s_Localize)
            {
                GameObject go = new GameObject();
                go.name = "Localization";

                s_Localize = (Localize) go.AddComponent(typeof(Localize));
                DontDestroyOnLoad(go);
            }
            return s_Localize;
        }
    }

    public Font latinFont;
    public Material latinMaterial;
    public Material[] MaterialList;

    public Texture LatinFontTexture;
    // Use this for initialization
    void Start()
    {
		// One slot per enum value up to Done; the slots fill lazily as languages load.
		langDB = new Database[(int)SupportedLanguages.Done];

        // The override is matched without regard to case. Codes outside this list, such as "ko",
        // fall through to the system language.
        string langOverride = GameState.Instance.GetLanguageOverride().ToLower();

        if (langOverride == "fr")
            SetCurrentLanguage(SupportedLanguages.French);
        else if (langOverride == "en")
            SetCurrentLanguage(SupportedLanguages.English);
        else if (langOverride == "de")
            SetCurrentLanguage(SupportedLanguages.German);
        else if (langOverride == "pt")
            SetCurrentLanguage(SupportedLanguages.Portuguese);
        else if (langOverride == "es")
            SetCurrentLanguage(SupportedLanguages.Spanish);
        else if (langOverride == "it")
            SetCurrentLanguage(SupportedLanguages.Italian);
        else if (langOverride == "ja")
            SetCurrentLanguage(SupportedLanguages.Japanese);
        else if (langOverride == "zh")
            SetCurrentLanguage(SupportedLanguages.Chinese);
        else if (langOverride == "sv")
            SetCurrentLanguage(SupportedLanguages.Swedish);
        else if (langOverride == "nl")
            SetCurrentLanguage(SupportedLanguages.Dutch);
        else if (!SetCurrentLanguage(GetSystemLanguage()))
        {
            // English is tried only when the system language's database fails to load.
            SetCurrentLanguage(SupportedLanguages.English);
        }

        DontDestroyOnLoad(gameObject);
    }

    public SupportedLanguages LanguageCodeToLanguage(string id)
    {
        // Unknown codes, including "iv", map to English.
        if(id == "en")
            return SupportedLanguages.English;
        if(id == "fr")
            return SupportedLanguages.French;
        if(id == "es")
            return SupportedLanguages.Spanish;
        if(id == "de")
            return SupportedLanguages.German;
        if(id == "pt")
            return SupportedLanguages.Portuguese;
        if(id == "ar")
            return SupportedLanguages.Arabic;
        if(id == "zh")
            return SupportedLanguages.Chinese;
        if(id == "cs")
            return SupportedLanguages.Czech;
        if(id == "nl")
            return SupportedLanguages.Dutch;
        if(id == "el")
            return SupportedLanguages.Greek;
        if(id == "he")
            return SupportedLanguages.Hebrew;
        if(id == "it")
            return SupportedLanguages.Italian;
        if(id == "ja")
            return SupportedLanguages.Japanese;
        if(id == "ko")
            return SupportedLanguages.Korean;
        if(id == "pl")
            return SupportedLanguages.Polish;
        if(id == "sv")
            return SupportedLanguages.Swedish;
        return SupportedLanguages.English;
    }

    public string LanguageToLanguageCode(SupportedLanguages lang)
    {
        if(lang == SupportedLanguages.English)
            return "en";
        if(lang == SupportedLanguages.French)
            return "fr";
        if(lang == SupportedLanguages.Spanish)
            return "es";
        if(lang == SupportedLanguages.German)
            return "de";
        if(lang == SupportedLanguages.Portuguese)
            return "pt";
        if(lang == SupportedLanguages.Arabic)
            return "ar";
        if(lang == SupportedLanguages.Chinese)
            return "zh";
        if(lang == SupportedLanguages.Czech)
            return "cs";
        if(lang == SupportedLanguages.Dutch)
            return "nl";
        if(lang == SupportedLanguages.Greek)
            return "el";
        if(lang == SupportedLanguages.Hebrew)
            return "he";
        if(lang == SupportedLanguages.Italian)
            return "it";
        if(lang == SupportedLanguages.Japanese)
            return "ja";
        if(lang == SupportedLanguages.Korean)
            return "ko";
        if(lang == SupportedLanguages.Polish)
            return "pl";
        if(lang == SupportedLanguages.Swedish)
            return "sv";
        // Undefined and Done get "iv", the same marker the system-language code uses for an
        // unknown language.
        return "iv";
    }


    public static Font GetFont()
    {
        return Instance.latinFont;
    }

    public static Material GetMaterial()
    {
        // This always returns null, so callers that check it keep their existing material.
        return null;
    }

    public string SystemLanguageID()
    {
        string langCode = null;
        // Reads java.util.Locale.getDefault().getLanguage() through JNI, which works only on
        // Android; GetSystemLanguage checks the platform before calling this.
        using (AndroidJavaClass pluginClass = new AndroidJavaClass("java.util.Locale"))
        {
            using (AndroidJavaObject activityContext = pluginClass.CallStatic<AndroidJavaObject>("getDefault"))
            {
                langCode = activityContext.Call<string>("getLanguage");
                Debug.Log("Resolved Android Language: " + langCode);
            }
        }
        if (string.IsNullOrEmpty(langCode))
            return "iv";
        return langCode;
    }

    public SupportedLanguages GetSystemLanguage()
    {
        string langCode = "iv";

        // If the culture query throws, the code stays "iv".
        try {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentUICulture;            
            langCode = ci.TwoLetterISOLanguageName.ToLower();
        }
        catch (System.Exception)
        {
        }

        if (Application.platform == RuntimePlatform.Android)
            langCode = SystemLanguageID();

        // A saved preference wins unless it is "iv". The detected code is the default, so with
        // nothing saved a German device yields "de" and then German.
        string pref = PlayerPrefs.GetString(c_Language, langCode);
        if (pref != "iv")
            langCode = pref;

        if (langCode == "iv")
            langCode = "en";

        return LanguageCodeToLanguage(langCode);
    }

    Database GetLanguageDatabase(SupportedLanguages lang)
    {
    	// A cached database is returned without reading any source again.
    	int l = (int)lang;
		if (langDB[l] != null)
				return langDB[l];
		string textAsset = "Languages_" + LanguageToLanguageCode(lang);
		string dbString = null;
		string mainLangFile = Application.dataPath + "/" + textAsset + ".txt";
		
		// First source: the whole loose file; any IO error is swallowed and leaves dbString null.
		try
		{
		    StreamReader sr = new StreamReader(mainLangFile);
		    dbString = sr.ReadToEnd();
		    sr.Close();
		}
		catch (System.Exception) {}
		
		if (dbString == null || dbString.Length == 0)
		{

	        // Second source, used only when the file was missing or empty: the compiled
	        // LocalizeDatabase, created once and reused.
	        if (prebuiltDB == null)
	            prebuiltDB = new LocalizeDatabase();

	        if (prebuiltDB != null)
	        {
	        	langDB[l] = prebuiltDB.DB.GetSubDB(LanguageToLanguageCode(lang));
	        	
	        	if (langDB[l] != null)
	        	{
	        		Debug.Log("Returning localization database from the compiled language DB");

                    return langDB[l];
	        	}
	        }
		}
			
		// Third source, reached when the compiled database lacks this code: a Resources text asset
		// with the same name.
		if (dbString == null || dbString.Length == 0)
		{
			TextAsset asset = Resources.Load(textAsset) as TextAsset;
			if(asset != null)
				dbString = asset.text;
		}

		if (dbString == null)
		{
			Debug.LogError("Unable to locate resources " );
		}
		
	    // The whole text is parsed and only the section named by the language code is kept. A
	    // missing section caches null, so the next call loads everything again.
	    Database temp = new Database();
        if (temp != null && !DatabaseLoader.LoadDatabase(temp, dbString))
        {
			Debug.LogError("Unable to load database");
            return null;
		}
		
        langDB[l] = temp.GetSubDB(LanguageToLanguageCode(lang));
		if (langDB[l] == null)
		{
			Debug.LogError("Unable to find subDB: " + LanguageToLanguageCode(lang));
		}

		return langDB[l];
	}
	
	public Texture FindLocalizedTitleImage()
	{
		string titleFile = "file://" + Application.dataPath + "/Title_" + LanguageToLanguageCode(currentLanguage) + ".png";
		Debug.Log("Attempting to load title from: " + titleFile);

		WWW www = new WWW(titleFile);
		Utils.WaitForCompletion(www);
		if(www.error != null)
			return null;
		
		return www.texture;
	}

    public void SetPreferredLanguage(SupportedLanguages lang)
    {
        // Saves the code and then re-resolves through GetSystemLanguage, where the saved
        // preference now wins; French saves "fr" and loads French.
        PlayerPrefs.SetString(c_Language, LanguageToLanguageCode(lang));
        SetCurrentLanguage(GetSystemLanguage());
    }

    public bool SetCurrentLanguage(SupportedLanguages lang)
    {
        Debug.Log("Setting language to " + lang + " at " + Time.realtimeSinceStartup);
        
        // On a load failure the current language and database stay unchanged, and false is
        // returned.
        Database temp = GetLanguageDatabase(lang);
        if (temp == null)
            return false;
        currentDB = temp;
        currentLanguage = lang;

        Debug.Log("Finish setting language to " + lang + " at " + Time.realtimeSinceStartup);

        return true;
    }

    public SupportedLanguages CurrentLanguage
    {
        get {
               return GetCurrentLanguage();
        }
        // Setting this property loads the language at once, whereas assigning the currentLanguage
        // field waits for Update.
        set
        {
               SetCurrentLanguage(value);
        }
    }

    public SupportedLanguages GetCurrentLanguage()
    {
        return currentLanguage;
    }

    public Database GetLanguageDB()
    {
        return currentDB;
    }

    public static string GetString(string name, string context)
    {
        return Instance.GetLanguageDB().GetStringValue(name);        
    }

    public static string GetString(string name)
    {
        return Instance.GetLanguageDB().GetStringValue(name);
    }

    public static int GetIntValue(string name, int defValue)
    {
        return Instance.GetLanguageDB().GetIntValue(name, defValue);
    }

    public static float GetFloatValue(string name, float defValue)
    {
        return Instance.GetLanguageDB().GetFloatValue(name, defValue);
    }

    public void LocalizeFonts(GameObject obj)
    {
        // The shared font replaces the mesh font only when both the font and the TextMesh exist.
        TextMesh m = (TextMesh) obj.GetComponent(typeof(TextMesh));
        if (!GetFont())
            return;
        
        if (m)
            m.font = GetFont();

    }

    public void LocalizeTransforms(GameObject obj, string textID, string contextID)
    {
        // A "textID-contextID" section such as "GameTime-ImagePopup" takes precedence over the
        // plain "GameTime" section. Each of ScaleX, ScaleY, X and Y is optional and keeps the
        // current value when absent, and z is never changed.
        Database DB = currentDB.GetSubDB(textID + "-" + contextID);
        if (DB == null)
            DB = currentDB.GetSubDB(textID);

        if(DB != null)
        {
            Vector3 scale = obj.transform.localScale;
            scale.x = DB.GetFloatValue("ScaleX", scale.x);
            scale.y = DB.GetFloatValue("ScaleY", scale.y);
            obj.transform.localScale = scale;

            Vector3 position = obj.transform.localPosition;
            position.x = DB.GetFloatValue("X", position.x);
            position.y = DB.GetFloatValue("Y", position.y);
            obj.transform.localPosition = position;
        }
    }

    // Update is called once per frame
    void Update()
    {
		if(lastLanguage != currentLanguage)
		{	
			// Loads the language set directly on the field, for example from the Inspector.
			// lastLanguage is updated even if loading fails, so a failed load is not retried.
			SetCurrentLanguage(currentLanguage);
			lastLanguage = currentLanguage;
		}
    }
}
