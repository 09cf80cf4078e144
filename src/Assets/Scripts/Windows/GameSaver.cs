using System;
using System.Text;

/// <summary>
/// Encodes saved game data (the wallet) so it is not plain text in the player prefs.
/// With encryption off (pre-release builds) the data passes through unchanged.
/// </summary>
public class GameSaver {
	private static GameSaver s_inst;

	private const string key = "Torrelio-JarOfMarbles";
	private bool encryptionEnabled = false;

	public static GameSaver Instance {
		get {
			if (s_inst == null) {
				s_inst = new GameSaver();
			}
			return s_inst;
		}
	}

	public bool EncryptionEnabled {
		get {
			return encryptionEnabled;
		}
		set {
			encryptionEnabled = value;
		}
	}

	public string EncodeData(string data) {
		if (!encryptionEnabled || string.IsNullOrEmpty(data)) {
			return data;
		}
		return Convert.ToBase64String(Scramble(Encoding.UTF8.GetBytes(data)));
	}

	public string DecodeData(string data) {
		if (!encryptionEnabled || string.IsNullOrEmpty(data)) {
			return data;
		}
		return Encoding.UTF8.GetString(Scramble(Convert.FromBase64String(data)));
	}

	// XOR with the key and the byte's position: applying it twice gives the bytes back
	private static byte[] Scramble(byte[] bytes) {
		for (int i = 0; i < bytes.Length; i++) {
			bytes[i] = (byte)(bytes[i] ^ key[i % key.Length] ^ (i * 31));
		}
		return bytes;
	}
}
