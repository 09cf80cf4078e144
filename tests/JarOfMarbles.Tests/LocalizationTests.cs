using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class LocalizationTests : World, System.IDisposable
{
	readonly CultureInfo culture = CultureInfo.CurrentCulture, uiCulture = CultureInfo.CurrentUICulture;
	readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

	public void Dispose()
	{
		CultureInfo.CurrentCulture = culture;
		CultureInfo.CurrentUICulture = uiCulture;
		Directory.Delete(dataPath, true);
	}

	[Fact]
	public void TheDeviceLanguageIsFollowedUntilThePlayerPicksOne()
	{
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Launch();
		Assert.Equal(Localize.SupportedLanguages.German, Localize.Instance.GetCurrentLanguage());
		Assert.Equal("Spielen", Localize.GetString("Play"));

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.French);
		Host.Frames(1);
		Assert.Equal(Localize.SupportedLanguages.French, Localize.Instance.GetCurrentLanguage());

		Restart();
		Launch();
		Assert.Equal("Jouer", Localize.GetString("Play"));
		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Undefined);
		Host.Frames(1);
		Assert.Equal(Localize.SupportedLanguages.German, Localize.Instance.GetCurrentLanguage());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// issue #23, find 6: off Android the game starts in the system's language, without the Android bridge
	[Fact]
	public void OffAndroidTheGameStartsInTheSystemsLanguage()
	{
		Application.platform = RuntimePlatform.WindowsPlayer;
		CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
		Launch();
		Assert.Equal(Localize.SupportedLanguages.German, Localize.Instance.GetCurrentLanguage());
		Assert.Equal("Spielen", Localize.GetString("Play"));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// issue #23, find 12: the English splash shows its art for three seconds as the others do
	[Fact]
	public void TheEnglishSplashShowsItsArtForThreeSeconds()
	{
		Scenes.FirstScene();
		Host.Frames(60);
		Assert.Equal("", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Splash").renderer.material.mainTexture);
		Assert.True(Host.RunUntilLoaded("Instructions", 40));
	}

	[Fact]
	public void ShowSystemLanguageShowsTheDevicesLanguageCode()
	{
		CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
		Launch();
		GameObject shown = new GameObject("System Language");
		TextMesh text = (TextMesh)shown.AddComponent(typeof(TextMesh));
		shown.AddComponent(typeof(ShowSystemLanguage));
		Host.Frames(1);
		Assert.Equal("fr", text.text);
	}

	[Fact]
	public void EightLanguagesLoadOthersFallBackToEnglishAndAnOverrideWins()
	{
		Launch();
		Localize.SupportedLanguages[] built = { Localize.SupportedLanguages.Dutch, Localize.SupportedLanguages.Swedish, Localize.SupportedLanguages.Portuguese, Localize.SupportedLanguages.Spanish,
			Localize.SupportedLanguages.Italian, Localize.SupportedLanguages.English, Localize.SupportedLanguages.French, Localize.SupportedLanguages.German };
		foreach (Localize.SupportedLanguages language in built)
		{
			Localize.Instance.SetPreferredLanguage(language);
			Host.Frames(1);
			Assert.Equal(language, Localize.Instance.GetCurrentLanguage());
			Assert.NotEqual("", Localize.GetString("Play"));
		}

		// Japanese has no texts: the game stays in German, and starts in English next time
		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Japanese);
		Host.Frames(1);
		Assert.Equal("Spielen", Localize.GetString("Play"));
		Restart();
		Launch();
		Assert.Equal(Localize.SupportedLanguages.English, Localize.Instance.GetCurrentLanguage());

		// a build's language override comes before the player's choice and hides the language button
		PlayerPrefs.SetString("LanguageOverride", "es");
		Restart();
		Launch();
		Assert.Equal("Jugar", Localize.GetString("Play"));
		Assert.False(GameState.Instance.CanChangeLanguages());
	}

	[Fact]
	public void ALanguageFileInTheDataFolderIsReadFirst()
	{
		LanguageFile("fr", "Play= \"Jouons\"");
		LanguageFile("ja", "Play= \"プレイ\"");
		Launch();
		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.French);
		Assert.Equal("Jouons", Localize.GetString("Play"));

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Japanese);
		Host.Frames(1);
		Assert.Equal(Localize.SupportedLanguages.Japanese, Localize.Instance.GetCurrentLanguage());
		Assert.Equal("プレイ", Localize.GetString("Play"));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));

		// issue #26, find 20: the title image is read from the data folder once its download is done
		File.WriteAllBytes(Path.Combine(dataPath, "Title_ja.png"), new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 1, 0, 0, 0, 0, 128 });
		Texture title = Localize.Instance.FindLocalizedTitleImage();
		Assert.Equal("Title_ja", title.name);
		Assert.Equal(256, title.width);
	}

	[Fact]
	public void MenuLabelsTurnFrenchAfterTheFrenchButton()
	{
		MainMenuScene();
		Localize.Instance.latinFont = new Font();
		TextMesh elimination = Label("Clear the Jar");
		Assert.Equal(0.00145f, elimination.transform.localScale.x);

		Host.Click(Button(ManualButton.ButtonAction.LanguageFrench, new Vector3(20, 22, 0)).transform.position);
		Host.Frames(1);
		Assert.Equal("Vider le bocal", elimination.text);
		Assert.Equal(0.00061f, elimination.transform.localScale.x);
		Assert.Same(Localize.Instance.latinFont, elimination.font);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void LabelsTakeTheirLayoutByContextThenByIdAndTitlesSwapTheirArt()
	{
		Launch();
		TextMesh wonGame = Text("Restart", "WonGame");
		TextMesh inGame = Text("Restart", "InGame");
		TextMesh about = Text("About", "Options");
		TextMesh missing = Text("NoSuchText", "");
		Texture english = new Texture2D(4, 4), french = new Texture2D(4, 4);
		LocalizeTitle title = (LocalizeTitle)new GameObject("Title").AddComponent(typeof(LocalizeTitle));
		title.gameObject.AddComponent(typeof(MeshRenderer));
		title.renderer.material = new Material(Shader.Find("Diffuse"));
		title.englishTitle = english;
		title.frenchTitle = french;
		Host.Frames(1);
		Assert.Same(english, title.renderer.material.mainTexture);

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.French);
		Host.Frames(1);
		Assert.Equal(0.0011f, wonGame.transform.localScale.x);
		Assert.Equal(0.001f, inGame.transform.localScale.x);
		Assert.Equal(new Vector3(-7.872f, 2, 0), about.transform.localPosition);
		Assert.Equal("NoSuchText", missing.text);
		Assert.Same(french, title.renderer.material.mainTexture);

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Spanish);
		Host.Frames(1);
		Assert.Same(english, title.renderer.material.mainTexture);

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.English);
		Host.Frames(1);
		Assert.Equal(new Vector3(1, 2, 0), about.transform.localPosition);
		Assert.Equal(Vector3.one, wonGame.transform.localScale);
	}

	[Fact]
	public void TriviaIsWrappedAcrossTheTextLines()
	{
		Launch();
		GameState.Instance.ShowTipsAndTricks();
		TextMesh[] lines = Lines(5);
		lines[4].text = "old";
		Formatter(lines);
		TextMesh first = TriviaLine(true), second = TriviaLine(false);
		Host.Frames(1);
		Assert.Equal(new[] { "The first mass produced children's toy", "were clay marbles in 1880. At peak", "production more than 1 million were made", "in a day.", "" }, System.Array.ConvertAll(lines, l => l.text));
		Assert.Equal(-2, lines[2].transform.position.y);
		Assert.Equal("The first mass produced children's toy were clay marbles in 1880", first.text);
		Assert.Equal("At peak production more than 1 million were made in a day.", second.text);
	}

	[Fact]
	public void WrappingKeepsLongWordsWholeFollowsTheLanguageAndSplitsJapaneseAtSpaces()
	{
		LanguageFile("ja", "Trivia1= \"ビー玉は 古代エジプトの 墓から\"");
		Launch();
		TextParser parser = new TextParser("Extraordinarily-long-marble-names are fun", 10);
		Assert.Equal("Extraordinarily-long-marble-names|are fun", parser.GetLine(0) + "|" + parser.GetLine(1));

		TextMesh[] lines = Lines(4);
		Formatter(lines);
		Host.Frames(1);
		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Japanese);
		Host.Frames(1);
		Assert.Equal(new[] { "ビー玉は", "古代エジプトの", "墓から", "" }, System.Array.ConvertAll(lines, l => l.text));
	}

	[Fact]
	public void TimesScoresAndTokensAreFormattedInTheLanguage()
	{
		Launch();
		Application.LoadLevel("SimpleBowl");
		Host.RunUntilLoaded("SimpleBowl", 5);
		Host.Frames(100);
		Assert.Equal("2:05", Utils.FormatTime(125));
		Assert.Equal("1:02:05", Utils.FormatTime(3725));

		GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Hard);
		string time = Utils.FormatTime(GameState.Instance.GetCurrentGameTime());
		Assert.Equal("Ann played a Difficult game of Jar of Marbles on the Plain Bowl level in " + time + " and scored " + GameState.Instance.GetScore() + ".", Utils.GetGameWinString("Ann"));
		GameState.Instance.SetPlayMode(GameState.GamePlayMode.Race);
		Assert.Equal("Ann played a Difficult game of Jar of Marbles on the Plain Bowl level in " + time, Utils.GetGameWinString("Ann"));

		StringFormatter.ParseString score = delegate(ref string key) { return key == "%score%" ? "75" : null; };
		Assert.Equal("75% of the jar", StringFormatter.Instance.FormatString("%score%%% of the jar", score));

		// issue #23, finds 9 and 14: a parser's keys are counted and found by their index, as FormatString finds them
		StringFormatter.Instance.AddStringParser(delegate(ref string key) { return key == "%score%" ? "75" : key == "%time%" ? "2:05" : null; });
		string tokens = "%score% in %time%";
		Assert.Equal(2, StringFormatter.Instance.GetNumKeyValues(ref tokens));
		Assert.Equal("2:05", StringFormatter.Instance.GetKey(1, ref tokens));

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.Swedish);
		Assert.Equal("1.02.05", Utils.FormatTime(3725));
	}

	void LanguageFile(string code, string entries)
	{
		Application.dataPath = dataPath;
		File.WriteAllText(Path.Combine(dataPath, "Languages_" + code + ".txt"), "[" + code + "]\n{\n" + entries + "\n}\n");
	}

	static void MainMenuScene()
	{
		Launch();
		Host.RunUntilLoaded("Instructions", 200);
		Host.Click(ManualButton.ButtonAction.MainMenu);
		Host.RunUntilLoaded("MainMenuWeb", 10);
		Host.Frames(60);
	}

	static TextMesh Label(string text)
	{
		foreach (TextMesh mesh in (TextMesh[])Object.FindObjectsOfType(typeof(TextMesh)))
			if (mesh.text == text)
				return mesh;
		return null;
	}

	// a button of the languages menu
	static ManualButton Button(ManualButton.ButtonAction action, Vector3 position)
	{
		GameObject go = new GameObject(action.ToString());
		go.AddComponent(typeof(MeshRenderer));
		((BoxCollider)go.AddComponent(typeof(BoxCollider))).size = new Vector3(4, 2, 1);
		go.transform.position = position;
		ManualButton button = (ManualButton)go.AddComponent(typeof(ManualButton));
		button.action = action;
		return button;
	}

	// a localised label as the other scenes hold them, at (1, 2)
	static TextMesh Text(string id, string context)
	{
		GameObject go = new GameObject(id);
		go.transform.localPosition = new Vector3(1, 2, 0);
		TextMesh mesh = (TextMesh)go.AddComponent(typeof(TextMesh));
		LocalizeText text = (LocalizeText)go.AddComponent(typeof(LocalizeText));
		text.textID = id;
		text.contextID = context;
		return mesh;
	}

	static TextMesh[] Lines(int count)
	{
		TextMesh[] lines = new TextMesh[count];
		for (int i = 0; i < count; i++)
			lines[i] = (TextMesh)new GameObject("Line").AddComponent(typeof(TextMesh));
		return lines;
	}

	// a trivia text box as the menus hold it: lines 40 characters wide, one unit apart
	static void Formatter(TextMesh[] lines)
	{
		TextFormatter formatter = (TextFormatter)new GameObject("Formatter").AddComponent(typeof(TextFormatter));
		formatter.textList = lines;
		formatter.trivia = true;
		formatter.localizeSpacing = new float[0];
		formatter.localizeScaleX = new float[0];
		formatter.localizeScaleY = new float[0];
		formatter.lineSpecificSpacing = new int[0];
	}

	static TextMesh TriviaLine(bool first)
	{
		GameObject go = new GameObject("Trivia");
		TextMesh mesh = (TextMesh)go.AddComponent(typeof(TextMesh));
		((Trivia)go.AddComponent(typeof(Trivia))).firstLine = first;
		return mesh;
	}
}
