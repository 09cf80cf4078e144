// Stand-ins for Prime31's Android plugins (namespace Prime31; the game's projects import it for every file,
// since only some of the game's files say `using Prime31;`).
namespace Prime31
{
	public static class PluginStandIns
	{
		// Test-only: a fresh plugin state to go with Engine.Reset(): drops every manager event subscriber,
		// Tapjoy's balance back to 0. Nothing in the game calls it.
		public static void Reset()
		{
			IABAndroidManager.Clear();
			IABAndroid.Clear();
			TapjoyAndroidManager.Clear();
			TapjoyAndroid.Clear();
		}
	}
}
