/*
 * A store item that switches ads on or off from purchase callbacks. Restore and successful
 * purchase turn Advertising off, while chargeback and cancel turn it back on. Each override then
 * defers to the base StoreItem handler.
 */
using UnityEngine;

public class JOMStoreItem : StoreItem
{
	public JOMStoreItem(
		int tab,
		string productID, 
		string title,
		string description,
		string priceString,
		float price,
		int quantity,
		CurrencyType currency,
		bool active): 
	base(tab, productID, title, description, 
		priceString, price, quantity, currency, active)
	{
	}
	
	public override void NotifyRestoreItem()
	{
		Advertising.isEnabled = false;
		
		// The main menu is reloaded only if it is the current scene, so other scenes are not
		// interrupted.
		if(Utils.IsMainMenu())
			Utils.LoadMainMenu();
		
		base.NotifyRestoreItem();
	}

	public override void NotifyChargeback()
	{
		Advertising.isEnabled = true;
		
		if(Utils.IsMainMenu())
			Utils.LoadMainMenu();
		
		base.NotifyChargeback();
	}
	
	public override void NotifySuccessfulPurchase()
	{
		Advertising.isEnabled = false;
		// Unlike the other callbacks, this one reloads the main menu from any scene.
		Utils.LoadMainMenu();
		
		base.NotifySuccessfulPurchase();
	}
	
	public override void NotifyCancelPurchase(string error)
	{
		Advertising.isEnabled = true;
		
		if(Utils.IsMainMenu())
			Utils.LoadMainMenu();
				
		base.NotifyCancelPurchase(error);
	}
}
