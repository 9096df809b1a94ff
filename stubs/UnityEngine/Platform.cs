// Stand-ins for the Unity engine's platform services: Application, Time, Screen, Input and the
// phone's GPS, PlayerPrefs, Resources, Debug, GUI and the system touch keyboard. The host sets what
// a phone's sensors and person would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { Arabic, Belarusian, Chinese, English, Finnish, French, German, Italian, Portuguese, Russian, Spanish, Ukrainian, Unknown }

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

	public enum TouchScreenKeyboardType { Default }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static bool isEditor => false;
		/// <summary>An unaltered build; a test may set it false.</summary>
		public static bool genuine { get; set; } = true;
		public static SystemLanguage systemLanguage { get; set; } = LanguageOf(Environment.GetEnvironmentVariable("LANG"));
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "weather-ar");

		/// <summary>The language of a locale such as "it_IT.UTF-8", as the phone reports it.</summary>
		private static SystemLanguage LanguageOf(string locale)
		{
			string code = (locale ?? string.Empty).Split('_', '.', '-')[0];
			try
			{
				// Only this stub's short SystemLanguage list can match, so a locale such as
				// "ja_JP.UTF-8" gives Unknown here, where Unity has a Japanese member.
				if (code.Length >= 2 && Enum.TryParse(new CultureInfo(code).EnglishName.Split(' ')[0], out SystemLanguage language))
					return language;
			}
			catch (CultureNotFoundException)
			{
			}
			return SystemLanguage.Unknown;
		}

		/// <summary>The store is not reached from here: the address is printed.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}

		public static void LoadLevel(int index)
		{
			Player.Load(index, null);
		}

		public static AsyncOperation LoadLevelAdditiveAsync(int index)
		{
			var op = new AsyncOperation();
			Player.Load(index, op);
			return op;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1080;
		public static int height { get; set; } = 1920;
		public static float dpi { get; set; } = 440f;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public struct LocationInfo
	{
		public float latitude;
		public float longitude;
		public float altitude;
	}

	/// <summary>The phone's GPS: with no position set, the user has not enabled it.</summary>
	public class LocationService
	{
		private LocationInfo? position;
		private int startedFrame;
		private LocationServiceStatus state;

		public bool isEnabledByUser => position.HasValue;
		public LocationInfo lastData { get; private set; }

		public LocationServiceStatus status
		{
			get
			{
				if (state == LocationServiceStatus.Initializing && Player.frameCount > startedFrame)
				{
					state = LocationServiceStatus.Running;
					lastData = position.Value;
				}
				return state;
			}
		}

		public void Start()
		{
			state = position.HasValue ? LocationServiceStatus.Initializing : LocationServiceStatus.Failed;
			startedFrame = Player.frameCount;
		}

		public void SetPosition(LocationInfo? where)
		{
			position = where;
		}
	}

	public static class Input
	{
		public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.Portrait;
		public static Vector3 mousePosition { get; set; }
		public static int touchCount => 0;
		public static int mouseDownFrame { get; set; } = -1;
		public static LocationService location { get; } = new LocationService();

		/// <summary>
		/// The index is ignored and the phase is always Began, at mousePosition, while touchCount
		/// stays zero; Unity's GetTouch reports the touch at that index.
		/// </summary>
		public static Touch GetTouch(int index)
		{
			return new Touch { position = new Vector2(mousePosition.x, mousePosition.y) };
		}

		public static bool GetMouseButtonDown(int button)
		{
			// Only button 0 is modelled; Unity also reports buttons 1 and 2.
			return button == 0 && mouseDownFrame == Player.frameCount;
		}
	}

	/// <summary>Kept in a file under persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != File)
				{
					loadedFrom = File;
					values = System.IO.File.Exists(File)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : string.Empty;
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));
		}

		/// <summary>Forgets what was read, as a new launch of the app does.</summary>
		public static void Reload()
		{
			values = null;
		}
	}

	public static class Resources
	{
		/// <summary>Reads Resources/NAME.txt beside the app's assembly, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			// Unity loads any asset type from the build's Resources folders; here every type but
			// TextAsset gives null.
			if (systemTypeInstance != typeof(TextAsset) || !System.IO.File.Exists(file)) return null;
			return new TextAsset { name = path, text = System.IO.File.ReadAllText(file) };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		private static string clicked;

		/// <summary>The person presses the on-screen button with this label.</summary>
		public static void Click(string label)
		{
			clicked = label;
		}

		public static bool Button(Rect position, string text)
		{
			// The rectangle is ignored, unlike Unity: a press is matched by label alone, so of two
			// buttons with the same text only the first drawn after Click returns true.
			if (clicked != text) return false;
			clicked = null;
			return true;
		}
	}

	/// <summary>The one system keyboard, which every instance shows.</summary>
	public class TouchScreenKeyboard
	{
		private static string sharedText = string.Empty;
		private static bool sharedDone;
		private static bool sharedActive;

		public static bool hideInput { get; set; }

		public TouchScreenKeyboard(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
		}

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			sharedText = text;
			sharedDone = false;
			sharedActive = true;
			return new TouchScreenKeyboard(text, keyboardType, autocorrection, multiline, secure, alert, textPlaceholder);
		}

		/// <summary>The person types the text and presses done.</summary>
		public static void Type(string text)
		{
			sharedText = text;
			sharedDone = true;
		}

		public string text => sharedText;
		public bool done => sharedDone;
		public bool active { get => sharedActive; set => sharedActive = value; }
	}
}
