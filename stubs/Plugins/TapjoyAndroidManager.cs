// Stand-in for Prime31's TapjoyAndroidManager (Tapjoy offer-wall events), in the global namespace as the game calls it.
using System;

namespace Prime31;

public static class TapjoyAndroidManager
{
	// the current points balance
	public static event Action<int> getUpdatePointsEvent;
	public static event Action<string> getUpdatePointsFailedEvent;
	// the balance left after spending
	public static event Action<string> getSpendPointsResponseEvent;
	public static event Action<string> getSpendPointsResponseFailedEvent;
	// the points just earned
	public static event Action<string> earnedTapPointsEvent;

	internal static void OnUpdatePoints(int balance)
	{
		if (getUpdatePointsEvent != null)
			getUpdatePointsEvent(balance);
	}

	internal static void OnSpendPointsResponse(string balance)
	{
		if (getSpendPointsResponseEvent != null)
			getSpendPointsResponseEvent(balance);
	}

	internal static void OnSpendPointsResponseFailed(string error)
	{
		if (getSpendPointsResponseFailedEvent != null)
			getSpendPointsResponseFailedEvent(error);
	}

	internal static void OnEarnedTapPoints(string amount)
	{
		if (earnedTapPointsEvent != null)
			earnedTapPointsEvent(amount);
	}

	// drops every subscriber (Prime31.PluginStandIns.Reset)
	internal static void Clear()
	{
		getUpdatePointsEvent = null;
		getUpdatePointsFailedEvent = null;
		getSpendPointsResponseEvent = null;
		getSpendPointsResponseFailedEvent = null;
		earnedTapPointsEvent = null;
	}
}
