using System;
using System.Collections.Generic;

/// <summary>
/// Maps the game's names to other names (e.g. an achievement or leaderboard id to the id the
/// platform knows it by), read from a config table. Keys match whatever their case; a name
/// with no mapping maps to itself.
/// </summary>
public class StringMapper {
	private Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

	public void InsertStringMap(string key, string value) {
		map[key] = value;
	}

	public string MapString(string key) {
		string value;
		if (key != null && map.TryGetValue(key, out value)) {
			return value;
		}
		return key;
	}
}
