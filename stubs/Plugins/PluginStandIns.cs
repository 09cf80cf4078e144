// Stand-ins for Prime31's Android plugins: the one type in namespace Prime31 (some game files say
// `using Prime31;`, the ones that call the plugins do not, so the plugin classes are global).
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
