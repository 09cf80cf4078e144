/*
 * Shows a localized splash texture and moves to the next scene after about three seconds. Start
 * counts launches in PlayerPrefs and derives a lowercased install path from the data path. Update
 * picks the texture by current language, falls back to English, and loads either the instructions
 * or the main menu.
 */
using UnityEngine;

public class SplashScreenController : MonoBehaviour {
	private float fTimeSinceLastAttempt = 0;
	private string brandingPath;
	private bool didShowLORVOZA = false;

	public Texture	 	 splash_en;
	public Texture	 	 splash_fr;
	public Texture	 	 splash_it;
	public Texture	 	 splash_es;
	public Texture	 	 splash_nl;
	public Texture	 	 splash_pt;
	public Texture	 	 splash_sv;
	

	private void LoadNextLevel()
	{
		// First-time players go to the instructions, everyone else to the main menu.
		if (GameState.Instance.IsFirstTimePlaying ()) 
		{
			Utils.LoadLevelInstructions();
		} 
		else 
		{
						Utils.LoadMainMenu ();
		}
	}

	// Use this for initialization
	void Start () {
		// The "GameExecuted" count starts at 0 when absent, so the first run stores 1.
		PlayerPrefs.SetInt("GameExecuted", PlayerPrefs.GetInt("GameExecuted",0) + 1);
		
		brandingPath = Application.dataPath.ToLower();
		Debug.Log("The branding path is: " + brandingPath);
		if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			// On Windows the path is cut after the last "/", keeping the folder that holds the
			// data folder.
			brandingPath = brandingPath.Substring(0, brandingPath.LastIndexOf ("/") + 1);
		}
		if(Application.platform == RuntimePlatform.OSXPlayer)
		{
			// On macOS the path is cut just before "contents", leaving the path up to the bundle
			// folder.
			brandingPath = brandingPath.Substring(0, brandingPath.LastIndexOf ("contents"));
		}
		
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	
	void Update( )
	{
		Debug.Log(("Test Zephyra State"));

		Texture brandingTexture = null;		

		// Languages without a case, and missing resources, fall through to the English texture.
		switch(Localize.Instance.currentLanguage)
		{
			case Localize.SupportedLanguages.French :
				brandingTexture =  Resources.Load ("splash_fr") as Texture;
				break;
			case Localize.SupportedLanguages.Spanish :
				brandingTexture =  Resources.Load ("splash_es") as Texture;
				break;
			case Localize.SupportedLanguages.Italian :
				brandingTexture =  Resources.Load ("splash_it") as Texture;
				break;
			case Localize.SupportedLanguages.Portuguese :
				brandingTexture =  Resources.Load ("splash_pt") as Texture;
				break;
			case Localize.SupportedLanguages.Dutch :
				brandingTexture =  Resources.Load ("splash_nl") as Texture;
				break;
			case Localize.SupportedLanguages.Swedish :
				brandingTexture =  Resources.Load ("splash_sv") as Texture;
				break;
			case Localize.SupportedLanguages.German :
				brandingTexture =  Resources.Load ("splash_de") as Texture;
				break;
		}
		if(brandingTexture == null)
		{
		   brandingTexture =  Resources.Load ("splash_en") as Texture;
		}
		
		// Level time divided by time scale. For example, at scale 0.5 two seconds of level time
		// count as 4, which exceeds 3.
		bool timeExceeded = ((((Time.timeSinceLevelLoad / Time.timeScale) - fTimeSinceLastAttempt) > 3.0f));
		if(timeExceeded || brandingTexture == null)
		{
			// This also runs when no texture loads at all, so the splash never blocks.
			LoadNextLevel();
		}
		
		
		if( brandingTexture != null)
		{
			gameObject.renderer.material.mainTexture = brandingTexture;
		}
	}
}
