// Stand-in for the Unity engine: its plain types and static services.
using System;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum KeyCode { None, Escape }

	public enum ScaleMode { StretchToFill, ScaleToFit }

	public enum TextAnchor { MiddleLeft, MiddleCenter, MiddleRight }

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sin(float f) { return (float)Math.Sin(f); }

		public static float Floor(float f) { return (float)Math.Floor(f); }

		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }

		/// <summary>
		/// Never returns max, since NextDouble stays below 1, whereas Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		/// <summary>
		/// A fixed, settable field, so every frame lasts 0.02 s; in Unity deltaTime is read-only
		/// and measured each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.key == key; }
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.level = name; }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/NAME.* beside the program into a TextAsset, or gives null when there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
			if (files.Length == 0) return null;
			return new TextAsset { name = path, text = File.ReadAllText(files[0]) };
		}
	}
}
