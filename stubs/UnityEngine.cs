// Stand-in for the Unity engine, which is not served here. It holds only the members that the game's
// scripts, the example and the tests call, and does their plain work in memory: no rendering, no physics,
// no sound, no scenes on disk.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		bool active = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each script of this object, as the engine
		/// does for Start, Update, OnTriggerEnter and button clicks. Scripts without it are passed over.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	/// <summary>
	/// Keeps int and float keys in memory for the run. An unset key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static float GetFloat(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is float ? (float)value : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Random
	{
		static System.Random rnd = new System.Random();

		/// <summary>
		/// Leaves out the upper bound.
		/// </summary>
		public static int Range(int min, int max)
		{
			return rnd.Next(min, max);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			loadedLevelName = name;
		}
	}

	/// <summary>
	/// The games service. It keeps each achievement report and answers success.
	/// </summary>
	public static class Social
	{
		public static List<KeyValuePair<string, double>> Reports = new List<KeyValuePair<string, double>>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Reports.Add(new KeyValuePair<string, double>(achievementID, progress));
			callback(true);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
