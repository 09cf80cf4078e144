using UnityEngine;

// The free version's ads and its gate: isEnabled is true (free: ads on, premium jars locked) until the
// premium edition is bought or restored, or enough Tapjoy coins are earned. It is kept in PlayerPrefs.
public class Advertising
{
	public enum Feature
	{
		Video
	}

	public delegate void FeatureCallback(Feature feature, ref bool state);
	public delegate void OpenVideoCallback();

	// registered by the ad providers (TapjoyHelper)
	public static event FeatureCallback featureCallback;
	public static event OpenVideoCallback openVideoCallback;

	const string c_EnabledKey = "advertising";

	static Advertising s_inst;

	int videosWatched = 0;

	public static Advertising Instance
	{
		get
		{
			if (s_inst == null)
				s_inst = new Advertising();
			return s_inst;
		}
	}

	public static bool isEnabled
	{
		get { return PlayerPrefs.GetInt(c_EnabledKey, 1) != 0; }
		set { PlayerPrefs.SetInt(c_EnabledKey, value ? 1 : 0); }
	}

	public int VideosWatched
	{
		get { return videosWatched; }
	}
}
