using System.Globalization;
using System.Text.Json;

/// <summary>
/// Reads JSON into a database: an object becomes a sub database, an array a sub database
/// whose items are named by their index ("0", "1", ...), and strings, numbers and bools
/// become entries. Names are lower-cased like every database name. Nulls are skipped.
/// </summary>
public class DatabaseLoaderJSON {
	public static bool LoadDatabase(Database db, string json) {
		if (db == null || string.IsNullOrEmpty(json)) {
			return false;
		}
		try {
			using (JsonDocument doc = JsonDocument.Parse(json)) {
				ReadContainer(db, doc.RootElement);
			}
		} catch (JsonException e) {
			Utils.LogError("Unable to read JSON database: " + e.Message);
			return false;
		}
		return true;
	}

	private static void ReadContainer(Database db, JsonElement elem) {
		if (elem.ValueKind == JsonValueKind.Object) {
			foreach (JsonProperty p in elem.EnumerateObject()) {
				ReadValue(db, p.Name, p.Value);
			}
		} else if (elem.ValueKind == JsonValueKind.Array) {
			int index = 0;
			foreach (JsonElement item in elem.EnumerateArray()) {
				ReadValue(db, index.ToString(CultureInfo.InvariantCulture), item);
				index++;
			}
		}
	}

	private static void ReadValue(Database db, string name, JsonElement value) {
		switch (value.ValueKind) {
		case JsonValueKind.Object:
		case JsonValueKind.Array:
			Database sub = db.GetSubDB(name);
			if (sub == null) {
				sub = db.CreateSubDB(name);
			}
			ReadContainer(sub, value);
			break;
		case JsonValueKind.String:
			db.SetStringValue(name, value.GetString());
			break;
		case JsonValueKind.Number:
			int i;
			if (value.TryGetInt32(out i)) {
				db.SetIntValue(name, i);
			} else {
				db.SetFloatValue(name, (float)value.GetDouble());
			}
			break;
		case JsonValueKind.True:
		case JsonValueKind.False:
			db.SetBoolValue(name, value.GetBoolean());
			break;
		}
	}
}
