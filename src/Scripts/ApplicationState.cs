/*
 * Keeps one persistent object holding fixed build flags and version values, and applies them at
 * startup. Awake sets logging, language, the configuration sub-database and save encryption from
 * those flags. Each frame, it recomputes the aspect ratio when the screen changes. Later copies
 * destroy themselves, so Instance refers to the first copy that woke.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ApplicationState : MonoBehaviour
{
	static private ApplicationState s_state = null;
	
	static public ApplicationState Instance
	{
		get { return s_state; }
	}
	
    void Awake()
    {
        // Any later copy destroys its whole GameObject and skips the setup below, so the shared
        // settings are applied once.
        if (s_state != null)
        {
            DestroyObject(gameObject);
            return;
        }

		s_state = this;
		DontDestroyOnLoad(gameObject);
		
		Utils.IsLoggingEnabled = IsPreRelease;
		
		ScreenManager.Instance.ComputeAspectRatio();
		// IsMultilingual returns true, so this branch is skipped and the language stays as
		// Localize set it.
		if(false == IsMultilingual)
		{
			Localize.Instance.CurrentLanguage = Localize.SupportedLanguages.English;
		}
		
        Config.Instance.DB = BuildConfiguration.DB.GetSubDB("torrelio").GetSubDB("droid");
		
		// Save encryption is on exactly when IsPreRelease is false, which it is here.
		GameSaver.Instance.EncryptionEnabled = !IsPreRelease;
    }
	
	public bool IsPreRelease
	{
		// Convenience function for referring to whether or not a pre-release code is being run
		get
		{
			return false;
		}
	}

	public bool IsDemoBuild
	{
		get
		{
			return false;
		}
	}
	
	public bool IsMultilingual
	{
		get
		{
			return true;
		}
	}
	
	public bool IsFreemium
	{
		get
		{
			return true;
		}
	}
	
	public bool IsFreeToPlay
	{
		get
		{
			return false;
		}
	}
	
	public bool IsStandalone
	{
		get
		{
			return false;
		}
	}
	
	public bool IsGameFree
	{
		get
		{
			return false;
		}
	}
	
	public int BuildNumber
	{
		get
		{
			return 44;
		}
	}
	
	public string VersionNumber
	{
		get
		{
			return "1.9";
		}
	}
	
	public string ReleaseState
	{
		get
		{
			return string.Empty;
		}
	}
	
	public string Expires
	{
		get
		{
			return string.Empty;
		}
	}
	
	void Update()
	{
		if(ScreenManager.Instance.DidScreenChange)
		{
			ScreenManager.Instance.ComputeAspectRatio();
		}
	}
}
