// Stand-in for Prime31's ChartBoostAndroid (ChartBoost "more apps" page): logs what it is asked, shows nothing.
using UnityEngine;

namespace Prime31;

public static class ChartBoostAndroid
{
	public static void init(string appId, string appSignature)
	{
		Debug.Log("ChartBoostAndroid.init(" + appId + ", signature of " + (appSignature == null ? 0 : appSignature.Length) + " chars)");
	}

	public static void cacheMoreApps()
	{
		Debug.Log("ChartBoostAndroid.cacheMoreApps");
	}

	public static void showMoreApps()
	{
		Debug.Log("ChartBoostAndroid.showMoreApps");
	}
}
