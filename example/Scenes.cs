using System.Reflection;
using UnityEngine;

// The scenes that Unity would load from its scene files, built as objects: the first scene, the main menu
// and a jar. Art and sound are blank placeholders. The tests build their scenes through these too.
public static class Scenes
{
	public static readonly string[] Jars = { "SimpleBowl", "Tiers", "Aquarium", "Vases", "Cascade", "Mason", "Wine", "gumballs", "Ming" };

	// Unity's host: a fresh world whose level loads are built here.
	public static void Start()
	{
		Engine.Reset();
		Screen.SetResolution(960, 640, true);
		Engine.OnLoadLevel = Build;
		Engine.Levels.AddRange(new string[] { "Splash", "Instructions", "MainMenuWeb", "Leaderboards", "PremiumUpgrade2" });
		Engine.Levels.AddRange(Jars);
	}

	public static void Build(string level)
	{
		if (level == "MainMenuWeb")
			MainMenu();
		else if (level == "Instructions")
			Instructions();
		else if (System.Array.IndexOf(Jars, level) >= 0)
			Jar();
		else
			Camera();
	}

	// The first scene: camera, ApplicationState, the helpers kept across levels, the splash.
	public static void FirstScene()
	{
		Camera();
		new GameObject("Application State").AddComponent(typeof(ApplicationState));
		Keep(typeof(Localize));
		AudioManager audio = (AudioManager)Keep(typeof(AudioManager));
		foreach (FieldInfo f in typeof(AudioManager).GetFields())
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(audio, new AudioClip());
		GameState state = (GameState)Keep(typeof(GameState));
		NotifyWindow notify = (NotifyWindow)Prefab("Notify Window", typeof(NotifyWindow)).GetComponent(typeof(NotifyWindow));
		notify.textObj1 = Child(notify.gameObject, "Text 1", typeof(TextMesh));
		notify.textObj2 = Child(notify.gameObject, "Text 2", typeof(TextMesh));
		notify.textObj3 = Child(notify.gameObject, "Text 3", typeof(TextMesh));
		state.notifyWindowPrefab = notify.gameObject;
		state.rewardTextPrefab = Textured(Prefab("Reward Text", typeof(TextMesh), typeof(RewardText)));
		Textured(new GameObject("Dark Screen")).AddComponent(typeof(DarkScreenManager));
		Keep(typeof(StoreKitHelper));
		Keep(typeof(TapjoyHelper));
		Keep(typeof(ChartBoostHelper));
		Keep(typeof(FlurryIntegration));

		GameObject balls = new GameObject("Ball Renderer");
		balls.AddComponent(typeof(MeshFilter));
		((Renderer)balls.AddComponent(typeof(MeshRenderer))).material = new Material(Shader.Find("Diffuse"));
		BallRenderer renderer = (BallRenderer)balls.AddComponent(typeof(BallRenderer));
		renderer.ballObject = Prefab("Ball", typeof(SphereCollider), typeof(Rigidbody), typeof(BallUpdater));
		((SphereCollider)renderer.ballObject.collider).radius = 1.0f;
		((BallUpdater)renderer.ballObject.GetComponent(typeof(BallUpdater))).scoreText = Textured(Prefab("Score Ching", typeof(TextMesh), typeof(ScoreChing)));
		((BallUpdater)renderer.ballObject.GetComponent(typeof(BallUpdater))).rewardText = state.rewardTextPrefab;
		renderer.uvList = new Rect[15];
		for (int i = 0; i < 15; i++)
			renderer.uvList[i] = new Rect((i % 4) * 0.25f, (i / 4) * 0.25f, 0.25f, 0.25f);

		GameObject splash = Textured(new GameObject("Splash"));
		splash.AddComponent(typeof(SplashScreenController));
	}

	// The main menu: its buttons are made by MainMenu from the button prefab.
	public static void MainMenu()
	{
		Camera().transform.position = new Vector3(0, 0, -20);
		GameObject button = Textured(Prefab("Button", typeof(BoxCollider), typeof(Timer), typeof(SlideInOut), typeof(ManualButton), typeof(ObjectID), typeof(LocalizeButton)));
		((BoxCollider)button.collider).size = new Vector3(12, 3, 1);
		((SlideInOut)button.GetComponent(typeof(SlideInOut))).OutX = 40;
		((SlideInOut)button.GetComponent(typeof(SlideInOut))).DeactivateOnOut = false;
		Child(button, "Text", typeof(TextMesh));
		MainMenu menu = (MainMenu)new GameObject("Main Menu").AddComponent(typeof(MainMenu));
		menu.buttonPrefab = button;
	}

	// The first page of the instructions, with the button back to the main menu.
	public static void Instructions()
	{
		Camera();
		GameObject button = Textured(new GameObject("Main Menu Button"));
		((BoxCollider)button.AddComponent(typeof(BoxCollider))).size = new Vector3(12, 3, 1);
		((ManualButton)button.AddComponent(typeof(ManualButton))).action = ManualButton.ButtonAction.MainMenu;
	}

	// A jar: walls, the emitter that fills it, the drop line, the catcher below, the HUD and the results.
	public static void Jar()
	{
		Camera();
		Box("Floor", new Vector3(0, -0.5f, 0), new Vector3(14, 1, 4));
		Box("Left Wall", new Vector3(-6.5f, 10, 0), new Vector3(1, 22, 4));
		Box("Right Wall", new Vector3(6.5f, 10, 0), new Vector3(1, 22, 4));
		((BallDestroyer)Box("Ball Destroyer", new Vector3(0, -12, 0), new Vector3(60, 2, 4)).AddComponent(typeof(BallDestroyer))).scoreDropText = Textured(Prefab("Score Drop", typeof(TextMesh), typeof(ScoreChing)));
		BallEmitter emitter = (BallEmitter)new GameObject("Ball Emitter").AddComponent(typeof(BallEmitter));
		emitter.transform.position = new Vector3(0, 12, 0);
		emitter.width = 8;
		emitter.numBalls = 30;
		DropController drop = (DropController)new GameObject("Drop Controller").AddComponent(typeof(DropController));
		drop.transform.position = new Vector3(0, 24, 0);
		drop.nextBallOffset = new Vector3(9, 0, 0);
		drop.inGameMenuPrefab = Prefab("In Game Menu");
		drop.resultsPrefab = Prefab("Results");
		Child(drop.resultsPrefab, "Win Title", typeof(TextMesh), typeof(UpdateWinTitle));
		Child(drop.resultsPrefab, "Score", typeof(TextMesh), typeof(UpdateScoreWin));
		Child(drop.resultsPrefab, "Stats", typeof(TextMesh), typeof(Timer), typeof(UpdateStats));
		foreach (System.Type hud in new System.Type[] { typeof(UpdateScore), typeof(UpdateTime), typeof(UpdateGameType), typeof(UpdateMarblesRemaining), typeof(NextBallTextTracker) })
		{
			GameObject text = new GameObject(hud.Name);
			text.AddComponent(typeof(TextMesh));
			text.AddComponent(hud);
		}
	}

	public static GameObject Camera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 8, -20);
		Camera camera = (Camera)go.AddComponent(typeof(Camera));
		camera.orthographic = true;
		camera.orthographicSize = 18;
		return go;
	}

	public static GameObject Prefab(string name, params System.Type[] components)
	{
		GameObject go = Engine.CreatePrefab(name);
		foreach (System.Type t in components)
			go.AddComponent(t);
		return go;
	}

	public static GameObject Child(GameObject prefab, string name, params System.Type[] components)
	{
		GameObject child = Prefab(name, components);
		child.transform.parent = prefab.transform;
		return child;
	}

	static Component Keep(System.Type type)
	{
		return new GameObject(type.Name).AddComponent(type);
	}

	static GameObject Box(string name, Vector3 position, Vector3 size)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		((BoxCollider)go.AddComponent(typeof(BoxCollider))).size = size;
		return go;
	}

	static GameObject Textured(GameObject go)
	{
		Mesh quad = new Mesh();
		quad.vertices = new Vector3[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0), new Vector3(0.5f, 0.5f, 0) };
		quad.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		quad.RecalculateBounds();
		((MeshFilter)go.AddComponent(typeof(MeshFilter))).mesh = quad;
		((Renderer)go.AddComponent(typeof(MeshRenderer))).material = new Material(Shader.Find("Diffuse"));
		return go;
	}
}
