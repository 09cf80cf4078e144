using System.Globalization;
using UnityEngine;
using Xunit;

// The game's database, its config and its saves (issue #13 jobs 1-3, issue #3's checks).
public class DatabaseTests : World
{
	[Fact]
	public void DatabaseKeepsNestedTypedEntriesThroughItsText()
	{
		Database db = new Database();
		Database player = db.CreateSubDB("Player");
		player.AddStringEntry("Name", "Ann Lee");
		player.AddIntEntry("Level", 7);
		player.AddFloatEntry("Speed", 1.25f);
		player.AddBoolEntry("Sound", true);
		Database stats = player.CreateSubDB("Stats");
		stats.AddIntEntry("Games", 12);
		stats.AddBoolEntry("Won", false);

		Database copy = new Database();
		copy.LoadDatabase(db.ToString());

		Database p = copy.GetSubDB("PLAYER");
		Assert.Equal("Ann Lee", p.GetStringValue("name"));
		Assert.Equal(7, p.GetIntValue("LEVEL", 0));
		Assert.Equal(1.25f, p.GetFloatValue("speed", 0));
		Assert.True(p.GetBoolValue("Sound", false));
		Assert.Equal(12, copy.FindSubDB("stats").GetIntValue("games", 0));
		Assert.False(copy.FindSubDB("stats").GetBoolValue("won", true));
		Assert.Equal("/player/stats", copy.FindSubDB("Stats").Path);
		Assert.Equal(db.ToString(), copy.ToString());

		// issue #23, find 18: a database whose text passes 100 KB still turns into text
		for (int i = 0; i < 3000; i++)
			player.AddStringEntry("Line" + i, "a marble for each line of the jar");
		copy.LoadDatabase(db.ToString());
		Assert.Equal("a marble for each line of the jar", copy.GetSubDB("player").GetStringValue("line2999"));
	}

	[Fact]
	public void DatabaseNamesIgnoreCaseAndBadInputIsLogged()
	{
		Database db = new Database();
		db.AddIntEntry("Lives", 3);
		db.AddIntEntry("LIVES", 5);
		Assert.Equal(3, db.GetIntValue("lives", 0));
		Assert.True(Logged("already has a value for lives"));
		Assert.Equal(3, db.GetIntKey("Lives").Data);

		Database jar = db.CreateSubDB("Jar");
		Assert.Null(db.CreateSubDB("jar"));
		Assert.Same(jar, db.FindSubDB("JAR"));
		Assert.True(db.RemoveSubDB("Jar"));
		Assert.Null(db.GetSubDB("jar"));

		// a float written where the decimal mark is a comma reads back
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		db.AddFloatEntry("Scale", 1.5f);
		string text = db.ToString();
		CultureInfo.CurrentCulture = culture;
		Database copy = new Database();
		copy.LoadDatabase(text);
		Assert.Equal(1.5f, copy.GetFloatValue("scale", 0));

		new Database().LoadDatabase("[open]\n{\nlives=\n");
		Assert.True(Logged("cannot read: lives="));
		Assert.True(Logged("not closed with '}'"));
		new Database().LoadJSONDatabase("{\"orders\":[");
		Assert.True(Logged("Unable to read JSON database"));
	}

	[Fact]
	public void SignedOrderJsonLoadsIntoTheOrdersDatabase()
	{
		Database db = new Database();
		db.LoadJSONDatabase("{\"nonce\":7,\"orders\":[{\"orderId\":\"12999.1\",\"productId\":\"premium_edition\",\"purchaseState\":0,\"purchaseTime\":1300000000000,\"autoRenew\":false}]}");

		Database orders = db.FindSubDB("orders");
		Assert.Equal(1, orders.GetNumSubDB());
		Database order = orders.GetSubDB(0);
		Assert.Equal("12999.1", order.GetStringValue("orderid", ""));
		Assert.Equal("premium_edition", order.GetStringValue("productid", ""));
		Assert.Equal(0, order.GetIntValue("purchasestate", -1));
		Assert.True(order.HasFloat("purchasetime"));
		Assert.False(order.GetBoolValue("autorenew", true));
	}

	[Fact]
	public void DatabaseWrappersReadAndWriteThroughADatabaseOrItsName()
	{
		Database root = new Database();
		root.LoadDatabase("$managed\n[Save]\n{\nlives=3\nscale=0.5000\nsound= true\nname= \"Ann\"\n}\n");
		Database save = root.GetSubDB("save");

		DatabaseInt lives = new DatabaseInt("Save", "Lives", 0);
		Assert.Equal(3, lives.Value);
		lives.Value = 4;
		Assert.Equal(4, save.GetIntValue("lives", 0));
		Assert.Equal(0.5f, new DatabaseFloat("save", "Scale", 0).Value);
		Assert.True(new DatabaseBool("save", "sound", false).Value);
		new DatabaseString(save, "Name", "").Value = "Bo";
		Assert.Equal("Bo", save.GetStringValue("name"));
		Assert.Equal(7, new DatabaseInt("nowhere", "lives", 7).Value);
		Assert.StartsWith("$managed\n[save]", root.ToString());

		Database local = new Database();
		DatabaseFloat speed = new DatabaseFloat(local, "Speed", 2);
		Assert.Equal(2, speed.Value);
		speed.Value = 3;
		Assert.Equal(3, local.GetFloatValue("speed", 0));

		// issue #23, find 5: a wrapper's database handed to the manager later is read where it is written
		Database first = new Database();
		first.LoadDatabase("[Jar]\n{\nlevel=1\n}\n");
		DatabaseInt level = new DatabaseInt(first.GetSubDB("jar"), "Level", 0);
		first.LoadDatabase("$managed\n[Jar]\n{\n}\n");
		new Database().LoadDatabase("$managed\n[Jar]\n{\nlevel=1\n}\n");
		level.Value = 2;
		Assert.Equal(2, level.Value);
	}

	[Fact]
	public void ConfigFindsValuesUpItsParentsAndFallsBackToTheDefault()
	{
		Assert.Null(Config.GetStringTable("productlist"));
		Assert.True(Logged("The config database is not setup"));

		Launch();
		Assert.Equal("YOUR_GOOGLE_PLAY_LICENSE_KEY", Config.GetString("StoreKey", "none").Value);
		Config.Instance.DB.Parent.AddIntEntry("Retries", 3);
		Assert.Equal(3, Config.GetInt("retries", 0).Value);
		Assert.Equal("none", Config.GetString("missing", "none").Value);
		Assert.Equal(2.5f, Config.GetFloat("missing", 2.5f).Value);
		Assert.True(Config.GetBool("missing", true).Value);

		Assert.Equal("premium_edition", Config.GetStringTable("ProductList").MapString("upgrade1"));
		Assert.Equal("Jar of Marbles Premium", Config.GetStringTable("premium").MapString("product"));
		Assert.Null(Config.GetStringTable("nothing"));
	}

	[Fact]
	public void PersistentValuesLastAcrossARestart()
	{
		PersistentInt plays = new PersistentInt("plays", 1);
		Assert.Equal(1, plays.Value);
		plays.Value = 5;
		new PersistentBool("sound", true).Value = false;
		new PersistentString("player", "").Value = "Ann";

		Restart();
		Assert.Equal(5, new PersistentInt("plays", 1).Value);
		Assert.False(new PersistentBool("sound", true).Value);
		Assert.Equal("Ann", new PersistentString("player", "").Value);
	}

	[Fact]
	public void SerializeDataAndGameSaverGiveBackWhatWasWritten()
	{
		SerializeData data = new SerializeData();
		data.SetInt(42);
		data.SetFloat(1.5f);
		data.SetString("a;b\\c\nd");
		SerializeData back = new SerializeData(data.ToString());
		Assert.Equal(3, back.GetNumItems());
		Assert.Equal(42, back.GetInt());
		Assert.Equal(1.5f, back.GetFloat());
		Assert.Equal("a;b\\c\nd", back.GetString());
		Assert.Equal("", back.GetString());

		Assert.Equal("lives=3\n", GameSaver.Instance.EncodeData("lives=3\n"));
		Launch();
		string coded = GameSaver.Instance.EncodeData("lives=3\n");
		Assert.DoesNotContain("lives", coded);
		Assert.Equal("lives=3\n", GameSaver.Instance.DecodeData(coded));
	}

	[Fact]
	public void WalletKeepsItsCoinsEncodedAndSpendsInGameCoinsFirst()
	{
		Launch();
		Wallet.Instance.InGameCoins = 30;
		Wallet.Instance.PurchasedCoins = 100;
		Wallet.Instance.PremiumCoins = 2;
		Assert.DoesNotContain("longnosehawk", PlayerPrefs.GetString("BandedCoralShrimp"));

		Restart();
		Launch();
		Wallet wallet = Wallet.Instance;
		Assert.Equal(130, wallet.TotalCoins);
		Assert.Equal(2, wallet.PremiumCoins);
		float inGame, purchased, premium;
		wallet.GetFundsDispersement(50, 1, out inGame, out purchased, out premium);
		Assert.Equal(new float[] { 30, 20, 1 }, new float[] { inGame, purchased, premium });
		Assert.False(wallet.HasFunds(131, 0));
		Assert.False(wallet.Spend(10, 3));

		Assert.True(wallet.Spend(50, 1));
		Assert.Equal(new float[] { 0, 80, 1 }, new float[] { wallet.InGameCoins, wallet.PurchasedCoins, wallet.PremiumCoins });
		Restart();
		Launch();
		Assert.Equal(80, Wallet.Instance.PurchasedCoins);
	}
}
