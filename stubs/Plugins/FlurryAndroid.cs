// Stand-in for Prime31's FlurryAndroid (Flurry analytics): logs what it is asked, sends nothing.
using UnityEngine;

namespace Prime31;

public static class FlurryAndroid
{
	public static void onStartSession(string apiKey)
	{
		Debug.Log("FlurryAndroid.onStartSession(" + apiKey + ")");
	}

	public static void onEndSession()
	{
		Debug.Log("FlurryAndroid.onEndSession");
	}

	public static void logEvent(string eventName, bool isTimed)
	{
		Debug.Log("FlurryAndroid.logEvent(" + eventName + ", timed: " + isTimed + ")");
	}
}
