using UnityEngine;

// What Unity's player does between the scripts: runs frames and passes on the player's pointer.
public static class Host
{
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	// Runs frames until the named level is loaded (at most the given count); true when it is.
	public static bool RunUntilLoaded(string level, int maxFrames)
	{
		for (int i = 0; i < maxFrames && Application.loadedLevelName != level; i++)
			Engine.Frame();
		return Application.loadedLevelName == level;
	}

	// Points at a world position, presses the "Drop" button and lets it go.
	public static void Click(Vector3 world)
	{
		Input.mousePosition = UnityEngine.Camera.main.WorldToScreenPoint(world);
		Engine.Frame();
		Input.SetButton("Drop", true);
		Engine.Frame();
		Input.SetButton("Drop", false);
		Engine.Frame();
	}

	// The live button that runs the given action.
	public static ManualButton Button(ManualButton.ButtonAction action)
	{
		foreach (ManualButton button in (ManualButton[])Object.FindObjectsOfType(typeof(ManualButton)))
			if (button.action == action && button.gameObject.active)
				return button;
		return null;
	}

	public static void Click(ManualButton.ButtonAction action)
	{
		Click(Button(action).transform.position);
	}

	// The texts that the live TextMeshes show, one per line.
	public static string Texts()
	{
		string texts = "";
		foreach (TextMesh text in (TextMesh[])Object.FindObjectsOfType(typeof(TextMesh)))
			if (text.gameObject.active && (!text.transform.parent || text.transform.parent.gameObject.active) && !string.IsNullOrEmpty(text.text))
				texts += "  [" + text.gameObject.name + "] " + text.text + "\n";
		return texts;
	}
}
