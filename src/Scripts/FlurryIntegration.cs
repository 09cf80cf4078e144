/*
 * Starts an analytics session with the configured key and forwards Analytics events to it, keeping
 * one persistent instance. Without a key, it registers no logger and starts no session. The
 * session-end calls still run on quit and on destroy.
 */
using UnityEngine;

public class FlurryIntegration : MonoBehaviour
{
	public static FlurryIntegration s_Mgr = null;
	
	// Use this for initialization
	void Start ()
	{
		if(s_Mgr != null)
		{
			DestroyObject(gameObject);
			return;
		}
		
		s_Mgr = this;
		DontDestroyOnLoad(this);
		
		if(string.IsNullOrEmpty(Config.GetString("FlurryKey", string.Empty).Value))
		{
			return;
		}
		
		Analytics.Instance.RegisterEventLogger(LogEvent);
		
		FlurryAndroid.onStartSession(Config.GetString("FlurryKey", string.Empty).Value);
	}
	
	void OnApplicationQuit()
	{
		FlurryAndroid.onEndSession();
	}
	
	void OnDestroy()
	{
		FlurryAndroid.onEndSession();
	}
	
	void LogEvent(string id)
	{
		Utils.Log("FLURRY: Record " + id);
		FlurryAndroid.logEvent(id, false);
	}
}
