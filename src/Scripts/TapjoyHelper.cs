/*
 * Handles Store purchases paid in promotional currency by opening the Tapjoy offer wall and
 * turning earned points into a purchase. After offers are shown or points are reported earned,
 * tries is set to 30 and Update requests the balance each time the one-second real-time timer
 * ends. PointsReceived retries while the balance is zero; on a positive balance it spends all of
 * it and passes the amount to Store as the item's price. It also answers capability queries for
 * promotions and ad video, and marks promotional items validated.
 */
using UnityEngine;

public class TapjoyHelper : MonoBehaviour
{
	private StoreItem purchaseItem = null;
	private Timers.Interval checkTime = new Timers.Interval(1.0f);
	/// <summary>
	/// Balance checks left; at zero Update does nothing and PointsReceived ignores answers, which
	/// includes the request made in Start.
	/// </summary>
	private int tries = 0;
	
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
		
		TapjoyAndroidManager.getUpdatePointsEvent += PointsReceived;
		TapjoyAndroidManager.getUpdatePointsFailedEvent += PointsFailedToReceive;
		TapjoyAndroidManager.getSpendPointsResponseEvent += PointsSpent;
		TapjoyAndroidManager.getSpendPointsResponseFailedEvent += PointsFailedtoSpend;
		TapjoyAndroidManager.earnedTapPointsEvent += ViewClosed;
		
		TapjoyAndroid.init(Config.GetString("TapJoyKey", string.Empty).Value, Config.GetString("TapJoySecret", string.Empty).Value, Advertising.isEnabled);
		
		if(Advertising.isEnabled)
		{
			TapjoyAndroid.getFeaturedApp();
		}
		
		new JOMTapjoy(); // the Promotional item that Tapjoy's coins are paid into
		Store.Instance.RegisterPurchaseEvent(PurchaseItem);
		Store.Instance.RegisterCapabilitiesEvent(CanSupportFeature);
		Store.Instance.RegisterValidateStoreEvent(ValidateStore);
		
		Advertising.featureCallback += AdsSupportFeature;
		Advertising.openVideoCallback += WatchVideo;
		
		TapjoyAndroid.getTapPoints();
		checkTime.Source = Timers.TimeSource.RealTime;
	}
	
	void Update()
	{
		if(tries == 0)
		{
			return;
		}
		
		if(checkTime.IsDone)
		{
			checkTime.StopTimer();
			TapjoyAndroid.getTapPoints();
		}
	}
	
	void CanSupportFeature(Store.StoreCapabilities caps, ref bool state)
	{
		switch(caps)
		{
		case Store.StoreCapabilities.Promotions:
			state = true;
			break;
		}
	}
	
	void AdsSupportFeature(Advertising.Feature caps, ref bool state)
	{
		switch(caps)
		{
		case Advertising.Feature.Video:
			state = true;
			break;
		}
	}
	
	void WatchVideo()
	{
		Debug.Log("Tapjoy: Show featured app.");
		TapjoyAndroid.showFeaturedApp();
		// get a new featured app
		TapjoyAndroid.getFeaturedApp();
	}
	
	void ViewClosed(string s)
	{
		Debug.Log("Earned points. ask how many");
		tries = 30;
		checkTime.StartTimer();
	}
	
	void PointsReceived(int points)
	{
		Debug.Log("Received coins. Spend " + points);
		
		if(tries == 0)
		{
			return;
		}
		
		if(points > 0)
		{
			tries = 0;
			checkTime.StopTimer();
		}
		else
		{
			// A zero or negative balance uses up one try, so after 30 empty answers polling stops.
			tries--;
			checkTime.StartTimer();
			return;
		}
		
		// The whole balance is spent and becomes the price, e.g. 25 points set GetPrice to 25.
		TapjoyAndroid.spendTapPoints(points);
		
		if(purchaseItem != null)
		{
			purchaseItem.GetPrice = points;
			Store.Instance.NotifyPurchaseSuccess(purchaseItem);
		}
		else
		{
			// With no pending purchase, the points go to the first promotional item Store lists,
			// if there is one.
			StoreItem[] items = Store.Instance.GetAllStoreItems();
			Utils.Log("Don't know what to do with these points since an action didn't lead us to this. Look up the item.");
			
			foreach(StoreItem item in items)
			{
				if(item == null)
				{
					continue;
				}
				
				if(item.Currency == StoreItem.CurrencyType.Promotional)
				{
					item.GetPrice = points;
					Store.Instance.NotifyPurchaseSuccess(item);
					break;
				}
			}
		}
	}
	
	void PointsSpent(string s)
	{
		Debug.Log("Points spent");
	}
	
	void PointsFailedToReceive(string s)
	{
		Utils.Log("Failed to receive points");
		
		if(purchaseItem != null)
		{
			Store.Instance.NotifyPurchaseFailure(purchaseItem, "Unable to recover points from Tapjoy.");
		}
	}
	
	void PointsFailedtoSpend(string s)
	{
		Utils.Log("Failed to spend points");
		
		if(purchaseItem != null)
		{
			Store.Instance.NotifyPurchaseFailure(purchaseItem, "Unable to convert Tapjoy points to coins.");
		}
	}
	
	void PurchaseItem(StoreItem item)
	{
		if(item.Currency != StoreItem.CurrencyType.Promotional)
		{
			return;
		}
		
		// Remembered so that earned points and failures are reported against this item.
		purchaseItem = item;
		TapjoyAndroid.showOffers();
		tries = 30;
		checkTime.StartTimer();
		Debug.Log("end showing offers");
	}
	
	void ValidateStore()
	{
		StoreItem[] items = Store.Instance.GetAllStoreItems();
		
		foreach(StoreItem item in items)
		{
			if(item == null)
			{
				continue;
			}
			
			if(item.Currency == StoreItem.CurrencyType.Promotional)
			{
				item.Validated = true;
			}
		}
	}
}
