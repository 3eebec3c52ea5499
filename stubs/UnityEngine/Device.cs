// Stand-in for the Unity engine: time, input, screen, stored settings and the application, holding
// only what the game's scripts call. Not Unity's code; the host sets input and screen values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Buttons and axes stay held until the host lets them go; keys are pressed in the next frame only.
	/// </summary>
	public static class Input
	{
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static float dpi;
		public static Resolution currentResolution = new Resolution { width = 1080, height = 1920 };
		public static bool fullScreen = true;
	}

	public struct Resolution
	{
		public int width, height;
	}

	/// <summary>
	/// Kept in memory; Save writes them to PlayerPrefs.txt in the working directory, read back at
	/// first use.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Save() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "\t" + pair.Value));
	}

	public static class Application
	{
		/// <summary>
		/// The process's UI language, English where none of the listed ones fits.
		/// </summary>
		public static SystemLanguage systemLanguage { get; set; } = Language(CultureInfo.CurrentUICulture);

		static SystemLanguage Language(CultureInfo culture)
		{
			string name = (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
			name = name.Replace(" ", "").Replace("(", "").Replace(")", "");
			return Enum.TryParse(name, out SystemLanguage language) ? language : SystemLanguage.English;
		}

		public static void Quit() => PlayerLoop.quit = true;
		public static void LoadLevel(int index) => PlayerLoop.next = index;
		public static void LoadLevel(string name) => PlayerLoop.next = PlayerLoop.indexes[name];
	}

	public enum SystemLanguage
	{
		Arabic, Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Indonesian,
		Japanese, Portuguese, Russian, Spanish, Thai, Vietnamese
	}

	public static class Handheld
	{
		public static void StartActivityIndicator()
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
