using UnityEngine;
using System.Collections.Generic;

// The game's store: holds the items for sale and passes purchases, restores and validation on to the
// platform helpers that register with it (StoreKitHelper for billing, TapjoyHelper for promotions).
public class Store
{
	public enum StoreCapabilities
	{
		IAP,
		IsValidated,
		RestoreIAP,
		DisplayIAPFailure,
		DisplayIAPSuccess,
		Promotions
	}

	public delegate void PurchaseCallback(StoreItem item);
	public delegate void RestoreCallback();
	public delegate void CapabilitiesCallback(StoreCapabilities caps, ref bool state);
	public delegate void ValidateStoreCallback();
	public delegate void StoreItemCallback(StoreItem item);

	static Store s_inst;

	event PurchaseCallback purchaseEvents;
	event RestoreCallback restoreEvents;
	event CapabilitiesCallback capabilitiesEvents;
	event ValidateStoreCallback validateEvents;

	List<StoreItem> items = new List<StoreItem>();

	public static Store Instance
	{
		get
		{
			if (s_inst == null)
				s_inst = new Store();
			return s_inst;
		}
	}

	public void RegisterPurchaseEvent(PurchaseCallback callback)
	{
		purchaseEvents += callback;
	}

	public void RegisterRestoreEvent(RestoreCallback callback)
	{
		restoreEvents += callback;
	}

	public void RegisterCapabilitiesEvent(CapabilitiesCallback callback)
	{
		capabilitiesEvents += callback;
	}

	public void RegisterValidateStoreEvent(ValidateStoreCallback callback)
	{
		validateEvents += callback;
	}

	// called by the StoreItem constructor
	public void AddStoreItem(StoreItem item)
	{
		items.Add(item);
	}

	// each helper marks the items of its own currency as validated
	public void ValidateStore()
	{
		if (validateEvents != null)
			validateEvents();
	}

	public void RestorePurchases()
	{
		Utils.Log("Store: restore purchases");
		if (restoreEvents != null)
			restoreEvents();
	}

	// every helper is asked; a helper that supports the feature sets state
	public bool CanSupportFeature(StoreCapabilities caps)
	{
		bool state = false;
		if (capabilitiesEvents != null)
			capabilitiesEvents(caps, ref state);
		return state;
	}

	// the active items on a store tab
	public void EnumStoreItems(int tab, StoreItemCallback callback)
	{
		// a copy: a callback may add items
		StoreItem[] all = items.ToArray();
		foreach (StoreItem item in all)
		{
			if (item.Tab == tab && item.Active)
				callback(item);
		}
	}

	public StoreItem FindStoreItem(string sku)
	{
		foreach (StoreItem item in items)
		{
			if (item.PlatformSKU == sku)
				return item;
		}
		return null;
	}

	public StoreItem[] GetAllStoreItems()
	{
		return items.ToArray();
	}

	// raised by StoreItem.PurchaseItem: each helper takes the items of its own currency
	public void PurchaseItem(StoreItem item)
	{
		Utils.Log("Store: purchase " + item.Title);
		if (purchaseEvents != null)
			purchaseEvents(item);
	}

	// the Notify* calls come from the helpers; item is null when the platform named an unknown product

	public void NotifyPurchaseSuccess(StoreItem item)
	{
		if (item == null)
			return;
		item.NotifySuccessfulPurchase();
	}

	public void NotifyChargeback(StoreItem item)
	{
		if (item == null)
			return;
		item.NotifyChargeback();
	}

	public void NotifyPurchaseCancelled(StoreItem item, string error)
	{
		if (item == null)
			return;
		item.NotifyCancelPurchase(error);
		DisplayFailure(error);
	}

	// a failed purchase ends like a cancelled one, with the helper's error text
	public void NotifyPurchaseFailure(StoreItem item, string error)
	{
		if (item == null)
			Utils.Log("Store: " + error);
		else
			item.NotifyCancelPurchase(error);
		DisplayFailure(error);
	}

	// the player is told when the platform's store shows no failure of its own (a helper says DisplayIAPFailure)
	void DisplayFailure(string error)
	{
		if (CanSupportFeature(StoreCapabilities.DisplayIAPFailure))
			GameState.Instance.OpenNotificationWindow(string.Empty, error, string.Empty, 5.0f);
	}
}
