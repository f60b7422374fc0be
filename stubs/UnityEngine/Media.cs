// Stand-in for the Unity engine: art, sound, animation, immediate-mode GUI and WWW. Drawing is recorded, sound is silent.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;

		public void Play() { }

		public void Stop() { }

		public void PlayOneShot(AudioClip clip) { }

		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AnimationState
	{
		public float speed = 1;
		public float length;
		public float time;
		public bool enabled;
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return states[name]; } }

		public void AddClip(string name, float length) { states[name] = new AnimationState { length = length }; }

		public void Play(string name)
		{
			foreach (AnimationState s in states.Values) s.enabled = false;
			states[name].time = 0;
			states[name].enabled = true;
		}

		public void CrossFade(string name) { Play(name); }

		public bool IsPlaying(string name) { return states[name].enabled; }

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.enabled) continue;
				s.time += deltaTime * s.speed;
				if (s.time >= s.length) { s.time = s.length; s.enabled = false; }
			}
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = new Color(1, 1, 1, 1);

		public static List<string> textures = new List<string>();
		public static List<string> labels = new List<string>();
		public static List<Rect> buttons = new List<Rect>();

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			if (image) textures.Add(image.name);
		}

		public static void Label(Rect position, string text) { labels.Add(text); }

		/// <summary>
		/// True for the first button of the frame whose rect holds the frame's click.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			buttons.Add(position);
			if (Engine.click == null || !position.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}
	}

	/// <summary>
	/// A real HTTP GET, done before the coroutine that yields it resumes; text is the reply's body, "" on an error.
	/// </summary>
	public class WWW
	{
		public string text;

		public WWW(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient()) text = client.GetStringAsync(url).Result;
			}
			catch (Exception)
			{
				text = "";
			}
		}
	}
}
