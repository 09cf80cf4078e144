// Stand-in for Prime31's IABAndroidManager (Google Play in-app billing events). The game subscribes with
// no `using Prime31;`, so the plugin classes live in the global namespace, as the game's callers need.
using System;
using System.Collections;

namespace Prime31;

public static class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	// payload: "signedData" (the order list JSON) and "signature"
	public static event Action<Hashtable> purchaseSignatureVerifiedEvent;
	// (productId, developerPayload)
	public static event Action<string, string> purchaseSucceededEvent;
	public static event Action<string, string> purchaseCancelledEvent;
	public static event Action<string, string> confirmationFailedEvent;
	public static event Action<string, string> purchaseRefundedEvent;
	public static event Action<string, string> purchaseFailedEvent;
	public static event Action transactionsRestoredEvent;
	public static event Action<string> transactionRestoreFailedEvent;

	internal static void OnBillingSupported(bool supported)
	{
		if (billingSupportedEvent != null)
			billingSupportedEvent(supported);
	}

	internal static void OnPurchaseSignatureVerified(string signedData, string signature)
	{
		if (purchaseSignatureVerifiedEvent == null)
			return;
		Hashtable payload = new Hashtable();
		payload["signedData"] = signedData;
		payload["signature"] = signature;
		purchaseSignatureVerifiedEvent(payload);
	}

	internal static void OnPurchaseSucceeded(string productId, string developerPayload)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(productId, developerPayload);
	}

	internal static void OnPurchaseCancelled(string productId, string developerPayload)
	{
		if (purchaseCancelledEvent != null)
			purchaseCancelledEvent(productId, developerPayload);
	}

	internal static void OnPurchaseRefunded(string productId, string developerPayload)
	{
		if (purchaseRefundedEvent != null)
			purchaseRefundedEvent(productId, developerPayload);
	}

	internal static void OnTransactionsRestored()
	{
		if (transactionsRestoredEvent != null)
			transactionsRestoredEvent();
	}

	// drops every subscriber (Prime31.PluginStandIns.Reset)
	internal static void Clear()
	{
		billingSupportedEvent = null;
		purchaseSignatureVerifiedEvent = null;
		purchaseSucceededEvent = null;
		purchaseCancelledEvent = null;
		confirmationFailedEvent = null;
		purchaseRefundedEvent = null;
		purchaseFailedEvent = null;
		transactionsRestoredEvent = null;
		transactionRestoreFailedEvent = null;
	}
}
