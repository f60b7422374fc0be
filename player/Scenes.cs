using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the scene file would hold them. Art and sound are blank
/// placeholders named after their field.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		Console.WriteLine("scene " + name);
		if (name == "opening") opening();
		else Console.WriteLine("scene " + name + " is not there yet");
	}

	static void opening()
	{
		opening_screen o = new GameObject("opening").AddComponent<opening_screen>();
		Art(o);
		o.hi_logo = Hilight("hi_logo");
		o.anim_logo = new GameObject("anim_logo").AddComponent<anim_move>();
		o.speaker_voice = new GameObject("speaker_voice").AddComponent<AudioSource>();
		o.speaker_back = new GameObject("speaker_back").AddComponent<AudioSource>();
	}

	/// <summary>
	/// Gives each Texture2D, AudioClip and GUISkin field of b a placeholder named after the field.
	/// </summary>
	static void Art(MonoBehaviour b)
	{
		foreach (FieldInfo f in b.GetType().GetFields())
		{
			if (f.FieldType != typeof(Texture2D) && f.FieldType != typeof(AudioClip) && f.FieldType != typeof(GUISkin)) continue;
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
			art.name = f.Name;
			f.SetValue(b, art);
		}
	}

	static Texture2D[] Textures(string name, int count)
	{
		Texture2D[] tex = new Texture2D[count];
		for (int i = 0; i < count; i++) tex[i] = new Texture2D { name = name + i };
		return tex;
	}

	static hilight_anim Hilight(string name)
	{
		hilight_anim h = new GameObject(name).AddComponent<hilight_anim>();
		h.tex = Textures(name, 3);
		return h;
	}
}
