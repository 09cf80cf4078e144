// Stand-in for Prime31's IABAndroid (Google Play in-app billing). It never takes money: billing is reported
// supported, every purchase comes back cancelled and a restore finds no orders. Only a test's own call to
// TestDeliverOrders hands the game an order.
using System.Text.Json;
using UnityEngine;

namespace Prime31;

public static class IABAndroid
{
	static long nonce = 0;

	public static void init(string publicKey)
	{
		Debug.Log("IABAndroid.init: billing stand-in (no purchases are ever charged)");
		IABAndroidManager.OnBillingSupported(true);
	}

	public static void purchaseProduct(string productId)
	{
		Debug.Log("IABAndroid.purchaseProduct(" + productId + "): billing stand-in, the purchase is cancelled");
		IABAndroidManager.OnPurchaseCancelled(productId, string.Empty);
	}

	public static void restoreTransactions()
	{
		Debug.Log("IABAndroid.restoreTransactions: billing stand-in, no orders to restore");
		nonce++;
		IABAndroidManager.OnPurchaseSignatureVerified("{\"nonce\":" + nonce + ",\"orders\":[]}", string.Empty);
		IABAndroidManager.OnTransactionsRestored();
	}

	// Test-only: delivers signed data as Google Play would after a purchase or restore, e.g.
	// {"nonce":1,"orders":[{"orderId":"1","productId":"premium_edition","purchaseState":0}]}.
	// Raises purchaseSignatureVerifiedEvent, then per order purchaseState 0 -> purchaseSucceededEvent,
	// 1 -> purchaseCancelledEvent, 2 -> purchaseRefundedEvent (3, expired, raises nothing more).
	// Nothing in the game calls it.
	public static void TestDeliverOrders(string signedDataJson)
	{
		Debug.Log("IABAndroid: test delivers orders " + signedDataJson);
		IABAndroidManager.OnPurchaseSignatureVerified(signedDataJson, string.Empty);

		using (JsonDocument doc = JsonDocument.Parse(signedDataJson))
		{
			JsonElement orders;
			if (!TryGetProperty(doc.RootElement, "orders", out orders) || orders.ValueKind != JsonValueKind.Array)
				return;

			foreach (JsonElement order in orders.EnumerateArray())
			{
				string productId = GetString(order, "productId");
				string payload = GetString(order, "developerPayload");
				JsonElement state;
				if (!TryGetProperty(order, "purchaseState", out state) || state.ValueKind != JsonValueKind.Number)
					continue;

				switch (state.GetInt32())
				{
				case 0:
					IABAndroidManager.OnPurchaseSucceeded(productId, payload);
					break;
				case 1:
					IABAndroidManager.OnPurchaseCancelled(productId, payload);
					break;
				case 2:
					IABAndroidManager.OnPurchaseRefunded(productId, payload);
					break;
				}
			}
		}
	}

	static bool TryGetProperty(JsonElement obj, string name, out JsonElement value)
	{
		if (obj.ValueKind == JsonValueKind.Object)
		{
			foreach (JsonProperty p in obj.EnumerateObject())
			{
				if (string.Equals(p.Name, name, System.StringComparison.OrdinalIgnoreCase))
				{
					value = p.Value;
					return true;
				}
			}
		}
		value = default(JsonElement);
		return false;
	}

	static string GetString(JsonElement obj, string name)
	{
		JsonElement value;
		if (TryGetProperty(obj, name, out value) && value.ValueKind == JsonValueKind.String)
			return value.GetString();
		return string.Empty;
	}

	internal static void Clear()
	{
		nonce = 0;
	}
}
