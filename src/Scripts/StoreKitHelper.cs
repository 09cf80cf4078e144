/*
 * Connects the Store's in-app purchase requests to the Android billing plugin and turns its
 * callbacks into Store notifications, keeping one persistent instance. Start subscribes to the
 * billing events, registers purchase, restore, capability and validation handlers with Store, and
 * opens billing with the configured key. While checkPurchase is set, Update asks the plugin to
 * restore transactions once a minute. Verified data then arrives in
 * purchaseSignatureVerifiedEvent, which reports each order not already in a saved list of order ID
 * and state pairs. Most other callbacks clear checkPurchase and pass success, cancellation, refund
 * or failure on to Store.
 */
using UnityEngine;
using System.Collections;

public class StoreKitHelper : MonoBehaviour
{
	private static StoreKitHelper s_Mgr = null;
	private StoreItem purchaseItem = null;
	/// <summary>
	/// Set from the billing-support callback; read by CanSupportFeature and copied onto IAP items
	/// by ValidateStore.
	/// </summary>
	private bool validated = false;
	/// <summary>
	/// Order ID and purchase state pairs already reported, written back after each newly seen
	/// order.
	/// </summary>
	private PersistentString orderList = null;
	/// <summary>
	/// While true, Update calls RestorePurchases every 60 seconds of real time.
	/// </summary>
	private bool checkPurchase = false;
	private float checkPurchaseTime = 0.0f;
	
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
		
		
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.confirmationFailedEvent += confirmationFailedEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
		
		Store.Instance.RegisterPurchaseEvent(PurchaseItem);
		Store.Instance.RegisterRestoreEvent(RestorePurchases);
		Store.Instance.RegisterCapabilitiesEvent(CanSupportFeature);
		Store.Instance.RegisterValidateStoreEvent(ValidateStore);
		
		Debug.Log("####################################################################");
		Debug.Log("Store Key: " + Config.GetString("StoreKey", string.Empty).Value);
		IABAndroid.init(Config.GetString("StoreKey", string.Empty).Value);
		
		orderList = new PersistentString("cookiecutter", string.Empty);
	}
	
	void Update()
	{
		if(!checkPurchase)
		{
			return;
		}
		
		float t = Time.realtimeSinceStartup - checkPurchaseTime;
		
		// realtimeSinceStartup ignores time scale, so a paused game does not delay the poll.
		if(t < 60)
		{
			return;
		}
		
		checkPurchaseTime = Time.realtimeSinceStartup;
		RestorePurchases();
	}
	
	void billingSupportedEvent(bool isSupported)
	{
		Debug.Log("Billing supported: " + isSupported);
		validated = isSupported;
		// Backdating by 45 seconds makes the first restore come 15 seconds after billing support
		// is reported, not a full minute later.
		checkPurchaseTime = Time.realtimeSinceStartup - 45.0f;
		checkPurchase = true;
	}
	
	void purchaseSignatureVerifiedEvent(Hashtable payload)
	{
		Debug.Log("purchaseSignatureVerifiedEvent");
		// Signed data has arrived, so polling stops.
		checkPurchase = false;
		
		try
		{
			string json  = payload["signedData"].ToString();
			string signature = payload["signature"].ToString();
			
			Debug.Log("purchaseSignatureVerifiedEvent. signedData: " + json + ", signature: " + signature);
			
			Database db = new Database();
			
			db.LoadJSONDatabase(json);

			db = db.FindSubDB("orders");
			
			Debug.Log("The current order list is: " + orderList.Value);
			
			// create a temporary order list that has all these items in it
			int subOrders = db.GetNumSubDB();
			
			Debug.Log("There are " + subOrders + " transactions available");
			
			for(int i = 0; i < subOrders; i++)
			{
				// The list is re-parsed for each incoming order, so pairs appended earlier in this
				// loop are seen and duplicates within one payload are skipped.
				SerializeData orders = new SerializeData(orderList.Value);
				// Each stored order takes two items, an ID then a state, so e.g. 6 items are 3
				// orders.
				int numOrders = orders.GetNumItems() / 2;
				Database order = db.GetSubDB(i);
				string orderID = order.GetStringValue("orderid", string.Empty);
				bool found = false;
				
				// got a blank order
				if(string.IsNullOrEmpty(orderID))
				{
					continue;
				}
				
				int purchaseState = order.GetIntValue("purchasestate", -1);
				
				for(int oi = 0; oi < numOrders; oi++)
				{
					string transactionId = orders.GetString();
					int transactionState = orders.GetInt();
					
					// IDs compare case-insensitively and the state must match too, so an order
					// returning with a new state, such as a refund, is handled again.
					if(transactionId.ToLower() == orderID.ToLower() && purchaseState == transactionState)
					{
						found = true;
						break;
					}
				}
				
				if(found)
				{
					continue;
				}
				
				// The pair is recorded before the product is looked up, so an order with no
				// product ID or one unknown to Store still counts as seen.
				orders.SetString(orderID.ToLower());
				orders.SetInt(purchaseState);
				
				orderList.Value = orders.ToString();
				
				Debug.Log("The new order list is: " + orderList.Value);
				
				string item = order.GetStringValue("productid", string.Empty);
				
				if(string.IsNullOrEmpty(item))
				{
					Debug.Log("Could not find product ID in the list");
					continue;
				}
				
				// found the item. verify the order state now.
				purchaseItem = Store.Instance.FindStoreItem(item);
				
				Debug.Log("Product: " + item + " Purchase state: " + purchaseState);
				
				if(purchaseItem == null)
				{
					Debug.Log("Unable to locate purchase item: " + item);
				}
				
				// State 0 counts as a purchase and 1 to 3 as a chargeback; other values are only
				// recorded.
				switch(purchaseState)
				{
				case 0:
					Store.Instance.NotifyPurchaseSuccess(purchaseItem);
					break;
				case 1:
				case 2:
				case 3:
					Store.Instance.NotifyChargeback(purchaseItem);
					break;
				}
			}
		}
		catch
		{
			// An exception, e.g. from a missing signedData key or malformed JSON, ends processing
			// of the rest of the payload; orders handled before it stay recorded.
			Debug.Log("An exception was thrown in purchaseSignatureVerifiedEvent");
		}
	}

	void purchaseSucceededEvent(string productId, string developerPayload)
	{
		Debug.Log("Purchase succeeded event: " + productId);
		checkPurchase = false;
	}
	
	void purchaseCancelledEvent(string productId, string developerPayload)
	{
		checkPurchase = false;
		Debug.Log("purchaseCancelledEvent: " + productId + ", payload: " + developerPayload);
		purchaseItem = Store.Instance.FindStoreItem(productId);
		Store.Instance.NotifyPurchaseCancelled(purchaseItem, "The purchase was cancelled");
	}
	
	void confirmationFailedEvent(string productId, string developerPayload)
	{
	}
	
	void purchaseRefundedEvent(string productId, string developerPayload)
	{
		checkPurchase = false;
		Debug.Log("purchaseRefundedEvent: " + productId + ", payload: " + developerPayload);
		purchaseItem = Store.Instance.FindStoreItem(productId);
		Store.Instance.NotifyChargeback(purchaseItem);
	}
	
	void purchaseFailedEvent(string productId, string developerPayload)
	{
		checkPurchase = false;
		Debug.Log("purchaseFailedEvent: " + productId + ", payload: " + developerPayload);
		// Reports against the item from the latest request or lookup, since this callback's
		// product ID is not looked up.
		Store.Instance.NotifyPurchaseFailure(purchaseItem, "Unable to purchase item. Please try again later.");
	}
	
	void transactionsRestoredEvent()
	{
		checkPurchase = false;
		Debug.Log("transactionsRestoredEvent");
	}
	
	void transactionRestoreFailedEvent(string error)
	{
		checkPurchase = false;
		Debug.Log("transactionRestoreFailedEvent: " + error);
		Store.Instance.NotifyPurchaseFailure(purchaseItem, "Unable to restore prior purchases at this time. Please try again later.");
	}
	
	void UnlockDRM()
	{
	}
	
	void RestorePurchases()
	{
		// Polling restarts, so Update repeats the restore each minute until a callback clears the
		// flag.
		checkPurchase = true;
		IABAndroid.restoreTransactions();
	}
	
	/// <summary>
	/// Capabilities not listed leave the caller's value untouched.
	/// </summary>
	void CanSupportFeature(Store.StoreCapabilities caps, ref bool state)
	{
		switch(caps)
		{
		case Store.StoreCapabilities.IAP:
			state = true;
			break;
		case Store.StoreCapabilities.IsValidated:
			state = validated;
			break;
		case Store.StoreCapabilities.RestoreIAP:
			state = true;
			break;
		case Store.StoreCapabilities.DisplayIAPFailure:
			state = true;
			break;
		case Store.StoreCapabilities.DisplayIAPSuccess:
			state = false;
			break;
		}
	}
	
	void PurchaseItem(StoreItem item)
	{
		// Only IAP items go to billing; other currencies are left to other registered purchase
		// handlers.
		if(item.Currency != StoreItem.CurrencyType.IAP)
		{
			return;
		}
		
		checkPurchase = true;
		// Resets the poll clock so the first restore comes 60 seconds after the request.
		checkPurchaseTime = Time.realtimeSinceStartup;
		Utils.Log("Purchase item request: " + item.Title + " SKU: " + item.PlatformSKU);
		IABAndroid.purchaseProduct(item.PlatformSKU);
		purchaseItem = item;
	}
	
	void ValidateStore()
	{
		StoreItem[] allItems = Store.Instance.GetAllStoreItems();
		
		for(int i = 0; i < allItems.Length; i++)
		{
			if(allItems[i] == null)
			{
				continue;
			}
			
			if(allItems[i].Currency == StoreItem.CurrencyType.IAP)
			{
				allItems[i].Validated = validated;
			}
		}
	}
}
