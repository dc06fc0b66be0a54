// Stand-in for the engine (UnityEngine): the device around the game — saved settings, application and
// screen settings, log, sound (printed: no speaker here), fonts, assets and the web request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>Saved settings, kept in a file (FilePath) so that the next start continues the save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
		static string filePath;

		/// <summary>The save file; setting it loads what the file holds (none: an empty save).</summary>
		public static string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				values = new Dictionary<string, JsonElement>();
				if (value != null && File.Exists(value))
					values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(value));
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, JsonSerializer.SerializeToElement(value)); }

		public static void SetString(string key, string value) { Set(key, JsonSerializer.SerializeToElement(value)); }

		public static void DeleteKey(string key)
		{
			values.Remove(key);
			Save();
		}

		static void Set(string key, JsonElement value)
		{
			values[key] = value;
			Save();
		}

		static void Save()
		{
			if (filePath != null)
				File.WriteAllText(filePath, JsonSerializer.Serialize(values));
		}
	}

	public enum SystemLanguage
	{
		Arabic, Bulgarian, Chinese, ChineseSimplified, ChineseTraditional, Czech, Dutch, English, French, German, Greek,
		Hungarian, Indonesian, Italian, Japanese, Korean, Polish, Portuguese, Romanian, Russian, SerboCroatian, Spanish,
		Thai, Turkish, Vietnamese, Unknown
	}

	public static class Application
	{
		/// <summary>Settings of the stand-in: the app's version and identifier.</summary>
		public static string version = "1.0";
		public static string identifier = "com.studio.game";
		/// <summary>The system language; by default read from this machine's culture (LANG).</summary>
		public static SystemLanguage systemLanguage = LanguageOf(CultureInfo.CurrentUICulture);

		public static SystemLanguage LanguageOf(CultureInfo culture)
		{
			switch (culture.TwoLetterISOLanguageName)
			{
				case "ar": return SystemLanguage.Arabic;
				case "bg": return SystemLanguage.Bulgarian;
				case "zh": return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				case "cs": return SystemLanguage.Czech;
				case "nl": return SystemLanguage.Dutch;
				case "en": return SystemLanguage.English;
				case "fr": return SystemLanguage.French;
				case "de": return SystemLanguage.German;
				case "el": return SystemLanguage.Greek;
				case "hu": return SystemLanguage.Hungarian;
				case "id": return SystemLanguage.Indonesian;
				case "it": return SystemLanguage.Italian;
				case "ja": return SystemLanguage.Japanese;
				case "ko": return SystemLanguage.Korean;
				case "pl": return SystemLanguage.Polish;
				case "pt": return SystemLanguage.Portuguese;
				case "ro": return SystemLanguage.Romanian;
				case "ru": return SystemLanguage.Russian;
				case "hr": case "sr": case "bs": return SystemLanguage.SerboCroatian;
				case "es": return SystemLanguage.Spanish;
				case "th": return SystemLanguage.Thai;
				case "tr": return SystemLanguage.Turkish;
				case "vi": return SystemLanguage.Vietnamese;
				default: return SystemLanguage.Unknown;
			}
		}

		/// <summary>No browser here: prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("[open url] " + url);
		}

		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

		/// <summary>No advertising-id service here: the request can't start.</summary>
		public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback callback)
		{
			return false;
		}
	}

	/// <summary>Settings of the stand-in: a phone screen.</summary>
	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static float dpi = 480f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("[log] " + message);
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>Stands in for the speaker: prints what it plays.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		float endTime = -1f;

		public bool isPlaying
		{
			get { return clip != null && (loop || Time.time < endTime); }
		}

		public void Play()
		{
			endTime = Time.time + (clip == null ? 0f : clip.length);
			Console.WriteLine("[sound] " + (clip == null ? "(none)" : clip.name));
		}

		public void Stop()
		{
			endTime = -1f;
		}
	}

	public struct CharacterInfo
	{
		public int advance;
	}

	/// <summary>A placeholder font: each character's advance grows with the size; CJK and Hangul are wider.</summary>
	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}

		public void RequestCharactersInTexture(string characters, int size)
		{
		}

		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
		{
			bool wide = (ch >= 0x1100 && ch <= 0x11FF) || (ch >= 0x2E80 && ch <= 0x9FFF) || (ch >= 0xAC00 && ch <= 0xD7AF) || (ch >= 0xFF00 && ch <= 0xFFEF);
			info = new CharacterInfo { advance = (int)Math.Round(size * (wide ? 1f : ch == ' ' ? 0.3f : 0.55f)) };
			return true;
		}
	}

	public static class Resources
	{
		public static Object GetBuiltinResource(Type type, string path)
		{
			return type == typeof(Font) ? new Font(path) : null;
		}
	}

	public class TextAsset : Object
	{
		public string text;

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum CursorMode { Auto, ForceSoftware }

	public static class Cursor
	{
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class Canvas : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>A web request: a real HTTP GET, done by the time the constructor returns so that runs repeat.</summary>
	public class WWW
	{
		/// <summary>Setting: host names pointed at another address, e.g. the tracking host at this machine (host:port, plain http).</summary>
		public static readonly Dictionary<string, string> hostRedirects = new Dictionary<string, string>();
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		public string text = string.Empty;
		public string error;
		public bool isDone;

		public WWW(string url)
		{
			var uri = new Uri(url);
			if (hostRedirects.TryGetValue(uri.Host, out string address))
				uri = new Uri("http://" + address + uri.PathAndQuery);
			try
			{
				HttpResponseMessage response = client.GetAsync(uri).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			isDone = true;
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
