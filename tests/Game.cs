using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the example's player in this process as a fresh start of the game would: the engine's
// scene and the game's singletons emptied, the save folder set, what is printed captured.
static class Game {
	static readonly StringWriter printed = new StringWriter ();
	static Player player;

	public static string SaveFolder { get; private set; }

	public static string NewSaveFolder () {
		return SaveFolder = Directory.CreateTempSubdirectory ().FullName;
	}

	public static void Save (string file, string json) {
		File.WriteAllText (Path.Combine (SaveFolder, file), json);
	}

	public static string Saved (string file) {
		return File.ReadAllText (Path.Combine (SaveFolder, file));
	}

	// a restart keeps the save folder; the first start takes a new one
	public static string Start () {
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", SaveFolder ?? NewSaveFolder ());
		GameObject.all.Clear ();
		foreach (Type type in typeof(RootContext).Assembly.GetTypes ().Where (t => t.IsSubclassOf (typeof(ScriptableObject)) && !t.IsGenericType)) {
			typeof(SingletonScriptableObject<>).MakeGenericType (type).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		}
		Console.SetOut (printed);
		player = new Player ();
		player.Start ();
		return Take ();
	}

	public static string Do (params string[] lines) {
		foreach (string line in lines) {
			player.Do (line);
		}
		return Take ();
	}

	static string Take () {
		string text = printed.ToString ();
		printed.GetStringBuilder ().Clear ();
		return text;
	}
}

// each test class starts with a new save folder
public abstract class GameTest {
	protected GameTest () {
		Game.NewSaveFolder ();
	}
}
