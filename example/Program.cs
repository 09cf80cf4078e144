using System;
using System.IO;
using UnityEngine;

// The start: plays the Unity host's part. It loads the first scene, runs frames, builds each level the game
// loads (Scenes.Build) and clicks through the menus into a jar, printing the game's log and the texts it shows.
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		PlayerPrefs.FilePath = Path.Combine(AppContext.BaseDirectory, "jarofmarbles.prefs");
		Scenes.FirstScene();

		Host.Frames(120);
		Console.WriteLine("== level: " + Application.loadedLevelName);
		if (Application.loadedLevelName == "Instructions")
		{
			Host.Click(ManualButton.ButtonAction.MainMenu);
			Host.RunUntilLoaded("MainMenuWeb", 10);
			Console.WriteLine("== level: " + Application.loadedLevelName);
		}
		Host.Frames(60);
		Console.WriteLine(Host.Texts());

		Host.Click(ManualButton.ButtonAction.Easy);
		Host.Frames(30);
		Host.Click(ManualButton.ButtonAction.Elimination);
		Host.Frames(30);
		Host.Click(ManualButton.ButtonAction.SimpleBowl);
		Host.RunUntilLoaded("SimpleBowl", 10);
		Console.WriteLine("== level: " + Application.loadedLevelName + ", " + GameState.Instance.GetPlayMode() + ", " + GameState.Instance.GetDifficulty());

		Host.Frames(150);
		for (int x = -4; x <= 4; x += 2)
		{
			Host.Click(new Vector3(x, 24, 0));
			Host.Frames(60);
		}
		Console.WriteLine("== after five drops: score " + GameState.Instance.GetScore() + ", dropped " + GameState.Instance.GetNumDroppedBalls());
		Console.WriteLine(Host.Texts());
		Application.Quit();
	}
}
