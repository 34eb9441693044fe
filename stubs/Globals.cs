// Stand-in for Unity 4's static services (UnityEngine): Time, Input, Screen, Application,
// PlayerPrefs (in memory for the run), Debug and the immediate-mode GUI, which draws nothing but
// keeps what each frame drew in Engine.Drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public struct Touch
	{
		public Vector2 position;
	}

	// One pointer: a held mouse is also the one touch. A drag (the pointer moving while held) gives
	// "Mouse X" and "Mouse Y", a tenth of the move in pixels, as Unity's default axes do.
	public static class Input
	{
		internal static bool held, wasHeld, down, tap;
		internal static Vector3 pointer, last;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static float mouseX, mouseY;

		public static Vector3 mousePosition { get { return pointer; } }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static int touchCount { get { return held ? 1 : 0; } }
		public static Touch[] touches { get { return held ? new[] { new Touch { position = pointer } } : new Touch[0]; } }
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0; }

		internal static void BeginFrame()
		{
			bool drag = held && wasHeld;
			mouseX = drag ? (pointer.x - last.x) * 0.1f : 0;
			mouseY = drag ? (pointer.y - last.y) * 0.1f : 0;
			last = pointer;
		}
		internal static void EndFrame()
		{
			keys.Clear();
			down = false;
			if (tap) held = tap = false;
			wasHeld = held;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	// What GUI drew: its kind (Box, Texture, Label, Button), its text or texture name, and its rect
	// on the screen (top-left origin, after GUI.matrix).
	public class Drawn
	{
		public string kind, text;
		public Rect rect;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		static Rect Draw(string kind, string text, Rect position)
		{
			Rect r = matrix.Apply(position);
			Engine.Drawn.Add(new Drawn { kind = kind, text = text, rect = r });
			return r;
		}
		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", text, position); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", image == null ? null : image.name, position); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", text, position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(Draw("Button", text, position)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(Draw("Button", image == null ? null : image.name, position)); }
		// True in the frame of a click whose point, turned to GUI's top-left origin, lies in the rect.
		static bool Clicked(Rect r) { return Input.down && r.Contains(new Vector2(Input.pointer.x, Screen.height - Input.pointer.y)); }
	}
}
