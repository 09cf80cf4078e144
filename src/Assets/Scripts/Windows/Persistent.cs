using UnityEngine;

/// <summary>
/// Values kept in PlayerPrefs under a key, so they last from one run to the next.
/// Until a value is stored, the default given at construction is read back.
/// </summary>
public class PersistentInt : TrackableInt {
	private string key;
	private int defValue;

	public PersistentInt(string key, int defaultValue) {
		this.key = key;
		this.defValue = defaultValue;
	}

	public override int Value {
		get {
			return PlayerPrefs.GetInt(key, defValue);
		}
		set {
			if (IsReadOnly) { return; }
			base.Value = value;
			PlayerPrefs.SetInt(key, value);
		}
	}
}

public class PersistentBool : TrackableBool {
	private string key;
	private bool defValue;

	public PersistentBool(string key, bool defaultValue) {
		this.key = key;
		this.defValue = defaultValue;
	}

	public override bool HasValue {
		get {
			return PlayerPrefs.HasKey(key);
		}
	}

	// PlayerPrefs has no bools: kept as 1 or 0
	public override bool Value {
		get {
			return PlayerPrefs.GetInt(key, defValue ? 1 : 0) != 0;
		}
		set {
			if (IsReadOnly) { return; }
			base.Value = value;
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}
	}
}

public class PersistentString : TrackableString {
	private string key;
	private string defValue;

	public PersistentString(string key, string defaultValue) {
		this.key = key;
		this.defValue = defaultValue;
	}

	public override string Value {
		get {
			return PlayerPrefs.GetString(key, defValue);
		}
		set {
			if (IsReadOnly) { return; }
			base.Value = value;
			PlayerPrefs.SetString(key, value);
		}
	}
}
