// Engine stand-in (not Unity's code): time, input, screen, application, saved preferences, logging and
// layers, as the game's scripts call them. The host sets input and the screen through these types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1;
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }
		internal static void Reset() { deltaTime = 0; time = 0; scale = 1; }
		internal static void Advance(float seconds)
		{
			deltaTime = seconds * scale;
			time += deltaTime;
		}
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, KeypadEnter, UpArrow, DownArrow, RightArrow, LeftArrow,
		LeftShift, RightShift, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	/// <summary>Keys, named buttons and axes, and the mouse, as the host sets them each frame.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		internal static void Reset() { held.Clear(); heldBefore.Clear(); axes.Clear(); mousePosition = Vector3.zero; }
		internal static void EndFrame() { heldBefore.Clear(); heldBefore.UnionWith(held); }

		/// <summary>Host: holds or lets go of a key (KeyCode), a named button ("A_P1") or a mouse button ("mouse0").</summary>
		public static void Hold(object keyOrButton, bool down = true) { if (down) held.Add(keyOrButton.ToString()); else held.Remove(keyOrButton.ToString()); }
		/// <summary>Host: sets a named axis ("Joystick1X_P1", "HorizontalKeyboard").</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }

		static bool Down(string name) { return held.Contains(name) && !heldBefore.Contains(name); }
		static bool Up(string name) { return !held.Contains(name) && heldBefore.Contains(name); }
		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return Down(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return Up(key.ToString()); }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return Down(name); }
		public static bool GetButtonUp(string name) { return Up(name); }
		public static bool GetMouseButtonDown(int button) { return Down("mouse" + button); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width, height;
		public static bool fullScreen, showCursor;
		public static Resolution[] resolutions;
		internal static void Reset()
		{
			width = 1280;
			height = 720;
			fullScreen = false;
			showCursor = true;
			resolutions = new[] { new Resolution { width = 1024, height = 768 }, new Resolution { width = 1280, height = 720 }, new Resolution { width = 1920, height = 1080 } };
		}
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class Application
	{
		static string levelToLoad;
		/// <summary>The level the last LoadLevel asked for.</summary>
		public static string loadedLevelName { get; private set; }
		public static bool quitting { get; private set; }
		public static string dataPath = Path.GetTempPath();
		public static int targetFrameRate;
		internal static void Reset() { levelToLoad = null; loadedLevelName = null; quitting = false; }
		internal static string TakeLevelToLoad() { string l = levelToLoad; levelToLoad = null; return l; }
		public static void LoadLevel(string name) { levelToLoad = name; loadedLevelName = name; }
		public static void Quit() { quitting = true; }
	}

	/// <summary>Saved preferences, kept in memory by the stand-in for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static void DeleteAll() { values.Clear(); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key, int fallback = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : fallback; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string fallback = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : fallback; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Host.Errors.Add(message + ""); Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { LogError(e); }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	/// <summary>Layer names from the game's project settings (src/Layers.txt: one "index name" a line).</summary>
	public struct LayerMask
	{
		static Dictionary<string, int> layers;
		public static int NameToLayer(string name)
		{
			if (layers == null)
				using (StreamReader r = new StreamReader(typeof(LayerMask).Assembly.GetManifestResourceStream("Layers.txt")))
					layers = r.ReadToEnd().Split('\n').Where(l => l.Trim() != "")
						.ToDictionary(l => l.Trim().Substring(l.Trim().IndexOf(' ') + 1), l => int.Parse(l.Trim().Split(' ')[0]));
			int layer;
			return layers.TryGetValue(name, out layer) ? layer : -1;
		}
	}
}
