using UnityEngine;

public class ChartBoostHelper : MonoBehaviour
{
	void OpenMoreGames()
	{
		ChartBoostAndroid.showMoreApps();
	}
	
	// Use this for initialization
	void Start ()
	{
		//append the initialization key and secret.
		DontDestroyOnLoad(gameObject);
		
		// Missing config values are passed on as empty strings.
		MoreGameProvider.openMoreGamesDialog += OpenMoreGames;
		ChartBoostAndroid.init(Config.GetString("ChartBoostID", string.Empty).Value, Config.GetString("ChartBoostSignature", string.Empty).Value);
		ChartBoostAndroid.cacheMoreApps();
	}
}
