// Stand-in for the Unity engine (not Unity itself): time, input, application, saved preferences,
// web requests, logging and the attributes the game's scripts use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float time { get { return (float)Engine.time; } }
	}

	public enum KeyCode { None, Escape, Space, Return, Mouse0 }
	public enum Space { World, Self }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android, LinuxEditor, WindowsEditor }

	public static class Input
	{
		internal static bool down, held, up, pointerOverUI;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 can ever be pressed here, and every other button reads false.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && (held || down); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		internal static void Clear() { down = held = up = false; keys.Clear(); }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here whatever the display is, unlike Unity, which reports the real
		/// screen size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Application
	{
		internal static bool quitRequested;
		public static string dataPath { get; internal set; }
		public static string persistentDataPath { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer here, whatever the host runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>Settable by the host: the version the build carries.</summary>
		public static string version = "1.0";
		public static int targetFrameRate = -1;
		public static bool isQuitRequested { get { return quitRequested; } }
		/// <summary>
		/// This only sets a flag for the host to read, while Unity closes the player.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(index); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only and Save does nothing, so nothing outlasts the process, while
		/// Unity writes them to storage.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { }
	}

	public static class Debug
	{
		/// <summary>Every message logged since the last reset, kept so the host can read it back.</summary>
		public static readonly List<string> messages = new List<string>();
		public static void Log(object message) { messages.Add(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Log(message); Console.Error.WriteLine("Error: " + message); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	/// <summary>Reads a file:// url at once; any other url, or a missing file, sets error and leaves text null.</summary>
	public class WWW : IDisposable
	{
		public readonly string url;
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return true; } }
		public WWW(string url)
		{
			this.url = url;
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile && File.Exists(uri.LocalPath)) text = File.ReadAllText(uri.LocalPath);
			else error = "Couldn't open " + url;
		}
		public void Dispose() { }
	}

	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public class MultilineAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
