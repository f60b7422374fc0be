/*
 * Runs the game without a window. Main loads the scene named by the first argument, or the opening
 * scene when there is none. It then passes each line read from standard input to Command, and
 * stops when input ends or the engine's quit flag is set. Start must come first because it sets
 * the screen size, clears quit and gives Engine the scene builder before loading.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: loads a scene, then runs the engine's frames on commands typed one a line.
/// </summary>
public static class Player
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "opening");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start(string scene)
	{
		Screen.width = 850;
		Screen.height = 1280;
		Engine.quit = false;
		Engine.build = Scenes.Build;
		Engine.Load(scene);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		if (words[0] == "wait")
		{
			// Seconds become whole frames at the fixed step: "wait 1.5" at a deltaTime of 0.02
			// runs 75 frames, and the loop stops early once a frame sets quit.
			int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime);
			for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
		}
		else if (words[0] == "click")
		{
			int n = int.Parse(words[1]);
			if (n < 0 || n >= GUI.buttons.Count)
			{
				Console.WriteLine("no button " + n);
				return;
			}
			// The index counts the buttons drawn during the last frame; the click lands at the
			// centre of that rect, and the first GUI.Button containing it takes it.
			Rect b = GUI.buttons[n];
			Engine.click = new Vector3(b.x + b.width / 2, b.y + b.height / 2, 0);
			Engine.Frame();
		}
		else if (words[0] == "esc")
		{
			Engine.key = KeyCode.Escape;
			Engine.Frame();
		}
		else if (words[0] == "show")
		{
			foreach (string t in GUI.textures) Console.WriteLine("texture " + t);
			foreach (string l in GUI.labels) Console.WriteLine("label " + l);
			for (int i = 0; i < GUI.buttons.Count; i++)
			{
				Rect b = GUI.buttons[i];
				Console.WriteLine("button " + i + " " + b.x + " " + b.y + " " + b.width + " " + b.height);
			}
		}
		else Console.WriteLine("commands: wait S, click N, esc, show");
	}
}
