// Stand-in for the Unity engine, which is not rebuilt: only what the scripts and the start call.
// Engine holds the scenes that the start registers and runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only null gives false in this stub, while Unity's operator also gives false for an
		/// object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object o) { return (object)o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(routine);
		}
	}

	public class GameObject : Object
	{
		public string name, tag;
		public GameObject parent;
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();

		// Joins the current scene, as in the engine.
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		/// <summary>
		/// This stub only sets the flag, while Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			if(Engine.sceneNames.Contains(name))
				LoadLevel(Engine.sceneNames.IndexOf(name));
			else
				Console.WriteLine("Error: scene '" + name + "' is not in the build");
		}

		public static void LoadLevel(int index) { Engine.pending = index; }
		/// <summary>
		/// This stub loads as LoadLevel does and returns nothing, while Unity's version returns an
		/// AsyncOperation that tracks the load.
		/// </summary>
		public static void LoadLevelAsync(string name) { LoadLevel(name); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		/// <summary>
		/// This stub prints the raw floats, while Unity writes each one to three decimals.
		/// </summary>
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	// Saved ints live in a plain text file in the working directory, key=value a line.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if(File.Exists(file))
				foreach(string line in File.ReadAllLines(file))
				{
					string[] pair = line.Split('=', 2);
					if(pair.Length == 2)
						prefs[pair[0]] = int.Parse(pair[1]);
				}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		/// <summary>
		/// This stub writes the file on every call, while Unity keeps the value in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	// The engine's part: the scenes in build order, the current scene's objects, Invokes and coroutines,
	// and the frames that run them.
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static List<string> sceneNames = new List<string>();
		static List<Action> builders = new List<Action>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour script, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
		static List<(IEnumerator routine, double at, int frame)> routines = new List<(IEnumerator, double, int)>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static double time;
		static int frame;
		internal static int pending = -1;
		public static bool quit;

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders.Add(build);
		}

		// The components of the active objects, such as their scripts.
		public static List<T> Active<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
		}

		// Calls a script's method, private too; what it throws is printed and the frame goes on.
		public static object Call(MonoBehaviour script, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
				return null;
			}
		}

		static object Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return info == null ? null : Call(script, info, null);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits game time.
		internal static void Step(IEnumerator routine)
		{
			try
			{
				if(!routine.MoveNext())
					return;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add((routine, time + (wait == null ? 0 : wait.seconds), frame));
		}

		public static void Run(float seconds)
		{
			for(int i = 0; i < Math.Round(seconds / frameTime); i++)
				Frame();
		}

		static void Frame()
		{
			frame++;
			time += frameTime * Time.timeScale;
			foreach(MonoBehaviour script in Active<MonoBehaviour>())
				if(started.Add(script) && Call(script, "Start") is IEnumerator routine)
					script.StartCoroutine(routine);
			foreach(MonoBehaviour script in Active<MonoBehaviour>())
				if(started.Contains(script))
					Call(script, "Update");
			foreach(var invoke in invokes.Where(c => c.at <= time).ToList())
			{
				invokes.Remove(invoke);
				Call(invoke.script, invoke.method);
			}
			foreach(var waiting in routines.Where(r => r.frame < frame && r.at <= time).ToList())
			{
				routines.Remove(waiting);
				Step(waiting.routine);
			}
			if(pending >= 0)
			{
				objects.Clear();
				invokes.Clear();
				routines.Clear();
				started.Clear();
				Application.loadedLevel = pending;
				pending = -1;
				builders[Application.loadedLevel]();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
}
