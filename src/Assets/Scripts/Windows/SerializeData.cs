using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// An ordered run of values packed into one line of text: Set* appends a value, Get* reads
/// the values back in the order they were written. Each item is written followed by ';',
/// with '\' escaping '\', ';' and line breaks, so any string survives (and the text can sit
/// in a database string entry).
/// </summary>
public class SerializeData {
	private List<string> items = new List<string>();
	private int readIndex = 0;

	public SerializeData() {
	}

	public SerializeData(string data) {
		if (string.IsNullOrEmpty(data)) {
			return;
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < data.Length; i++) {
			char c = data[i];
			if (c == '\\' && i + 1 < data.Length) {
				char n = data[++i];
				if (n == 'n') {
					sb.Append('\n');
				} else if (n == 'r') {
					sb.Append('\r');
				} else {
					sb.Append(n);
				}
			} else if (c == ';') {
				items.Add(sb.ToString());
				sb.Length = 0;
			} else {
				sb.Append(c);
			}
		}
		// text cut short: keep what is left as a last item
		if (sb.Length > 0) {
			items.Add(sb.ToString());
		}
	}

	public int GetNumItems() {
		return items.Count;
	}

	// Reading past the end gives empty values.
	public string GetString() {
		if (readIndex >= items.Count) {
			return string.Empty;
		}
		return items[readIndex++];
	}

	public int GetInt() {
		int i;
		int.TryParse(GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i);
		return i;
	}

	public float GetFloat() {
		float f;
		float.TryParse(GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
		return f;
	}

	public void SetString(string s) {
		items.Add(s ?? string.Empty);
	}

	public void SetInt(int i) {
		items.Add(i.ToString(CultureInfo.InvariantCulture));
	}

	public void SetFloat(float f) {
		items.Add(f.ToString("R", CultureInfo.InvariantCulture));
	}

	public override string ToString() {
		StringBuilder sb = new StringBuilder();
		foreach (string s in items) {
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\\' || c == ';') {
					sb.Append('\\').Append(c);
				} else if (c == '\n') {
					sb.Append("\\n");
				} else if (c == '\r') {
					sb.Append("\\r");
				} else {
					sb.Append(c);
				}
			}
			sb.Append(';');
		}
		return sb.ToString();
	}
}
