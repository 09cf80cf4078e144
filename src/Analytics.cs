using UnityEngine;

/// <summary>
/// Lazily created singleton that fans events out to registered callbacks. With nothing registered
/// for a category, the matching Log call does nothing.
/// </summary>
public class Analytics {
    public enum Caps {
        Events = 0,
        IntegerData = 1,
        FloatData = 2
    };

    static Analytics s_inst;

    public delegate void LogEventCallback(string label);
    public delegate void LogEventIntCallback(string label, int val);
    public delegate void LogEventFloatCallback(string label, float val);

    event LogEventCallback      logEvents;
    event LogEventIntCallback   logIntEvents;
    event LogEventFloatCallback logFloatEvents;

    public static Analytics Instance { get {
        if (s_inst == null) { s_inst = new Analytics(); }
        return s_inst;
    } }

    /// <summary>
    /// Queries whether a category of analytics is supported.
    /// </summary>
	public bool CanSupportFeature(Caps caps) {
		switch (caps) {
		    // A category counts as supported once at least one logger has been registered for it.
		    case Caps.Events: return logEvents != null;
		    case Caps.IntegerData: return logIntEvents != null;
		    case Caps.FloatData: return logFloatEvents != null;
		}
		return false;
	}

    /// <summary>
    /// Request that a named event is captured as analytics.
    /// </summary>
	public static void LogEvent(string label) {
		if (Instance.logEvents != null) {
			Instance.logEvents(label);
		}
	}

    /// <summary>
    /// Request that a named integer based event is captured as analytics.
    /// </summary>
	public static void LogNumericalEvent(string label, int value) {
		if (Instance.logIntEvents != null) {
			Instance.logIntEvents(label, value);
		}
	}

    /// <summary>
    /// Request that a named float based event is captured as analytics.
    /// </summary>
	public static void LogNumericalEvent(string label, float value) {
		if (Instance.logFloatEvents != null) {
			Instance.logFloatEvents(label, value);
		}
	}

    /// <summary>
    /// Registrations add up: the same callback registered twice is invoked twice for every event.
    /// </summary>
    public void RegisterEventLogger(LogEventCallback callback) {
        logEvents += callback;
    }
    public void RegisterNumericalEventLogger(LogEventIntCallback callback) {
        logIntEvents += callback;
    }
    public void RegisterNumericalEventLogger(LogEventFloatCallback callback) {
        logFloatEvents += callback;
    }
}
