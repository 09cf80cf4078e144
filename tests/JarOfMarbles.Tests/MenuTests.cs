using UnityEngine;
using Xunit;
using Action = ManualButton.ButtonAction;

public class MenuTests : World
{
	const string Tier1 = "Easy Medium Hard Options More PremiumFeatures Exit";
	const string Modes = "Elimination FreeStyle Timed Race Back1";

	// The main menu as the player first reaches it: the splash, the instructions, their MainMenu button.
	static void MainMenu()
	{
		Launch();
		if (Host.RunUntilLoaded("Instructions", 5))
			Host.Click(Action.MainMenu);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 120));
		Host.Frames(25);
	}

	static bool OnScreen(Component c)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(c.transform.position);
		return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
	}

	// The actions of the buttons the player can see, in the order they were made.
	static string Shown()
	{
		string shown = "";
		foreach (ManualButton b in (ManualButton[])Object.FindObjectsOfType(typeof(ManualButton)))
			if (OnScreen(b))
				shown += b.action + " ";
		return shown.Trim();
	}

	// The player clicks the visible button of the action; the menus settle.
	static void Press(Action action)
	{
		foreach (ManualButton b in (ManualButton[])Object.FindObjectsOfType(typeof(ManualButton)))
			if (b.action == action && OnScreen(b))
			{
				Host.Click(b.transform.position);
				Host.Frames(20);
				Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
				return;
			}
		Assert.Fail(action + " is not on screen");
	}

	static void Drag(Vector3 from, Vector3 to)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(from);
		Input.SetButton("Drop", true);
		Engine.Frame();
		Input.mousePosition = Camera.main.WorldToScreenPoint(to);
		Engine.Frame();
		Input.SetButton("Drop", false);
		Engine.Frame();
	}

	static int Depth()
	{
		return GameState.Instance.GetUILevelDepth();
	}

	// A part of a popup prefab (parent given) or of the scene, with a placeholder renderer.
	static GameObject Part(GameObject parent, string name, float x, float y, params System.Type[] components)
	{
		GameObject go = parent ? Scenes.Prefab(name, components) : new GameObject(name);
		if (parent)
			go.transform.parent = parent.transform;
		else
			foreach (System.Type t in components)
				go.AddComponent(t);
		go.transform.localPosition = new Vector3(x, y, -1);
		((Renderer)go.AddComponent(typeof(MeshRenderer))).material = new Material(Shader.Find("Diffuse"));
		return go;
	}

	static ManualButton Button(GameObject parent, Action action, float x, float y)
	{
		GameObject go = Part(parent, action.ToString(), x, y, typeof(BoxCollider), typeof(ManualButton));
		((BoxCollider)go.collider).size = new Vector3(6, 3, 1);
		ManualButton button = (ManualButton)go.GetComponent(typeof(ManualButton));
		button.action = action;
		return button;
	}

	// A popup prefab: its buttons in a column left of the menu, live at the popup's UI depth, deeper ones in front.
	static GameObject Popup(string name, int depth, params Action[] actions)
	{
		GameObject popup = Scenes.Prefab(name);
		for (int i = 0; i < actions.Length; i++)
		{
			ManualButton button = Button(popup, actions[i], -20, 15 - 4 * i);
			button.UILevelDepth = depth;
			button.transform.localPosition = new Vector3(-20, 15 - 4 * i, -depth);
		}
		return popup;
	}

	// A slider of a popup: its bar spans x 16..24 on the right; the player drags its knob.
	static ScrollBar Slider(GameObject popup, ScrollBar.ScrollState action, float y)
	{
		GameObject bar = Part(popup, action + " Slider", 20, y, typeof(ScrollBar));
		ScrollBar slider = (ScrollBar)bar.GetComponent(typeof(ScrollBar));
		slider.ScrollButton = Part(bar, "Knob", 0, 0, typeof(BoxCollider));
		slider.action = action;
		slider.dir = ScrollBar.Direction.Horizontal;
		slider.MouseMin = 16;
		slider.MouseMax = 24;
		return slider;
	}

	// The jar preview beside the menus: the chosen difficulty, mode and time.
	static GameObject ImagePopupPrefab()
	{
		GameObject image = Scenes.Prefab("Image Popup", typeof(ImagePopup));
		ImagePopup popup = (ImagePopup)image.GetComponent(typeof(ImagePopup));
		popup.difficultyText = (TextMesh)Part(image, "Difficulty", 20, 10, typeof(TextMesh)).GetComponent(typeof(TextMesh));
		popup.gameModeMesh = (TextMesh)Part(image, "Mode", 20, 6, typeof(TextMesh)).GetComponent(typeof(TextMesh));
		popup.gameTimeMesh = (TextMesh)Part(image, "Time", 20, 2, typeof(TextMesh)).GetComponent(typeof(TextMesh));
		return image;
	}

	// The main menu's button prefab, as Scenes.MainMenu makes it, for the other editions' menus.
	static GameObject MenuButton(string name)
	{
		GameObject button = Scenes.Prefab(name, typeof(BoxCollider), typeof(MeshRenderer), typeof(Timer), typeof(SlideInOut), typeof(ManualButton), typeof(ObjectID), typeof(LocalizeButton));
		((BoxCollider)button.collider).size = new Vector3(12, 3, 1);
		SlideInOut slide = (SlideInOut)button.GetComponent(typeof(SlideInOut));
		slide.OutX = 40;
		slide.DeactivateOnOut = false;
		Scenes.Prefab("Text", typeof(TextMesh)).transform.parent = button.transform;
		return button;
	}

	// The LORVOZA edition's main menu, made from the main menu's button prefab.
	static void LorvozaMenu()
	{
		Application.LoadLevel("MainMenuLORVOZA");
		Host.Frames(1);
		Camera.main.transform.position = new Vector3(0, 0, -20);
		MainMenuLORVOZA lorvoza = (MainMenuLORVOZA)new GameObject("Main Menu").AddComponent(typeof(MainMenuLORVOZA));
		lorvoza.buttonPrefab = MenuButton("Button");
		lorvoza.lockedButtonPrefab = MenuButton("Locked Button");
		Host.Frames(25);
	}

	[Fact]
	public void MainMenusBuildTheirTiersBehindTheFreeGate()
	{
		MainMenu();
		Assert.True(Advertising.isEnabled);
		Assert.Equal(Tier1, Shown());
		Assert.Contains("] Unlock Now", Host.Texts());
		Assert.Null(Host.Button(Action.MoreJars));

		LorvozaMenu();
		Assert.Equal("Play Options MoreGames More WatchVideo PremiumFeatures", Shown());
		Assert.StartsWith("Locked Button", Host.Button(Action.LoadWine).name);
		Assert.StartsWith("Locked Button", Host.Button(Action.Ming).name);
		Assert.StartsWith("Button", Host.Button(Action.SimpleBowl).name);
		Press(Action.Play);
		Assert.Equal("Beginner Easy Medium Hard Back1", Shown());

		Application.LoadLevel("MainMenuZalnotia");
		Host.Frames(1);
		((MainMenuZalnotia)new GameObject("Main Menu").AddComponent(typeof(MainMenuZalnotia))).buttonPrefab = MenuButton("Button");
		Host.Frames(25);
		Assert.Equal("Easy Options InstructionsSimplified Exit", Shown());
		Assert.Equal(GameState.GamePlayMode.Elimination, GameState.Instance.GetPlayMode());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void LorvozaMenuButtonsOpenItsOwnTiers()
	{
		MainMenu();
		LorvozaMenu();
		Press(Action.Play);
		Press(Action.Easy);
		Assert.Equal("Elimination FreeStyle Timed Race Back2", Shown());
		Press(Action.Back2);
		Press(Action.Back1);
		Press(Action.More);
		Assert.Equal("Instructions Leaderboards About Back6", Shown());
	}

	[Fact]
	public void ZalnotiaConfigLeadsTheSplashAndTheJarsToItsMenu()
	{
		Scenes.FirstScene();
		Config.Instance.DB.SetStringValue("mainmenulevel", "MainMenuZalnotia");
		GameState.Instance.ClearFirstTimePlayingBit();
		Assert.True(Host.RunUntilLoaded("MainMenuZalnotia", 200));
		Application.LoadLevel("SimpleBowl");
		Host.Frames(1);
		Button(null, Action.MainMenu, 20, 10);
		Press(Action.MainMenu);
		Assert.Equal("MainMenuZalnotia", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsSlideTheirTiersAndIgnoreClicksUnderAPopup()
	{
		MainMenu();
		GameState.Instance.optionsMenuPrefab = Popup("Options Menu", 2, Action.CloseOptions);
		Press(Action.Easy);
		Assert.Equal(Modes, Shown());
		Press(Action.Timed);
		Press(Action.Back7);
		Assert.Equal(Modes, Shown());
		Press(Action.Elimination);
		Assert.Equal("SimpleBowl Tiers Aquarium Vases Cascade Back2", Shown());
		Press(Action.Back2);
		Assert.Equal(Modes, Shown());
		Press(Action.Back1);
		Assert.Equal(Tier1, Shown());
		Press(Action.More);
		Assert.Equal("Instructions ChooseLanguage Leaderboards Back5 MoreGames", Shown());
		Press(Action.Back5);

		Press(Action.Options);
		Assert.Equal(2, Depth());
		Press(Action.Medium);
		Assert.Equal(Tier1 + " CloseOptions", Shown());
		Assert.Equal(GameState.PlayDifficulty.Easy, GameState.Instance.GetDifficulty());
		Press(Action.CloseOptions);
		Assert.Equal(1, Depth());
		Press(Action.Medium);
		Assert.Equal(GameState.PlayDifficulty.Medium, GameState.Instance.GetDifficulty());
	}

	[Fact]
	public void SetupButtonsChooseDifficultyModeTimeAndJar()
	{
		MainMenu();
		GameState.Instance.imagePopupPrefab = ImagePopupPrefab();

		Press(Action.Hard);
		Press(Action.Timed);
		Assert.Equal("Timed1 Timed3 Timed5 Timed10 Timed20 Back7", Shown());
		Press(Action.Timed5);
		Assert.Contains("[Difficulty] Difficulty: Difficult\n", Host.Texts());
		Assert.Contains("[Mode] Fixed Time\n", Host.Texts());
		Assert.Contains("[Time] 10 minutes\n", Host.Texts());
		Host.Click(Host.Button(Action.Aquarium).transform.position);
		Assert.Equal("MainMenuWeb", Application.loadedLevelName);
		Host.Frames(1);
		Assert.Equal("Aquarium", Application.loadedLevelName);
		Assert.Equal(GameState.GamePlayMode.Timed, GameState.Instance.GetPlayMode());
		Assert.Equal(GameState.PlayDifficulty.Hard, GameState.Instance.GetDifficulty());
		Assert.Equal(600.0f, GameState.Instance.GetGameTime());
	}

	[Fact]
	public void RaceLastsAsLongAsTheChosenJarAllows()
	{
		MainMenu();
		GameState.Instance.imagePopupPrefab = ImagePopupPrefab();
		Press(Action.Easy);
		Press(Action.Race);
		Assert.Contains("[Mode] Race the Clock\n", Host.Texts());
		Host.Click(Host.Button(Action.Vases).transform.position);
		Assert.Contains("[Time] 8:24\n", Host.Texts());
		Assert.True(Host.RunUntilLoaded("Vases", 2));
		Assert.Equal(GameState.GamePlayMode.Race, GameState.Instance.GetPlayMode());
		Assert.Equal(170.0f * 2.7f * 1.1f, GameState.Instance.GetGameTime(), 3);
	}

	[Fact]
	public void PremiumJarsLeadToTheUpgradePageWhileTheGateIsOn()
	{
		Launch();
		Assert.True(Host.RunUntilLoaded("Instructions", 5));
		foreach (Action jar in new Action[] { Action.LoadMason, Action.LoadWine, Action.LoadGumballs, Action.Ming })
		{
			ManualButton button = Button(null, jar, 10, 5);
			Press(jar);
			Assert.False(button);
			Assert.Equal("PremiumUpgrade2", Application.loadedLevelName);
		}
	}

	[Fact]
	public void InstructionPagesLeadOnToTheLast()
	{
		MainMenu();
		string[] pages = { "Instructions", "InstructionsPage2", "InstructionsPage3", "InstructionsPage4", "InstructionsPage5" };
		Action[] nexts = { Action.NextInstructions1, Action.NextInstructions2, Action.NextInstructions3, Action.NextInstructions4 };
		Engine.OnLoadLevel = delegate(string level)
		{
			Scenes.Build(level);
			int page = System.Array.IndexOf(pages, level);
			if (page >= 0 && page < nexts.Length)
				Button(null, nexts[page], 10, 0);
		};
		Press(Action.More);
		Press(Action.Instructions);
		for (int page = 0; page < nexts.Length; page++)
		{
			Assert.Equal(pages[page], Application.loadedLevelName);
			Press(nexts[page]);
		}
		Assert.Equal("InstructionsPage5", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsFlipTheirSettingsAndKeepThemAcrossARestart()
	{
		MainMenu();
		Action[] toggles = { Action.ToggleMusic, Action.ToggleSoundEffects, Action.LaserPointer, Action.ShowNextBall, Action.UseTouch };
		GameObject options = Popup("Options Menu", 2, Action.ToggleMusic, Action.ToggleSoundEffects, Action.LaserPointer, Action.ShowNextBall, Action.UseTouch, Action.ScreenResolutions, Action.CloseOptions);
		for (int i = 0; i < toggles.Length; i++)
			((ManualButton)options.transform.GetChild(i).GetComponent(typeof(ManualButton))).Style = ManualButton.ButtonStyle.Toggle;
		Slider(options, ScrollBar.ScrollState.SoundFX, 10);
		Slider(options, ScrollBar.ScrollState.DropSpeed, 5);
		GameState.Instance.optionsMenuPrefab = options;
		GameState.Instance.resolutionMenuPrefab = Popup("Resolution Menu", 3, Action.Screen2, Action.CloseResolution);

		Press(Action.Options);
		Assert.Equal(2, Depth());
		Drag(new Vector3(20, 10, 0), new Vector3(18, 10, 0));
		Drag(new Vector3(20, 5, 0), new Vector3(23, 5, 0));
		foreach (Action toggle in toggles)
			Press(toggle);
		Press(Action.ScreenResolutions);
		Assert.Equal(3, Depth());
		Press(Action.Screen2);
		Assert.Equal(854, Screen.width);
		Assert.Equal(480, Screen.height);
		Press(Action.CloseResolution);
		Press(Action.CloseOptions);
		Assert.Equal(1, Depth());

		Restart();
		Launch();
		GameState state = GameState.Instance;
		Assert.False(state.IsMusicEnabled() || state.IsSoundFXEnabled() || state.IsUsingLaserPointer() || state.IsUsingNextBall() || state.IsTouchScreen());
		Assert.Equal(0.25f, state.GetFXVolume(), 3);
		Assert.Equal(0.875f, state.GetGameSpeed(), 3);
	}

	// the labels switch in the frame of the click (issue #23, find 46: the language read back is the one just set)
	[Fact]
	public void LanguageButtonsSwitchTheLabelsAndAreKept()
	{
		MainMenu();
		GameState.Instance.languagesMenuPrefab = Popup("Languages Menu", 2, Action.LanguageFrench, Action.CloseLanguage);
		Press(Action.More);
		Press(Action.ChooseLanguage);
		Host.Click(Host.Button(Action.LanguageFrench).transform.position);
		Assert.Contains("] Facile\n", Host.Texts());
		Assert.Equal(Localize.SupportedLanguages.French, Localize.Instance.GetCurrentLanguage());
		Press(Action.CloseLanguage);
		Assert.Equal(1, Depth());

		Restart();
		MainMenu();
		Assert.Contains("] Facile\n", Host.Texts());
	}

	[Fact]
	public void ThemePopupSetsTheBackgroundAndMarblesOfGameState()
	{
		MainMenu();
		GameState state = GameState.Instance;
		state.themeBackgroundTextures = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		state.themeMarbleTextures = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		state.optionsMenuPrefab = Popup("Options Menu", 2, Action.Customize);
		GameObject theme = Popup("Theme Popup", 1, Action.NextBackground, Action.PrevBackground, Action.NextMarble, Action.PrevMarble, Action.CustomizeDone);
		GameObject gallery = Part(theme, "Gallery", 20, 10, typeof(GallerySlider));
		for (int i = 0; i < 4; i++)
			Part(gallery, "Background " + i, 4 * i, 0);
		MarbleSwitcher switcher = (MarbleSwitcher)Part(theme, "Marbles", 20, 0, typeof(MarbleSwitcher)).GetComponent(typeof(MarbleSwitcher));
		switcher.marbleSwitcherObject = Part(Scenes.Prefab("Marble Set"), "Marble", 0, 0, typeof(MarbleThemePicker));
		state.themePopupPrefab = theme;
		ThemePreview preview = (ThemePreview)Part(null, "Background", 0, 0, typeof(ThemePreview)).GetComponent(typeof(ThemePreview));

		Press(Action.Options);
		Press(Action.Customize);
		Assert.Equal(1, Depth());
		foreach (Action action in new Action[] { Action.NextBackground, Action.NextBackground, Action.NextBackground, Action.NextBackground, Action.PrevBackground, Action.PrevMarble, Action.NextMarble })
			Press(action);
		Assert.Equal(2, ((GallerySlider)Object.FindObjectOfType(typeof(GallerySlider))).GetIndex());
		Assert.Same(state.themeMarbleTextures[1], ((MarbleThemePicker)Object.FindObjectOfType(typeof(MarbleThemePicker))).renderer.material.mainTexture);
		Press(Action.CustomizeDone);
		Assert.Null(Object.FindObjectOfType(typeof(GallerySlider)));
		Assert.Equal(GameState.ThemeBackground.Beach, state.GetBackgroundTheme());
		Assert.Equal(GameState.ThemeMarbles.Marbles2, state.GetMarbleTheme());
		Assert.Same(state.themeBackgroundTextures[2], preview.renderer.material.mainTexture);
	}

	[Fact]
	public void PopupsOpenAndCloseAndExitAndRateReachTheApplication()
	{
		MainMenu();
		GameState state = GameState.Instance;
		state.imagePopupPrefab = Scenes.Prefab("Image Popup", typeof(ImagePopup));
		state.aboutMenuPrefab = Popup("About", 2, Action.CloseAbout);
		state.mainMenuRateWindowPrefab = Popup("Rate", 2, Action.RateApp, Action.CloseMainMenuRate);
		Button(null, Action.About, 20, 10);
		Button(null, Action.MainMenuRate, 20, 5);

		Press(Action.Easy);
		Assert.NotNull(Object.FindObjectOfType(typeof(ImagePopup)));
		Press(Action.Back1);
		Assert.Null(Object.FindObjectOfType(typeof(ImagePopup)));
		Press(Action.About);
		Assert.Equal(2, Depth());
		Press(Action.CloseAbout);
		Assert.Equal(1, Depth());
		Press(Action.MainMenuRate);
		Press(Action.RateApp);
		Assert.Equal("market://details?id=com.ZenvaNor.JarOfMarblesLite", Application.OpenedURLs[0]);
		Press(Action.CloseMainMenuRate);
		Assert.Equal(1, Depth());
		Press(Action.Exit);
		Assert.True(Application.QuitRequested);
	}

	[Fact]
	public void PaidMenuOffersEveryJarAndBackFromTheMoreJarsReturnsToTheJars()
	{
		MainMenu();
		Prime31.IABAndroid.TestDeliverOrders("{\"nonce\":1,\"orders\":[{\"orderId\":\"GPA.1\",\"productId\":\"premium_edition\",\"purchaseState\":0}]}");
		Host.Frames(40);
		Assert.Equal("Beginner Easy Medium Hard Options More Exit", Shown());
		Press(Action.Beginner);
		Press(Action.Timed);
		Press(Action.Timed1);
		Press(Action.MoreJars);
		Assert.Equal("LoadMason LoadWine LoadGumballs Ming Back3", Shown());
		Press(Action.Back3);
		Assert.Equal("SimpleBowl Tiers Aquarium Vases Cascade MoreJars Back2", Shown());
		Press(Action.MoreJars);
		Press(Action.LoadWine);
		Assert.Equal("Wine", Application.loadedLevelName);
	}
}
