using System;
using System.Reflection;
using UnityEngine;

// Each test starts as a fresh run of the game: a new Unity world (Scenes.Start), fresh plugin stand-ins,
// and the game's singletons and static events of the last test let go, as a new process would have them.
public abstract class World
{
	protected World()
	{
		Fresh(System.IO.Path.GetTempFileName());
	}

	// The game quits (PlayerPrefs written to their file) and starts again on the same file.
	protected static void Restart()
	{
		string prefs = PlayerPrefs.FilePath;
		Application.Quit();
		Fresh(prefs);
	}

	static void Fresh(string prefs)
	{
		Scenes.Start();
		PlayerPrefs.FilePath = prefs;
		Prime31.PluginStandIns.Reset();
		foreach (Type type in typeof(GameState).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!field.IsLiteral && !field.IsInitOnly && (field.FieldType == type || typeof(Delegate).IsAssignableFrom(field.FieldType)))
					field.SetValue(null, null);
	}

	// The first scene, run until the splash has handed on to the next level.
	protected static void Launch()
	{
		Scenes.FirstScene();
		for (int i = 0; i < 200 && Application.loadedLevel < 0; i++)
			Engine.Frame();
	}

	protected static bool Logged(string text)
	{
		return Debug.Messages.Exists(m => m.Contains(text));
	}

	protected static bool LoggedErrors()
	{
		return Debug.Messages.Exists(m => m.StartsWith("Error"));
	}
}
