/// <summary>
/// Lazily created single store of three coin balances. They are loaded from one persisted string,
/// decoded through GameSaver into a Database, and written back encoded whenever a balance changes.
/// </summary>
public class Wallet
{

    PersistentString save;
    static Wallet s_inst;
    Database db = new Database();

    DatabaseFloat inGameCoins;
    DatabaseFloat purchasedCoins;
    DatabaseFloat premiumCoins;


    private Wallet() 
    {
        save = new PersistentString("BandedCoralShrimp", string.Empty);
        db.LoadDatabase(GameSaver.Instance.DecodeData(save.Value));

        inGameCoins = new DatabaseFloat(db, "LongnoseHawk", 0);
        premiumCoins = new DatabaseFloat(db, "CorrisWrasse", 0);
        purchasedCoins = new DatabaseFloat(db, "PepermintAngel", 0);
    }

    public static Wallet Instance
    {
        get
        {
            // Created on first access, which loads the saved balances, so GameSaver.Instance must
            // be usable by then.
            if (s_inst == null) s_inst = new Wallet();
            return s_inst;
        }
    }

    void SaveWalletValues()
    {
        save.Value = GameSaver.Instance.EncodeData(db.ToString(256));
    }

    //
    // accessors
    //
    public float TotalCoins
    {
        // Premium coins are kept apart and are not part of this total.
        get { return inGameCoins.Value + purchasedCoins.Value; }
    }

    public float InGameCoins
    {
        get
        {
            return inGameCoins.Value;
        }
        set
        {
            // Saves only when the value actually differs, so a no-op assignment writes nothing.
            bool change = inGameCoins.Value != value;
            inGameCoins.Value = value;
            if (change) SaveWalletValues();
        }
    }

    public float PurchasedCoins
    {
        get
        {
            return purchasedCoins.Value;
        }
        set
        {
            bool change = purchasedCoins.Value != value;
            purchasedCoins.Value = value;
            if (change) SaveWalletValues();
        }
    }

    public float PremiumCoins
    {
        get
        {
            return premiumCoins.Value;
        }
        set
        {
            bool change = premiumCoins.Value != value;
            premiumCoins.Value = value;
            if (change) SaveWalletValues();
        }
    }


    public bool HasFunds(float coins, float premium)
    {
        return coins <= InGameCoins + PurchasedCoins && premium <= PremiumCoins;
    }

    /// <summary>
    /// Reports how Spend would split a cost without changing balances: in-game coins first, the
    /// rest from purchased. With 30 in-game coins and a cost of 40, in-game gives 30 and purchased
    /// gives 10.
    /// </summary>
    public void GetFundsDispersement(float coins, float premium, out float inGameUsed, out float purchasedUsed, out float premiumUsed)
    {
        if (coins <= InGameCoins)
        {
            inGameUsed = coins;
            purchasedUsed = 0;
        }
        else
        {
            inGameUsed = InGameCoins;
            purchasedUsed = coins - inGameUsed;
        }
        premiumUsed = premium;
    }

    public bool Spend(float coins, float premium)
    {
        if (!HasFunds(coins, premium)) return false;
        // Fields are written directly rather than through the setters, so the wallet is saved once
        // at the end.
        inGameCoins.Value -= coins;
        if (inGameCoins.Value < 0)
        {
            purchasedCoins.Value += inGameCoins.Value;  // negative in-game balance is taken from purchased coins
            inGameCoins.Value = 0;
        }
        premiumCoins.Value -= premium;
        SaveWalletValues();
        return true;
    }
}
