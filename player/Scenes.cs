/*
 * Builds each scene's objects in code when Engine.Load calls Build after clearing the old
 * components; a name not listed prints a message and leaves the scene empty. Each builder creates
 * the scene's behaviour and gives its single art and sound fields placeholders named after the
 * field. It then wires up the child slides, popups, highlights, host animations, Animation clips
 * and audio sources that the behaviour's fields hold. GUI.DrawTexture records these placeholder
 * names, which is how tests recognise what was drawn.
 */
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
		else if (name == "gameAKA") gameAKA();
		else if (name == "survey") Art(new GameObject("survey").AddComponent<survey_page>());
		else Console.WriteLine("no scene " + name);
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

	static void gameAKA()
	{
		game_pajak g = new GameObject("gameAKA").AddComponent<game_pajak>();
		Art(g);
		// Set after Art has run, so the field ends up null whatever Art gave it.
		g.tex_host = null;
		// Art fills only single Texture2D, AudioClip and GUISkin fields, so array fields get their
		// own counts here, named fore_level0 to fore_level2.
		g.fore_level = Art<Texture2D>("fore_level", 3);
		g.angka_choice = Art<Texture2D>("angka_choice", 4);
		g.voice_benar = Art<AudioClip>("voice_benar", 5);
		g.voice_salah = Art<AudioClip>("voice_salah", 2);
		g.anim_level = new anim_move[4];
		for (int i = 0; i < 4; i++) g.anim_level[i] = new GameObject("anim_level" + i).AddComponent<anim_move>();
		g.popup_level = new GameObject("popup_level").AddComponent<anim_popup>();
		g.popup_ok = new GameObject("popup_ok").AddComponent<anim_popup>();
		g.popup_cancel = new GameObject("popup_cancel").AddComponent<anim_popup>();
		g.hi_logo = Hilight("hi_logo");
		g.hi_tombol = new hilight_anim[4];
		for (int i = 0; i < 4; i++) g.hi_tombol[i] = Hilight("hi_tombol" + i);
		// Each host animation gets six frames named host_NAME0 to host_NAME5 and a link back to
		// the game; only benar, salah and timeout loop.
		g.host_jumpin = Host(g, "jumpin", false);
		g.host_jumpout = Host(g, "jumpout", false);
		g.host_benar = Host(g, "benar", true);
		g.host_salah = Host(g, "salah", true);
		g.host_timeout = Host(g, "timeout", true);
		g.anim_stage = new GameObject("anim_stage").AddComponent<Animation>();
		// Lengths are seconds: the stub Animation advances a playing state by deltaTime each frame
		// and stops it at its length, so establish, played at once, lasts 250 frames at 0.02.
		g.anim_stage.AddClip("establish", 5);
		g.anim_stage.AddClip("pan to host", 1.5f);
		g.anim_stage.AddClip("pan to monitor", 1.5f);
		g.anim_stage.Play("establish");
		g.anim_host = new GameObject("anim_host").AddComponent<Animation>();
		g.anim_host.AddClip("senang", 1);
		g.anim_host.AddClip("sedih", 1);
		g.acu_cam = new GameObject("acu_cam").transform;
		g.host_transform = new GameObject("host").transform;
		g.wajah_sedih = new GameObject("wajah_sedih");
		g.wajah_senang = new GameObject("wajah_senang");
		g.speaker_voice = new GameObject("speaker_voice").AddComponent<AudioSource>();
		g.speaker_efek = new GameObject("speaker_efek").AddComponent<AudioSource>();
		g.speaker_efek2 = new GameObject("speaker_efek2").AddComponent<AudioSource>();
		g.speaker_back = new GameObject("speaker_back").AddComponent<AudioSource>();
	}

	/// <summary>
	/// Gives each Texture2D, AudioClip and GUISkin field of b a placeholder named after the field.
	/// </summary>
	static void Art(MonoBehaviour b)
	{
		// GetFields with no flags returns only public fields, so non-public fields keep whatever
		// they held.
		foreach (FieldInfo f in b.GetType().GetFields())
		{
			if (f.FieldType != typeof(Texture2D) && f.FieldType != typeof(AudioClip) && f.FieldType != typeof(GUISkin)) continue;
			// The placeholder is of the field's exact type, so SetValue accepts it; this needs a
			// parameterless constructor, which the three types have.
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
			art.name = f.Name;
			f.SetValue(b, art);
		}
	}

	static T[] Art<T>(string name, int count) where T : UnityEngine.Object, new()
	{
		T[] art = new T[count];
		// Names are the prefix plus the index: Art<Texture2D>("hi_tombol2", 3) gives hi_tombol20,
		// hi_tombol21 and hi_tombol22.
		for (int i = 0; i < count; i++) art[i] = new T { name = name + i };
		return art;
	}

	static host_anim Host(game_pajak sistem, string name, bool loop)
	{
		host_anim h = new GameObject(name).AddComponent<host_anim>();
		h.tex = Art<Texture2D>("host_" + name, 6);
		h.loop = loop;
		h.sistem = sistem;
		return h;
	}

	static hilight_anim Hilight(string name)
	{
		hilight_anim h = new GameObject(name).AddComponent<hilight_anim>();
		h.tex = Art<Texture2D>(name, 3);
		return h;
	}
}
