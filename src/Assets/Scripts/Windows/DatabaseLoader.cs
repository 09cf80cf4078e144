using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Reads the text that Database.ToString() writes back into a database:
/// <code>
/// # comment
/// name= "a string"
/// count=12
/// scale=0.5000
/// enabled= true
/// $managed
/// [subdb]
/// {
/// ...
/// }
/// </code>
/// A value in quotes is a string, true/false a bool, a whole number an int and any other
/// number a float. "$managed" hands the next sub database to the DatabaseManager.
/// </summary>
public class DatabaseLoader {
	public static bool LoadDatabase(Database db, string text) {
		if (db == null || text == null) {
			return false;
		}

		bool ok = true;
		Stack<Database> stack = new Stack<Database>();
		Database current = db;
		Database opening = null;	// a [name] waiting for its '{'
		bool managed = false;

		string[] lines = text.Split('\n');
		for (int n = 0; n < lines.Length; n++) {
			string line = lines[n].Trim();
			if (line.Length == 0 || line[0] == '#') {
				continue;
			}

			if (line == "$managed") {
				managed = true;
				continue;
			}

			if (line[0] == '[') {
				int end = line.IndexOf(']');
				string name = (end > 1) ? line.Substring(1, end - 1).Trim() : string.Empty;
				if (name.Length == 0) {
					Utils.LogError("Database line " + (n + 1) + ": bad database name: " + line);
					ok = false;
					continue;
				}
				opening = current.GetSubDB(name);
				if (opening == null) {
					opening = current.CreateSubDB(name);
				}
				if (managed) {
					DatabaseManager.Instance.AddDatabase(opening);
					managed = false;
				}
				line = line.Substring(end + 1).Trim();
				if (line.Length == 0) {
					continue;
				}
			}

			if (line[0] == '{') {
				if (opening == null) {
					Utils.LogError("Database line " + (n + 1) + ": '{' without a [name]");
					ok = false;
					continue;
				}
				stack.Push(current);
				current = opening;
				opening = null;
				continue;
			}

			if (line[0] == '}') {
				if (stack.Count == 0) {
					Utils.LogError("Database line " + (n + 1) + ": '}' without a '{'");
					ok = false;
					continue;
				}
				current = stack.Pop();
				continue;
			}

			if (!ReadEntry(current, line)) {
				Utils.LogError("Database line " + (n + 1) + ": cannot read: " + line);
				ok = false;
			}
		}

		if (stack.Count > 0) {
			Utils.LogError("Database " + db.Path + ": " + stack.Count + " database(s) not closed with '}'");
			ok = false;
		}
		return ok;
	}

	private static bool ReadEntry(Database db, string line) {
		int eq = line.IndexOf('=');
		if (eq <= 0) {
			return false;
		}
		string key = line.Substring(0, eq).Trim();
		string value = line.Substring(eq + 1).Trim();
		if (key.Length == 0 || value.Length == 0) {
			return false;
		}

		if (value[0] == '"') {
			int close = value.LastIndexOf('"');
			if (close == 0) {
				return false;
			}
			db.SetStringValue(key, value.Substring(1, close - 1));
			return true;
		}

		string lower = value.ToLower();
		if (lower == "true" || lower == "false") {
			db.SetBoolValue(key, lower == "true");
			return true;
		}

		int i;
		if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) {
			db.SetIntValue(key, i);
			return true;
		}

		// floats are written with the writer's culture: accept a decimal comma too
		float f;
		if (float.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out f)) {
			db.SetFloatValue(key, f);
			return true;
		}
		return false;
	}
}
