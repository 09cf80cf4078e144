using UnityEngine;
using Xunit;

// Issue #11: the store, coins, more games, rating, analytics, banners and the premium gate (Advertising.isEnabled).
public class StoreTests : World
{
	// The levels these tests visit beyond the start's: the premium page, the LORVOZA menu, Tiers with its rate prompt.
	static void Build(string level)
	{
		if (level == "PremiumUpgrade2")
			PremiumPage();
		else if (level == "MainMenuLORVOZA")
			LorvozaMenu();
		else
			Scenes.Build(level);
		if (level == "Tiers")
			new GameObject("Rate Prompt").AddComponent(typeof(CheckRatePrompt));
	}

	static void Start(string level)
	{
		Engine.OnLoadLevel = Build;
		Launch();
		GameState.Instance.notifyWindowPrefab = NotifyWindow();
		GameState.Instance.rateAppWindowPrefab = Window("Rate Window", ManualButton.ButtonAction.RateApp, ManualButton.ButtonAction.RemindRating, ManualButton.ButtonAction.DontRate);
		GameState.Instance.mainMenuRateWindowPrefab = Window("Main Menu Rate Window", ManualButton.ButtonAction.CloseMainMenuRate);
		Application.LoadLevel(level);
		Host.Frames(40);
	}

	static GameObject Button(ManualButton.ButtonAction action, float y, GameObject parent)
	{
		GameObject go = parent ? Scenes.Prefab(action.ToString()) : new GameObject(action.ToString());
		go.transform.position = new Vector3(0, y, 0);
		go.AddComponent(typeof(MeshRenderer));
		((BoxCollider)go.AddComponent(typeof(BoxCollider))).size = new Vector3(12, 3, 1);
		((ManualButton)go.AddComponent(typeof(ManualButton))).action = action;
		if (parent)
			go.transform.parent = parent.transform;
		return go;
	}

	// "PremiumUpgrade2": the buy, no-ads (its dialog holds the buy button) and already-purchased buttons.
	static void PremiumPage()
	{
		Scenes.Camera();
		GameObject dialog = Scenes.Prefab("Buy Dialog");
		Button(ManualButton.ButtonAction.PremiumUpgrade1, -10, dialog);
		((ManualButton)Button(ManualButton.ButtonAction.NoAds, 0, null).GetComponent(typeof(ManualButton))).dialogObjectPrefab = dialog;
		Button(ManualButton.ButtonAction.AlreadyPurchased, 5, null);
	}

	// The LORVOZA edition's menu, made from the start's menu button.
	static void LorvozaMenu()
	{
		Scenes.MainMenu();
		MainMenu menu = (MainMenu)Object.FindObjectOfType(typeof(MainMenu));
		MainMenuLORVOZA lorvoza = (MainMenuLORVOZA)menu.gameObject.AddComponent(typeof(MainMenuLORVOZA));
		lorvoza.buttonPrefab = lorvoza.lockedButtonPrefab = menu.buttonPrefab;
		Object.Destroy(menu);
		Button(ManualButton.ButtonAction.MainMenuRate, 12, null).name = "Main Menu Rate Prompt";
	}

	// A popup's buttons, above the page's (nearer the camera, UI depth 2).
	static GameObject Window(string name, params ManualButton.ButtonAction[] actions)
	{
		GameObject window = Scenes.Prefab(name);
		for (int i = 0; i < actions.Length; i++)
		{
			GameObject button = Button(actions[i], 8 - 5 * i, window);
			button.transform.position += new Vector3(0, 0, -5);
			((ManualButton)button.GetComponent(typeof(ManualButton))).UILevelDepth = 2;
		}
		return window;
	}

	// The notify window with its three lines of text.
	static GameObject NotifyWindow()
	{
		GameObject prefab = Scenes.Prefab("Notify Window");
		NotifyWindow window = (NotifyWindow)prefab.AddComponent(typeof(NotifyWindow));
		GameObject[] lines = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			lines[i] = Scenes.Prefab("Notify Text " + (i + 1), typeof(TextMesh));
			lines[i].transform.parent = prefab.transform;
		}
		window.textObj1 = lines[0];
		window.textObj2 = lines[1];
		window.textObj3 = lines[2];
		return prefab;
	}

	// Signed order data as Google Play sends it after a purchase or restore; each order is "orderId productId purchaseState".
	static string Orders(params string[] orders)
	{
		string json = "";
		foreach (string order in orders)
		{
			string[] f = order.Split(' ');
			json += (json == "" ? "" : ",") + "{\"orderId\":\"" + f[0] + "\",\"productId\":\"" + f[1] + "\",\"purchaseState\":" + f[2] + "}";
		}
		return "{\"nonce\":7,\"orders\":[" + json + "]}";
	}

	static int Count(string text)
	{
		return Debug.Messages.FindAll(m => m.Contains(text)).Count;
	}

	[Fact]
	public void BuyingOnTheStandInIsCancelledAndAVerifiedOrderUnlocksThePremiumJars()
	{
		Start("PremiumUpgrade2");
		Host.Click(ManualButton.ButtonAction.NoAds);
		Host.Click(ManualButton.ButtonAction.PremiumUpgrade1);
		Assert.True(Logged("IABAndroid.purchaseProduct(premium_edition)"));
		Assert.True(Advertising.isEnabled);
		Assert.Contains("The purchase was cancelled", Host.Texts());

		IABAndroid.TestDeliverOrders(Orders("1 premium_edition 0"));
		Assert.False(Advertising.isEnabled);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 5));
		Host.Frames(2);
		Assert.NotNull(Host.Button(ManualButton.ButtonAction.MoreJars));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void EachOrderIsRecordedAndNotifiedOnceAndARefundLocksThePremiumJarsAgain()
	{
		Start("PremiumUpgrade2");
		Host.Frames(420);
		Assert.Equal(1, Count("IABAndroid.restoreTransactions"));
		Host.Click(ManualButton.ButtonAction.AlreadyPurchased);
		Assert.Equal(2, Count("IABAndroid.restoreTransactions"));
		Assert.True(Advertising.isEnabled);

		IABAndroid.TestDeliverOrders(Orders("1 premium_edition 0"));
		IABAndroid.TestDeliverOrders(Orders("2 torrelio.jom.upgrade2 0", "1 premium_edition 0"));
		Assert.Equal(1, Count("Store item purchased: upgrade1"));
		Assert.Equal(1, Count("Store item purchased: upgrade2"));
		Assert.False(Advertising.isEnabled);

		Restart();
		Start("PremiumUpgrade2");
		IABAndroid.TestDeliverOrders(Orders("1 premium_edition 0", "2 torrelio.jom.upgrade2 0"));
		Assert.Equal(0, Count("Store item purchased"));
		IABAndroid.TestDeliverOrders(Orders("1 premium_edition 2"));
		Assert.True(Advertising.isEnabled);
	}

	[Fact]
	public void PointsCreditedToTheOfferWallBecomeCoinsAnd200ClearTheGate()
	{
		Start("MainMenuLORVOZA");
		Host.Click(ManualButton.ButtonAction.WatchVideo);
		Assert.True(Logged("TapjoyAndroid.showOffers"));
		Host.Frames(40);
		Assert.Equal(0, GameState.Instance.Coins);

		TapjoyAndroid.TestCreditPoints(150);
		Host.Frames(40);
		Assert.Equal(150, GameState.Instance.Coins);
		Assert.Contains("150 coins have been", Host.Texts());
		Assert.True(Advertising.isEnabled);

		TapjoyAndroid.TestCreditPoints(50);
		Host.Frames(40);
		Assert.Equal(200, GameState.Instance.Coins);
		Assert.Equal(0, TapjoyAndroid.TestBalance);
		Assert.False(Advertising.isEnabled);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void TheLorvozaMenuValidatesTheStoreAndOpensMoreGames()
	{
		Start("MainMenuLORVOZA");
		Assert.All(Store.Instance.GetAllStoreItems(), item => Assert.True(item.Validated, item.Title));
		Assert.Equal(6, Store.Instance.GetAllStoreItems().Length);
		Host.Click(ManualButton.ButtonAction.MoreGames);
		Assert.True(Logged("ChartBoostAndroid.showMoreApps"));
	}

	[Fact]
	public void TiersAsksTheFreeVersionForARatingUntilThePlayerDeclines()
	{
		Start("Tiers");
		Host.Click(ManualButton.ButtonAction.RateApp);
		Assert.Contains("market://details?id=com.ZenvaNor.JarOfMarblesLite", Application.OpenedURLs);
		Host.Click(ManualButton.ButtonAction.RemindRating);
		Assert.Null(Host.Button(ManualButton.ButtonAction.RateApp));

		Application.LoadLevel("Tiers");
		Host.Frames(40);
		Host.Click(ManualButton.ButtonAction.DontRate);
		Assert.Null(Host.Button(ManualButton.ButtonAction.RateApp));
		Application.LoadLevel("Tiers");
		Host.Frames(40);
		Assert.Null(Host.Button(ManualButton.ButtonAction.RateApp));
		Assert.Equal(1, PlayerPrefs.GetInt("playerRatedGame", 0));
	}

	[Fact]
	public void TheMenuRateButtonOpensItsWindowUntilBigFishRemovesIt()
	{
		Start("MainMenuLORVOZA");
		new GameObject("BigFish Listener").AddComponent(typeof(BigFishEventListener));
		Host.Click(ManualButton.ButtonAction.MainMenuRate);
		Host.Click(ManualButton.ButtonAction.CloseMainMenuRate);
		Assert.Null(Host.Button(ManualButton.ButtonAction.CloseMainMenuRate));
		Host.Click(ManualButton.ButtonAction.MainMenuRate);
		Assert.NotNull(Host.Button(ManualButton.ButtonAction.CloseMainMenuRate));

		Engine.SendMessage("BigFish Listener", "RemoveRateButton", "");
		Host.Frames(1);
		Assert.Null(Host.Button(ManualButton.ButtonAction.CloseMainMenuRate));
		Assert.Null(Host.Button(ManualButton.ButtonAction.MainMenuRate));
		Application.LoadLevel("MainMenuLORVOZA");
		Host.Frames(2);
		Assert.Null(Host.Button(ManualButton.ButtonAction.MainMenuRate));
	}

	[Fact]
	public void FlurryLogsTheAnalyticsEventsAndEndsItsSession()
	{
		Start("Instructions");
		Utils.LoadLevelMoreGames();
		Utils.LoadLevelTellAFriend();
		Assert.True(Host.RunUntilLoaded("TellAFriend", 5));
		Assert.True(Logged("FlurryAndroid.logEvent(More Games Page, timed: False)"));
		Assert.True(Logged("FlurryAndroid.logEvent(Tell A Friend Page, timed: False)"));
		Application.Quit();
		Assert.True(Logged("FlurryAndroid.onEndSession"));
	}

	[Fact]
	public void TheFreeVersionIsDressedForItsPlatform()
	{
		Start("Instructions");
		Material standard = new Material(Shader.Find("Diffuse"));
		GameObject menu = new GameObject("Premium Menu");
		menu.AddComponent(typeof(MeshRenderer));
		PremiumMenu premium = (PremiumMenu)menu.AddComponent(typeof(PremiumMenu));
		premium.StandardMaterial = standard;
		premium.PremiumMaterial = new Material(Shader.Find("Diffuse"));
		GameObject shifted = new GameObject("Ad Block");
		shifted.AddComponent(typeof(ShiftAdvertising));
		GameObject banner = new GameObject("Banner");
		((Renderer)banner.AddComponent(typeof(MeshRenderer))).material = new Material(Shader.Find("Diffuse"));
		banner.AddComponent(typeof(Timer));
		((SlideInOut)banner.AddComponent(typeof(SlideInOut))).DeactivateOnOut = false;
		ZalnotiaBannerAds ads = (ZalnotiaBannerAds)banner.AddComponent(typeof(ZalnotiaBannerAds));
		ads.ads = new Texture[] { new Texture(), new Texture() };
		ads.adDuration = ads.timeBetweenAds = 1;
		GameObject mac = new GameObject("Mac Store");
		mac.AddComponent(typeof(MacStore));
		GameObject iOS = Scenes.Prefab("iOS Only");
		((PlatformSpecificItem)iOS.AddComponent(typeof(PlatformSpecificItem))).supported = new RuntimePlatform[] { RuntimePlatform.IPhonePlayer };
		GameObject android = Scenes.Prefab("Android Only");
		((PlatformSpecificItem)android.AddComponent(typeof(PlatformSpecificItem))).supported = new RuntimePlatform[] { RuntimePlatform.Android };
		Object.Instantiate(iOS);
		Object.Instantiate(android);
		Host.Frames(2);
		Texture first = banner.renderer.material.mainTexture;

		Assert.Same(standard, menu.renderer.material);
		Assert.Equal(18.433f, shifted.transform.position.y);
		Assert.False(mac);
		Assert.Null(GameObject.Find("iOS Only(Clone)"));
		Assert.NotNull(GameObject.Find("Android Only(Clone)"));
		Assert.False(BigFishiOS.IsPremium);
		Host.Frames(70);
		Assert.NotSame(first, banner.renderer.material.mainTexture);
		Assert.Contains(banner.renderer.material.mainTexture, ads.ads);
	}
}
