// Stand-in for the Unity engine: objects, components, behaviours and the frame loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null check here; Unity's operator also reports a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class GameObject : Object
	{
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			Engine.components.Add(c);
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(float x, float y, float z)
		{
			// This stub just adds the angles to eulerAngles, whereas Unity's Rotate applies the
			// turn as a rotation in local space, which can give other angles once more than one
			// axis turns.
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The scene's components and coroutines, and one frame of the engine: Start, Update, coroutines,
	/// animations, OnGUI, then a pending scene load.
	/// </summary>
	public static class Engine
	{
		class Routine
		{
			public IEnumerator routine;
			public double until;
			public int frame;
		}

		public static List<Component> components = new List<Component>();
		static List<Routine> routines = new List<Routine>();
		static int frame;
		static double time;

		public static Action<string> build;
		public static string level;
		public static bool quit;
		public static KeyCode key;
		public static Vector3? click;

		public static void Load(string name)
		{
			components.Clear();
			routines.Clear();
			build(name);
		}

		internal static void Step(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add(new Routine { routine = routine, until = time + (wait != null ? wait.seconds : 0), frame = frame });
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			Component[] scene = components.ToArray();
			foreach (Component c in scene)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.started) { b.started = true; Call(b, "Start"); }
			}
			foreach (Component c in scene) Call(c, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame == frame || r.until > time + 1e-6) continue;
				routines.Remove(r);
				Step(r.routine);
			}
			foreach (Component c in scene)
			{
				Animation a = c as Animation;
				if (a != null) a.Advance(Time.deltaTime);
			}
			GUI.textures.Clear();
			GUI.labels.Clear();
			GUI.buttons.Clear();
			foreach (Component c in scene) Call(c, "OnGUI");
			click = null;
			key = KeyCode.None;
			if (level != null)
			{
				string name = level;
				level = null;
				Load(name);
			}
		}

		static void Call(Component c, string method)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, null);
		}
	}
}
