// Stand-in for Unity's engine, which is not rebuilt: only the members the game's scripts call, each
// logging what it is asked to do. The game's Android activity behind AndroidJavaObject is a stand-in too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the Unity members the game calls, mostly by printing each call, with file-backed
	/// prefs and reflective message dispatch.
	/// </summary>
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.LastOrDefault(g => g.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake", null);
			return component;
		}

		/// <summary>
		/// With no receiving method nothing happens here, unlike Unity, whose default option logs
		/// an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				Call(component, methodName, value);
		}

		static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			method.Invoke(component, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) });
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool loop;
		public AudioClip clip;

		public float volume
		{
			set { Console.WriteLine("AudioSource: volume " + value); }
		}

		public void Play()
		{
			Console.WriteLine("AudioSource: play " + clip?.name + (loop ? ", looped" : ""));
		}

		public void Stop()
		{
			Console.WriteLine("AudioSource: stop");
		}
	}

	public static class Resources
	{
		// Finds Resources/<path>.* beside the build.
		public static Object Load(string path)
		{
			if (Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Length == 0)
				return null;
			// Always gives an AudioClip whatever the file holds, unlike Unity, which loads the
			// asset's own type.
			return new AudioClip { name = Path.GetFileName(path) };
		}
	}

	// Kept as key=value lines in a file beside the build, so they outlast a run.
	public static class PlayerPrefs
	{
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(file))
				return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key)
		{
			return Read().GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
			Console.WriteLine("PlayerPrefs: " + key + "=" + value);
		}
	}

	// Unity's own social API, here for the Google Play leaderboard and achievements.
	public static class Social
	{
		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("Social: leaderboard shown");
		}

		/// <summary>
		/// The callback is never called here, unlike Unity, which reports the result through it.
		/// </summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Console.WriteLine("Social: score " + score + " reported to " + board);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine("Social: achievement " + achievementID + " unlocked");
		}
	}

	public static class AndroidJNI
	{
		public static void AttachCurrentThread()
		{
			Console.WriteLine("AndroidJNI: thread attached");
		}
	}

	// The game's Android activity: each call is logged, and a value call answers default. It is the
	// billing stand-in too, answering each purchase unpaid.
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args)
		{
			Log(methodName, args);
			if (methodName.StartsWith("buy_"))
				GameObject.Find("PluginManager").SendMessage("error_on_purchase");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Log(methodName, args);
			return default(T);
		}

		static void Log(string methodName, object[] args)
		{
			Console.WriteLine("Android activity: " + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		/// <summary>
		/// Ignores the field name and returns a new object, unlike Unity, which reads that static
		/// field.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject();
		}
	}
}
