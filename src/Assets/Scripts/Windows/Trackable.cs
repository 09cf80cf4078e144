/// <summary>
/// Value holders that game objects can hand around instead of a plain value. The Database*
/// and Persistent* types derive from them and keep the value elsewhere; a bare Trackable keeps
/// it in memory. A read-only holder ignores new values.
/// </summary>
public class TrackableInt {
	private int value;
	private bool readOnly;

	public virtual int Value {
		get {
			return value;
		}
		set {
			if (readOnly) { return; }
			this.value = value;
		}
	}

	public bool IsReadOnly {
		get {
			return readOnly;
		}
		set {
			readOnly = value;
		}
	}
}

public class TrackableFloat {
	private float value;
	private bool readOnly;

	public virtual float Value {
		get {
			return value;
		}
		set {
			if (readOnly) { return; }
			this.value = value;
		}
	}

	public bool IsReadOnly {
		get {
			return readOnly;
		}
		set {
			readOnly = value;
		}
	}
}

public class TrackableBool {
	private bool value;
	private bool hasValue;
	private bool readOnly;

	public virtual bool Value {
		get {
			return value;
		}
		set {
			if (readOnly) { return; }
			this.value = value;
			hasValue = true;
		}
	}

	/// <summary>
	/// Has a value been given to this holder yet.
	/// </summary>
	public virtual bool HasValue {
		get {
			return hasValue;
		}
	}

	public bool IsReadOnly {
		get {
			return readOnly;
		}
		set {
			readOnly = value;
		}
	}
}

public class TrackableString {
	private string value;
	private bool readOnly;

	public virtual string Value {
		get {
			return value;
		}
		set {
			if (readOnly) { return; }
			this.value = value;
		}
	}

	public bool IsReadOnly {
		get {
			return readOnly;
		}
		set {
			readOnly = value;
		}
	}
}
