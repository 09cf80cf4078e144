/*
 * A promotional store item that credits coins equal to its truncated price when the purchase
 * succeeds. It turns ads off once the balance reaches 200 and shows a thank-you notice.
 */
using UnityEngine;

public class JOMTapjoy : StoreItem {

	public JOMTapjoy() : base(0, 
		"tapjoy",	
		"tapjoy",
		"desc",
		"0.00",
		1.00f,
		1,
		StoreItem.CurrencyType.Promotional,
		true)
	{
	}

	public override void NotifySuccessfulPurchase()
	{
		Debug.Log("Tapjoy purchase completed");

		int amt = (int) GetPrice;

		GameState.Instance.Coins += (int) (GetPrice);
		
		if(GameState.Instance.Coins >= 200)
			Advertising.isEnabled = false;
		
		GameState.Instance.OpenNotificationWindow("Thank you", amt.ToString() + " coins have been", "received", 3);
	}
} 
