using UnityEngine;

// An item for sale in the Store. It joins the Store when it is made; the game's items (JOMStoreItem,
// JOMTapjoy) override the Notify* calls to unlock what was bought.
public class StoreItem
{
	public enum CurrencyType
	{
		IAP,
		Promotional
	}

	int tab;
	string productID;
	string title;
	string description;
	string priceString;
	float price;
	int quantity;
	CurrencyType currency;
	bool active;
	bool validated = false;

	public StoreItem(int tab, string productID, string title, string description, string priceString, float price, int quantity, CurrencyType currency, bool active)
	{
		this.tab = tab;
		this.productID = productID;
		this.title = title;
		this.description = description;
		this.priceString = priceString;
		this.price = price;
		this.quantity = quantity;
		this.currency = currency;
		this.active = active;

		Store.Instance.AddStoreItem(this);
	}

	public int Tab
	{
		get { return tab; }
	}

	public bool Active
	{
		get { return active; }
	}

	public string Title
	{
		get { return title; }
	}

	// the product id that the platform's store knows the item by
	public string PlatformSKU
	{
		get { return productID; }
	}

	public CurrencyType Currency
	{
		get { return currency; }
	}

	// set by the helper that sells this currency when the store is validated
	public bool Validated
	{
		get { return validated; }
		set { validated = value; }
	}

	// for promotional items, the points that were received
	public float GetPrice
	{
		get { return price; }
		set { price = value; }
	}

	public void PurchaseItem()
	{
		Store.Instance.PurchaseItem(this);
	}

	public virtual void NotifyRestoreItem()
	{
		Utils.Log("Store item restored: " + title);
	}

	public virtual void NotifyChargeback()
	{
		Utils.Log("Store item charged back: " + title);
	}

	public virtual void NotifySuccessfulPurchase()
	{
		Utils.Log("Store item purchased: " + title);
	}

	public virtual void NotifyCancelPurchase(string error)
	{
		Utils.Log("Store item purchase cancelled: " + title + ": " + error);
	}
}
