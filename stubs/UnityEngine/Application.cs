// Stand-in for part of the Unity engine: Application, Screen, platform and device settings, PlayerPrefs, Debug, Resources, WWW and the Android bridge (written from the game's calls).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
		WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10, Android = 11, LinuxPlayer = 13, FlashPlayer = 15
	}

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		public static string dataPath = DefaultDataPath();

		// what the game asked for, for a host to read
		public static List<string> OpenedURLs = new List<string>();
		public static bool QuitRequested;

		static string DefaultDataPath() { return AppContext.BaseDirectory.TrimEnd('/', '\\'); }

		internal static void Reset()
		{
			platform = RuntimePlatform.Android;
			loadedLevel = -1;
			loadedLevelName = "";
			dataPath = DefaultDataPath();
			OpenedURLs.Clear();
			QuitRequested = false;
		}

		static Application() { loadedLevel = -1; loadedLevelName = ""; }

		internal static void SetLoadedLevel(int index, string name) { loadedLevel = index; loadedLevelName = name; }

		// takes effect at the end of the frame
		public static void LoadLevel(string name) { Engine.RequestLoadLevel(name); }
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.Levels.Count)
			{
				Debug.LogError("Level " + index + " couldn't be loaded: no such level in Engine.Levels.");
				return;
			}
			Engine.RequestLoadLevel(Engine.Levels[index]);
		}

		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void Quit()
		{
			QuitRequested = true;
			Debug.Log("Application.Quit");
			Engine.SendToAll("OnApplicationQuit");
			PlayerPrefs.Save();
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
		public int refreshRate;
	}

	public static class Screen
	{
		static int s_width = 960, s_height = 640;
		public static bool fullScreen = true;
		public static int sleepTimeout = SleepTimeout.SystemSetting;

		public static int width { get { return s_width; } set { s_width = value; } }
		public static int height { get { return s_height; } set { s_height = value; } }

		internal static void Reset()
		{
			s_width = 960;
			s_height = 640;
			fullScreen = true;
			sleepTimeout = SleepTimeout.SystemSetting;
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_width = width;
			s_height = height;
			fullScreen = fullscreen;
		}

		public static Resolution currentResolution { get { return new Resolution { width = s_width, height = s_height, refreshRate = 60 }; } }

		static readonly int[,] s_common = { { 480, 320 }, { 800, 480 }, { 854, 480 }, { 960, 640 }, { 1024, 600 }, { 1024, 768 }, { 1280, 720 }, { 1280, 800 }, { 1920, 1080 } };

		// common sizes and the current one, smallest first
		public static Resolution[] resolutions
		{
			get
			{
				List<Resolution> list = new List<Resolution>();
				bool current = false;
				for (int i = 0; i < s_common.GetLength(0); i++)
				{
					list.Add(new Resolution { width = s_common[i, 0], height = s_common[i, 1], refreshRate = 60 });
					current |= s_common[i, 0] == s_width && s_common[i, 1] == s_height;
				}
				if (!current) list.Add(currentResolution);
				list.Sort((a, b) => a.width != b.width ? a.width.CompareTo(b.width) : a.height.CompareTo(b.height));
				return list.ToArray();
			}
		}

		// Unity 3's name for the same list
		public static Resolution[] GetResolution { get { return resolutions; } }
	}

	public static class SystemInfo
	{
		public static bool supportsRenderTextures { get { return true; } }
	}

	public static class iPhoneSettings
	{
		public static string model { get { return "Android"; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_values = new Dictionary<string, object>();
		static string s_filePath;

		// when a host names a file, prefs load from it; Save() writes it
		public static string FilePath
		{
			get { return s_filePath; }
			set
			{
				s_filePath = value;
				s_values.Clear();
				if (!string.IsNullOrEmpty(value) && File.Exists(value))
					Load(value);
			}
		}

		internal static void Reset()
		{
			s_values.Clear();
			s_filePath = null;
		}

		public static void SetInt(string key, int value) { s_values[key] = value; }
		public static void SetFloat(string key, float value) { s_values[key] = value; }
		public static void SetString(string key, string value) { s_values[key] = value ?? ""; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return s_values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return s_values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return s_values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }

		public static bool HasKey(string key) { return s_values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_values.Remove(key); }
		public static void DeleteAll() { s_values.Clear(); }

		// one line a key: type, key and value separated by tabs, with \t, \n, \r and \\ escaped
		public static void Save()
		{
			if (string.IsNullOrEmpty(s_filePath)) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string value = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(s_filePath));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(s_filePath, sb.ToString());
		}

		static void Load(string path)
		{
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), value = Unescape(parts[2]);
				if (parts[0] == "int")
				{
					int i;
					if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_values[key] = i;
				}
				else if (parts[0] == "float")
				{
					float f;
					if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_values[key] = f;
				}
				else
					s_values[key] = value;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
					sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}

	public static class Debug
	{
		// every logged line, as printed
		public static List<string> Messages = new List<string>();

		static void Write(string line)
		{
			Messages.Add(line);
			Console.WriteLine(line);
		}

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + (message == null ? "Null" : message.ToString())); }
		public static void LogError(object message) { Write("Error: " + (message == null ? "Null" : message.ToString())); }
	}

	public static class Resources
	{
		static readonly string[] s_textExt = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm" };
		static readonly string[] s_imageExt = { ".png", ".jpg", ".jpeg" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Find(path);
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			Object result = null;
			if (Array.IndexOf(s_textExt, ext) >= 0)
				result = new TextAsset { text = File.ReadAllText(file) };
			else if (Array.IndexOf(s_imageExt, ext) >= 0)
			{
				Texture tex = ImageFile.Blank(file);
				if (systemTypeInstance == typeof(Material))
				{
					Material m = new Material(Shader.Find("Diffuse"));
					m.mainTexture = tex;
					result = m;
				}
				else
					result = tex;
			}
			if (result == null || !systemTypeInstance.IsInstanceOfType(result)) return null;
			result.name = Path.GetFileName(path);
			return result;
		}

		// the file under Resources/ whose path without extension is the one asked for
		static string Find(string path)
		{
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(root)) return null;
			string want = path.Replace('\\', '/').TrimStart('/');
			foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
			{
				string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
				string noExt = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
				if (string.Equals(noExt, want, StringComparison.OrdinalIgnoreCase)) return f;
			}
			return null;
		}
	}

	// blank textures the size of an image file
	static class ImageFile
	{
		internal static Texture Blank(string file)
		{
			int w = 0, h = 0;
			byte[] b = File.ReadAllBytes(file);
			if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
			{
				w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
				h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
			}
			else if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < b.Length && b[i] == 0xFF)
				{
					byte marker = b[i + 1];
					int len = (b[i + 2] << 8) | b[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3)
					{
						h = (b[i + 5] << 8) | b[i + 6];
						w = (b[i + 7] << 8) | b[i + 8];
						break;
					}
					i += 2 + len;
				}
			}
			Texture2D t = new Texture2D(w, h);
			t.name = Path.GetFileNameWithoutExtension(file);
			return t;
		}
	}

	// reads file:// addresses on a worker thread, as Unity does; the stand-in has no network
	public class WWW
	{
		string m_file, m_error;
		readonly Task m_download;

		public string url { get; private set; }
		public string error { get { return isDone ? m_error : null; } }
		public bool isDone { get { return m_download.IsCompleted; } }

		public WWW(string url)
		{
			this.url = url;
			m_download = Task.Run(() =>
			{
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					string path = Uri.UnescapeDataString(url.Substring("file://".Length));
					if (File.Exists(path)) m_file = path;
					else m_error = "Couldn't open file " + path;
				}
				else
					m_error = "Could not resolve host: no network";
			});
		}

		// a dummy image until the download is done, as in Unity
		public Texture2D texture { get { return isDone && m_file != null ? (Texture2D)ImageFile.Blank(m_file) : new Texture2D(8, 8); } }
	}

	// the Java calls the game makes, answered from the machine: java.util.Locale.getDefault().getLanguage()
	public class AndroidJavaObject : IDisposable
	{
		internal string m_className;
		internal object m_value;

		internal AndroidJavaObject() { }
		public AndroidJavaObject(string className, params object[] args) { m_className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			if (m_className == "java.util.Locale" && m_value is CultureInfo && methodName == "getLanguage")
				return (T)(object)((CultureInfo)m_value).TwoLetterISOLanguageName;
			throw new Exception("java.lang.NoSuchMethodError: no method " + methodName + " in " + m_className);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (m_className == "java.util.Locale" && methodName == "getDefault" && typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject { m_className = "java.util.Locale", m_value = CultureInfo.CurrentCulture };
			throw new Exception("java.lang.NoSuchMethodError: no static method " + methodName + " in " + m_className);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		// there is no Java VM off Android: Unity throws there
		public AndroidJavaClass(string className)
		{
			if (Application.platform != RuntimePlatform.Android)
				throw new Exception("JNI: Unable to find class " + className + ": AndroidJavaClass works on Android only");
			m_className = className;
		}
	}
}
