// Stand-in for Prime31's TapjoyAndroid (Tapjoy offers, featured apps, virtual currency). No offers or apps
// are shown (the requests are logged); the points balance starts at 0 and only a test's own call to
// TestCreditPoints adds to it.
using UnityEngine;

namespace Prime31;

public static class TapjoyAndroid
{
	static int balance = 0;

	public static void init(string appId, string secretKey, bool enableVideos)
	{
		Debug.Log("TapjoyAndroid.init(" + appId + ", secret of " + (secretKey == null ? 0 : secretKey.Length) + " chars, videos: " + enableVideos + ")");
	}

	public static void getFeaturedApp()
	{
		Debug.Log("TapjoyAndroid.getFeaturedApp");
	}

	public static void showFeaturedApp()
	{
		Debug.Log("TapjoyAndroid.showFeaturedApp");
	}

	public static void showOffers()
	{
		Debug.Log("TapjoyAndroid.showOffers");
	}

	public static void getTapPoints()
	{
		TapjoyAndroidManager.OnUpdatePoints(balance);
	}

	public static void spendTapPoints(int points)
	{
		Debug.Log("TapjoyAndroid.spendTapPoints(" + points + "), balance " + balance);

		if (points > balance)
		{
			TapjoyAndroidManager.OnSpendPointsResponseFailed("Balance too low to spend " + points + " points");
			return;
		}

		balance -= points;
		TapjoyAndroidManager.OnSpendPointsResponse(balance.ToString());
	}

	// Test-only: the user earned points in an offer. Adds them to the balance and raises earnedTapPointsEvent.
	// Nothing in the game calls it.
	public static void TestCreditPoints(int points)
	{
		Debug.Log("TapjoyAndroid: test credits " + points + " points");
		balance += points;
		TapjoyAndroidManager.OnEarnedTapPoints(points.ToString());
	}

	// Test-only: the balance the stand-in holds.
	public static int TestBalance
	{
		get { return balance; }
	}

	internal static void Clear()
	{
		balance = 0;
	}
}
