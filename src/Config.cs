using UnityEngine;

/// <summary>
/// Config uses the database format to parse global configuration data. Use
/// the static method wrappers to parse data. The defaults are hard set in 
/// the config to allow easy debugging. These default values can be reset just by 
/// specifying a better config.db structure.
/// </summary>
public class Config {
    Database configDB;

    static Config s_inst;

    /// <summary>
    /// Singleton object.
    /// </summary>
    public static Config Instance { get {
        if (s_inst == null) { s_inst = new Config(); }
        return s_inst;
    } }

    /// <summary>
    /// The database containing the desired config settings. The database should be completely
    /// parsed for its value. While parsing, you are making copies of the string names that
    /// you'll be using in the DatabaseInt and DatabaseFloat and DatabaseString, etc. objects.
    /// </summary>
    public Database DB  { 
        get {
            return configDB;
        } set {
            // The value must not be null, because its Path is read for the log before it is
            // assigned.
            Utils.Log("Set the configuration DB to " + value.Path);
            configDB = value;
        }
	}

	/// <summary>
	/// Return the database integer wrapper for the given string.
	/// </summary>
	/// <returns>The int for the given string name and defaut value.</returns>
	/// <param name="name">Name parsed out of the input database.</param>
	/// <param name="defValue">Default value to use if the config database cannot find the given entry.</param>
	public static DatabaseInt GetInt(string name, int defValue) {
		// With no DB set these getters return null rather than a wrapper, so callers must check
		// the result before use.
		if (Instance.configDB == null) {
			return null;
		}
		Database db = Instance.configDB;
		// Walks from the config DB up the Parent chain. The nearest database holding the name
		// wins, so a child entry overrides the same name in a parent.
		do {
			if (db.HasInt(name)) {
                return new DatabaseInt(db, name, defValue);
			}
			db = db.Parent;
		} while (db != null);
		// No database in the chain has the entry, so the wrapper is bound to the top config DB and
		// carries defValue.
		return new DatabaseInt(Instance.configDB, name, defValue);
	}
	
	/// <summary>
	/// Return the database float wrapper for the given string.
	/// </summary>
	/// <returns>The float for the given string name and defaut value.</returns>
	/// <param name="name">Name parsed out of the input database.</param>
	/// <param name="defValue">Default value to use if the config database cannot find the given entry.</param>
	public static DatabaseFloat GetFloat(string name, float defValue) {
		if (Instance.configDB == null) {
			return null;
		}
		Database db = Instance.configDB;
		do {
			if (db.HasFloat(name)) {
                return new DatabaseFloat(db, name, defValue);
			}
			db = db.Parent;
		} while (db != null);
		return new DatabaseFloat(Instance.configDB, name, defValue);
	}
	
	/// <summary>
	/// Return the database bool wrapper for the given string.
	/// </summary>
	/// <returns>The bool for the given string name and defaut value.</returns>
	/// <param name="name">Name parsed out of the input database.</param>
	/// <param name="defValue">Default value to use if the config database cannot find the given entry.</param>
	public static DatabaseBool GetBool(string name, bool defValue) {
		if (Instance.configDB == null) {
			return null;
		}
		Database db = Instance.configDB;
		do {
			if (db.HasBool(name)) {
                return new DatabaseBool(db, name, defValue);
			}
			db = db.Parent;
		} while (db != null);
		return new DatabaseBool(Instance.configDB, name, defValue);
	}
	
	/// <summary>
	/// Return the database string wrapper for the given string.
	/// </summary>
	/// <returns>The string wrapper for the given string name and defaut value.</returns>
	/// <param name="name">Name parsed out of the input database.</param>
	/// <param name="defValue">Default value to use if the config database cannot find the given entry.</param>
	public static DatabaseString GetString(string name, string defValue) {
		if (Instance.configDB == null) {
			return null;
		}
		Database db = Instance.configDB;
		do {
			if (db.HasString(name)) {
                return new DatabaseString(db, name, defValue);
			}
			db = db.Parent;
		} while (db != null);
		return new DatabaseString(Instance.configDB, name, defValue);
	}

    /// <summary>
    /// Returns every string entry of the first sub-database called name, searching up the Parent
    /// chain. Returns null when no database in the chain has one.
    /// </summary>
    public static StringMapper GetStringTable(string name) {
        if (Instance.configDB == null) {
            Utils.LogError("The config database is not setup");
            return null;
        }

        Database db = Instance.configDB;
        Utils.Log("Searching for product list " + Instance.configDB.Path);
        do {
            Database sub = db.GetSubDB(name);
            if (sub != null) {
                StringMapper map = new StringMapper();
                int count = sub.NumStringEntries();
                // Entries are enumerated by index from 0 to count-1 and copied into a new mapper,
                // so later changes to the database do not reach it.
                for (int i = 0; i < count; ++i) {
                    string key, val;
                    sub.EnumStringEntries(i, out key, out val);
                    map.InsertStringMap(key, val);
                }
                return map;
            }
            db = db.Parent;
        } while (db != null);
        return null;
    }
}
