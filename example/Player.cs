// Does the Unity player's part: builds the scene, then sends each input line to its object.
using System;
using UnityEngine;

public static class Player
{
	public static void Load(RuntimePlatform platform)
	{
		// Set before any component is added, so Awake and Start read the chosen platform.
		Application.platform = platform;
		GameObject[] scene =
		{
			Add<GameManager>(), Add<Shop_Controller>(), Add<Buy_Controller>(), Add<PluginManager>(), Add<MusicManager>(),
			Add<TapJoyWrapper>(), Add<GoogleAdMobWrapper>(), Add<ChartboostWrapper>(), Add<GooglePlayWrapper>(), Add<FBWrapper>()
		};
		// Start is sent only once all ten objects exist, so each Start can reach components added
		// after its own.
		foreach (GameObject gameObject in scene)
			gameObject.SendMessage("Start");
	}

	static GameObject Add<T>() where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.AddComponent<T>();
		return gameObject;
	}

	static void Main(string[] args)
	{
		Load(args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.LinuxPlayer);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splits into at most three parts: object, method and the rest kept whole, so
			// "/sdcard/a b.png" arrives as one argument. A one-word line throws on words[1].
			string[] words = line.Split(' ', 3);
			GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? words[2] : null);
		}
	}
}
