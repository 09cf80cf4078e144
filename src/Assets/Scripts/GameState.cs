using UnityEngine;

/* Holds the game's state across levels: the mode, difficulty and length chosen in the menus,
	the running game's score, clock and statistics, the bests, the options (kept in PlayerPrefs),
	the popups and the premium upgrades. */
public class GameState : MonoBehaviour
{
	public enum GamePlayMode
	{
		Normal,
		Elimination,
		Timed,
		Race,
		Freestyle
	};

	public enum PlayDifficulty
	{
		Beginner,
		Easy,
		Medium,
		Hard
	};

	public enum ThemeBackground
	{
		ZenDay,
		ZenNight,
		Beach,
		Jungle,
		Done
	};

	// one entry per marble texture set in themeMarbleTextures
	public enum ThemeMarbles
	{
		Marbles1,
		Marbles2,
		Marbles3,
		Marbles4,
		Done
	};

	// popup prefabs
	public GameObject aboutMenuPrefab;
	public GameObject optionsMenuPrefab;
	public GameObject languagesMenuPrefab;
	public GameObject resolutionMenuPrefab;
	public GameObject themePopupPrefab;
	public GameObject imagePopupPrefab;
	public GameObject mainMenuRateWindowPrefab;
	public GameObject rateAppWindowPrefab;
	public GameObject notifyWindowPrefab;
	public GameObject rewardTextPrefab;

	// theme art, indexed by ThemeBackground and ThemeMarbles
	public Texture[] themeBackgroundTextures;
	public Texture[] themeMarbleTextures;

	// premium upgrades, made from the config's product list
	public JOMStoreItem upgrade1;
	public JOMStoreItem upgrade2;
	public JOMStoreItem upgrade3;
	public JOMStoreItem upgrade4;
	public JOMStoreItem upgrade5;

	// chosen in the menus, kept across level loads
	public GamePlayMode playMode = GamePlayMode.Elimination;
	private PlayDifficulty difficulty = PlayDifficulty.Easy;
	private float gameTime = 180.0f;		// seconds a Timed or Race game lasts

	// the running game
	private int score = 0;
	private int ballMultiplier = 1;
	private float gameStartTime = 0.0f;
	private float timePenalty = 0.0f;
	private bool gameEnded = false;
	private float gameEndTime = 0.0f;
	private bool newBestScore = false;
	private bool newBestTime = false;

	// statistics of the running game
	private int numDroppedBalls = 0;
	private int numFirstMatches = 0;
	private int numDumps = 0;
	private int numCascades = 0;
	private int[] recordedMatches = new int[16];	// matches made, by size
	private int largestMatch = 0;

	// popups on screen
	private GameObject aboutMenu;
	private GameObject optionsMenu;
	private GameObject languagesMenu;
	private GameObject resolutionMenu;
	private GameObject themePopup;
	private GameObject imagePopup;
	private GameObject mainMenuRateWindow;
	private GameObject rateAppWindow;
	private GameObject notifyWindow;
	private bool rateAppOffered = false;

	private string deferredLevel = null;
	private int deferredFrame = 0;

	private const int c_BaseUILevelDepth = 1;
	private const int c_NumTrivia = 15;
	private const float c_DumpPenalty = 10.0f;	// seconds a dumped marble costs in the games played against the clock

	// PlayerPrefs keys
	private const string c_MusicEnabled = "MusicEnabled";
	private const string c_MusicVolume = "MusicVolume";
	private const string c_SoundFXEnabled = "SoundFXEnabled";
	private const string c_FXVolume = "FXVolume";
	private const string c_GameSpeed = "GameSpeed";
	private const string c_LaserPointer = "LaserPointer";
	private const string c_NextBall = "NextBall";
	private const string c_TouchScreen = "TouchScreen";
	private const string c_ThemeBackground = "ThemeBackground";
	private const string c_ThemeMarbles = "ThemeMarbles";
	private const string c_LanguageOverride = "LanguageOverride";
	private const string c_FirstTimePlaying = "FirstTimePlaying";
	private const string c_Coins = "Coins";
	private const string c_TriviaID = "TriviaID";
	private const string c_PlayerRatedGame = "playerRatedGame";

	static GameState s_state = null;

	public static GameState Instance
	{
		get
		{
			if (s_state)
			{
				return s_state;
			}

			s_state = FindObjectOfType(typeof(GameState)) as GameState;
			if (!s_state)
			{
				GameObject go = new GameObject("GameState");
				s_state = go.AddComponent(typeof(GameState)) as GameState;
			}

			return s_state;
		}
	}

	// the LORVOZA edition's main menu is the one running
	public static bool IsLORVOZA
	{
		get { return FindObjectOfType(typeof(MainMenuLORVOZA)) != null; }
	}

	void Awake()
	{
		if (s_state && s_state != this)
		{
			DestroyObject(gameObject);
			return;
		}

		s_state = this;
		DontDestroyOnLoad(gameObject);
		gameStartTime = Time.time;
	}

	void Start()
	{
		CreateUpgrades();
	}

	void Update()
	{
		if (deferredLevel != null && Time.frameCount > deferredFrame)
		{
			string level = deferredLevel;
			deferredLevel = null;
			Application.LoadLevel(level);
			Time.timeScale = 1.0f;
		}
	}

	// ---------------------------------------------------------------------------
	// Mode and setup

	public GamePlayMode GetPlayMode()
	{
		return playMode;
	}

	public void SetPlayMode(GamePlayMode mode)
	{
		playMode = mode;
	}

	public PlayDifficulty GetDifficulty()
	{
		return difficulty;
	}

	public void SetDifficulty(PlayDifficulty diff)
	{
		difficulty = diff;
	}

	// seconds the Timed or Race game lasts
	public float GetGameTime()
	{
		return gameTime;
	}

	public void SetGameTime(float seconds)
	{
		gameTime = seconds;
	}

	// the Zalnotia edition's config names its own main menu
	public bool IsZalnotia()
	{
		return Config.GetString("MainMenuLevel", "MainMenu").Value.ToLower() == "mainmenuzalnotia";
	}

	public bool IsSimulateiOS()
	{
		return false;
	}

	// no Facebook login in this build
	public bool SimulateFBLogin()
	{
		return false;
	}

	// the game is played in landscape
	public DeviceOrientation GetDeviceOrientation()
	{
		return DeviceOrientation.LandscapeLeft;
	}

	// ---------------------------------------------------------------------------
	// The running game

	public bool TrackScore
	{
		get { return playMode == GamePlayMode.Timed || playMode == GamePlayMode.Race; }
	}

	public void AddScore(int points)
	{
		if (gameEnded)
			return;
		score += points;
	}

	public int GetScore()
	{
		return score;
	}

	// starts a new game: score, clock, multiplier and statistics
	public void ResetScore()
	{
		score = 0;
		ballMultiplier = 1;
		gameStartTime = Time.time;
		timePenalty = 0.0f;
		gameEnded = false;
		gameEndTime = 0.0f;
		newBestScore = false;
		newBestTime = false;

		numDroppedBalls = 0;
		numFirstMatches = 0;
		numDumps = 0;
		numCascades = 0;
		for (int i = 0; i < recordedMatches.Length; i++)
			recordedMatches[i] = 0;
		largestMatch = 0;
	}

	public int GetBallMultiplier()
	{
		return ballMultiplier;
	}

	public void SetBallMultiplier(int multiplier)
	{
		ballMultiplier = multiplier;
	}

	// seconds since this game started, in game time (a pause stops it), stopped at the game's end
	public float GetCurrentGameTime()
	{
		if (gameEnded)
			return gameEndTime;
		return Time.time - gameStartTime + timePenalty;
	}

	// no debug key ends a game early in this build
	public bool TerminateGameEarly()
	{
		return false;
	}

	public bool GetCheatWinLoss()
	{
		return false;
	}

	// a new marble was dropped: it starts a new chain of matches
	public void RecordDroppedBall()
	{
		numDroppedBalls++;
		ballMultiplier = 1;
	}

	// a match of size balls; the first match of a drop or a cascade after it
	public void RecordMatch(int size)
	{
		if (size >= recordedMatches.Length)
			System.Array.Resize(ref recordedMatches, size + 1);
		recordedMatches[size]++;
		if (size > largestMatch)
			largestMatch = size;

		if (ballMultiplier <= 1)
			numFirstMatches++;
		else
			numCascades++;
	}

	// a marble fell out of the jar; it costs time in Normal and Race (BallDestroyer shows the cost there)
	public void RecordDumpBall()
	{
		numDumps++;
		if (playMode == GamePlayMode.Normal || playMode == GamePlayMode.Race)
			timePenalty += c_DumpPenalty;
	}

	public int GetNumDroppedBalls()
	{
		return numDroppedBalls;
	}

	public int GetNumFirstMatches()
	{
		return numFirstMatches;
	}

	public int GetNumDumps()
	{
		return numDumps;
	}

	public int GetNumCascades()
	{
		return numCascades;
	}

	// the largest match size made, as an index counted from size 3 (UpdateStats reads it so)
	public int GetMaxMatches()
	{
		if (largestMatch < 3)
			return 0;
		return largestMatch - 3;
	}

	public int GetRecordedMatches(int size)
	{
		if (size < 0 || size >= recordedMatches.Length)
			return 0;
		return recordedMatches[size];
	}

	public float GetBallRadius()
	{
		return 1.0f;
	}

	// colours in play, by difficulty (BallRenderer holds at most 15)
	public int GetNumBallTypes()
	{
		switch (difficulty)
		{
		case PlayDifficulty.Beginner:
			return 4;
		case PlayDifficulty.Easy:
			return 5;
		case PlayDifficulty.Medium:
			return 6;
		case PlayDifficulty.Hard:
			return 7;
		}
		return 5;
	}

	// there is no sticky-ball bonus round in this build
	public bool IsStickyBall()
	{
		return false;
	}

	// ---------------------------------------------------------------------------
	// Bests, kept under the keys that LeaderboardFormat reads

	// Timed games keep a best per game length, in minutes
	private int GetGameMinutes()
	{
		return Mathf.RoundToInt(Utils.SecondsToMinutes(gameTime));
	}

	private string BestScoreKey()
	{
		return Utils.GetKeyValue("BestScore", Application.loadedLevelName, playMode, difficulty, true, GetGameMinutes());
	}

	private string BestTimeKey()
	{
		return Utils.GetKeyValue("BestTime", Application.loadedLevelName, playMode, difficulty, false, GetGameMinutes());
	}

	public int GetBestScore()
	{
		return PlayerPrefs.GetInt(BestScoreKey(), 0);
	}

	public bool IsNewBestScore()
	{
		return newBestScore;
	}

	// 0 when no time has been recorded
	public float GetBestTime()
	{
		return PlayerPrefs.GetFloat(BestTimeKey(), 0.0f);
	}

	public void SetBestTime(float time)
	{
		PlayerPrefs.SetFloat(BestTimeKey(), time);
		newBestTime = true;
	}

	public bool IsNewBestTime()
	{
		return newBestTime;
	}

	// the game is over: stop the clock, keep the best and add the game to the average
	public void RecordGameEnd()
	{
		if (gameEnded)
			return;
		gameEndTime = GetCurrentGameTime();
		gameEnded = true;

		float result;
		switch (playMode)
		{
		case GamePlayMode.Timed:
		case GamePlayMode.Race:
			if (score > GetBestScore())
			{
				PlayerPrefs.SetInt(BestScoreKey(), score);
				newBestScore = true;
			}
			result = score;
			break;

		case GamePlayMode.Elimination:
			float best = GetBestTime();
			if (best <= 0.0f || gameEndTime < best)
				SetBestTime(gameEndTime);
			result = gameEndTime;
			break;

		default:
			return;
		}

		string countKey = Utils.GetKeyValue("GamesPlayed", Application.loadedLevelName, playMode, difficulty, false, GetGameMinutes());
		string totalKey = Utils.GetKeyValue("GamesTotal", Application.loadedLevelName, playMode, difficulty, false, GetGameMinutes());
		PlayerPrefs.SetInt(countKey, PlayerPrefs.GetInt(countKey, 0) + 1);
		PlayerPrefs.SetFloat(totalKey, PlayerPrefs.GetFloat(totalKey, 0.0f) + result);
	}

	// average score (Timed, Race) or time (Elimination) of the games played; 0 when none
	public float ComputeAverageScore(string level, GamePlayMode mode, PlayDifficulty diff)
	{
		int count = PlayerPrefs.GetInt(Utils.GetKeyValue("GamesPlayed", level, mode, diff, false, GetGameMinutes()), 0);
		if (count <= 0)
			return 0.0f;
		float total = PlayerPrefs.GetFloat(Utils.GetKeyValue("GamesTotal", level, mode, diff, false, GetGameMinutes()), 0.0f);
		return total / count;
	}

	// ---------------------------------------------------------------------------
	// Options, kept in PlayerPrefs

	private static bool GetPrefBool(string key, bool defValue)
	{
		return PlayerPrefs.GetInt(key, defValue ? 1 : 0) != 0;
	}

	private static void SetPrefBool(string key, bool state)
	{
		PlayerPrefs.SetInt(key, state ? 1 : 0);
	}

	public bool IsMusicEnabled()
	{
		return GetPrefBool(c_MusicEnabled, true);
	}

	public void SetMusicState(bool state, float volume)
	{
		SetPrefBool(c_MusicEnabled, state);
		PlayerPrefs.SetFloat(c_MusicVolume, volume);
	}

	public float GetMusicVolume()
	{
		return PlayerPrefs.GetFloat(c_MusicVolume, 1.0f);
	}

	public bool IsSoundFXEnabled()
	{
		return GetPrefBool(c_SoundFXEnabled, true);
	}

	public void SetSoundFXState(bool state, float volume)
	{
		SetPrefBool(c_SoundFXEnabled, state);
		PlayerPrefs.SetFloat(c_FXVolume, volume);
	}

	public float GetFXVolume()
	{
		return PlayerPrefs.GetFloat(c_FXVolume, 1.0f);
	}

	// 0..1, the drop speed slider
	public float GetGameSpeed()
	{
		return PlayerPrefs.GetFloat(c_GameSpeed, 0.5f);
	}

	public void SetGameSpeed(float speed)
	{
		PlayerPrefs.SetFloat(c_GameSpeed, speed);
	}

	public bool IsUsingLaserPointer()
	{
		return GetPrefBool(c_LaserPointer, true);
	}

	public void SetLaserPointerState(bool state)
	{
		SetPrefBool(c_LaserPointer, state);
	}

	public bool IsUsingNextBall()
	{
		return GetPrefBool(c_NextBall, true);
	}

	public void SetNextBallState(bool state)
	{
		SetPrefBool(c_NextBall, state);
	}

	public bool IsTouchScreen()
	{
		return GetPrefBool(c_TouchScreen, Utils.IsRealMobileDevice);
	}

	public void SetMultiTouchState(bool state)
	{
		SetPrefBool(c_TouchScreen, state);
	}

	// a language code that overrides the player's choice; "" when none
	public string GetLanguageOverride()
	{
		return PlayerPrefs.GetString(c_LanguageOverride, string.Empty);
	}

	// the player picks the language unless it is overridden
	public bool CanChangeLanguages()
	{
		return GetLanguageOverride().Length == 0;
	}

	public ThemeBackground GetBackgroundTheme()
	{
		return (ThemeBackground)PlayerPrefs.GetInt(c_ThemeBackground, (int)ThemeBackground.ZenDay);
	}

	public void SetThemeBackground(ThemeBackground theme)
	{
		PlayerPrefs.SetInt(c_ThemeBackground, (int)theme);
	}

	public ThemeMarbles GetMarbleTheme()
	{
		return (ThemeMarbles)PlayerPrefs.GetInt(c_ThemeMarbles, (int)ThemeMarbles.Marbles1);
	}

	public void SetThemeMarble(ThemeMarbles theme)
	{
		PlayerPrefs.SetInt(c_ThemeMarbles, (int)theme);
	}

	public Texture GetThemeBackgroundTexture(ThemeBackground theme)
	{
		int index = (int)theme;
		if (themeBackgroundTextures == null || index < 0 || index >= themeBackgroundTextures.Length)
			return null;
		return themeBackgroundTextures[index];
	}

	public Texture GetThemeMarbleTexture(ThemeMarbles theme)
	{
		int index = (int)theme;
		if (themeMarbleTextures == null || index < 0 || index >= themeMarbleTextures.Length)
			return null;
		return themeMarbleTextures[index];
	}

	public bool IsFirstTimePlaying()
	{
		return GetPrefBool(c_FirstTimePlaying, true);
	}

	public void ClearFirstTimePlayingBit()
	{
		SetPrefBool(c_FirstTimePlaying, false);
	}

	// ---------------------------------------------------------------------------
	// Flow and UI

	// loads the level on a later frame
	public void DeferredLevelLoad(string level)
	{
		deferredLevel = level;
		deferredFrame = Time.frameCount;
	}

	// the marble fact shown by the Trivia texts, 1..15
	public int GetTriviaID()
	{
		int id = PlayerPrefs.GetInt(c_TriviaID, 1);
		if (id < 1 || id > c_NumTrivia)
			return 1;
		return id;
	}

	// moves on to the next marble fact each time a menu shows them
	public void ShowTipsAndTricks()
	{
		PlayerPrefs.SetInt(c_TriviaID, GetTriviaID() % c_NumTrivia + 1);
	}

	// buttons below this depth ignore input; each open dialog raises it by one
	public int GetUILevelDepth()
	{
		int depth = c_BaseUILevelDepth;
		if (aboutMenu) depth++;
		if (optionsMenu) depth++;
		if (languagesMenu) depth++;
		if (resolutionMenu) depth++;
		if (mainMenuRateWindow) depth++;
		if (rateAppWindow) depth++;
		return depth;
	}

	private GameObject OpenPopup(GameObject prefab, GameObject current)
	{
		if (current)
			return current;
		if (!prefab)
			return null;
		GameObject popup = Instantiate(prefab) as GameObject;
		Utils.InvalidateAllDirtyRects();
		Utils.InvalidateBackgroundLayer();
		return popup;
	}

	private void ClosePopup(ref GameObject popup)
	{
		if (!popup)
		{
			popup = null;
			return;
		}
		Utils.DestroyObject(ref popup);
		Utils.InvalidateAllDirtyRects();
		Utils.InvalidateBackgroundLayer();
	}

	public void OpenAboutMenu()
	{
		aboutMenu = OpenPopup(aboutMenuPrefab, aboutMenu);
	}

	public void CloseAboutMenu()
	{
		ClosePopup(ref aboutMenu);
	}

	public void OpenOptionsMenu()
	{
		optionsMenu = OpenPopup(optionsMenuPrefab, optionsMenu);
	}

	public void CloseOptionsMenu()
	{
		ClosePopup(ref optionsMenu);
	}

	public void OpenLanguagesMenu()
	{
		languagesMenu = OpenPopup(languagesMenuPrefab, languagesMenu);
	}

	public void CloseLanguagesMenu()
	{
		ClosePopup(ref languagesMenu);
	}

	public void OpenResolutionMenu()
	{
		resolutionMenu = OpenPopup(resolutionMenuPrefab, resolutionMenu);
	}

	public void CloseResolutionMenu()
	{
		ClosePopup(ref resolutionMenu);
	}

	// the theme and image popups sit beside the menus, whose buttons stay live
	public void OpenThemePopup()
	{
		themePopup = OpenPopup(themePopupPrefab, themePopup);
	}

	public void CloseThemePopup()
	{
		ClosePopup(ref themePopup);
	}

	// the jar preview shown while the mode and jar are chosen
	public void OpenImagePopup()
	{
		imagePopup = OpenPopup(imagePopupPrefab, imagePopup);
		if (!imagePopup)
			return;

		ImagePopup popup = imagePopup.GetComponent(typeof(ImagePopup)) as ImagePopup;
		if (popup)
		{
			switch (difficulty)
			{
			case PlayDifficulty.Beginner:
				popup.SetDifficultyText("Beginner");
				break;
			case PlayDifficulty.Easy:
				popup.SetDifficultyText("Easy");
				break;
			case PlayDifficulty.Medium:
				popup.SetDifficultyText("Medium");
				break;
			case PlayDifficulty.Hard:
				popup.SetDifficultyText("Hard");
				break;
			}
		}
	}

	public void CloseImagePopup()
	{
		ClosePopup(ref imagePopup);
	}

	public void OpenMainMenuRateWindow()
	{
		mainMenuRateWindow = OpenPopup(mainMenuRateWindowPrefab, mainMenuRateWindow);
	}

	public void CloseMainMenuRateWindow()
	{
		ClosePopup(ref mainMenuRateWindow);
	}

	public void OpenNotificationWindow(string text1, string text2, string text3, float seconds)
	{
		notifyWindow = OpenPopup(notifyWindowPrefab, notifyWindow);
		if (!notifyWindow)
			return;

		NotifyWindow window = notifyWindow.GetComponent(typeof(NotifyWindow)) as NotifyWindow;
		if (window)
			window.SetNotification(text1, text2, text3, seconds);
	}

	public void CloseNotificationWindow()
	{
		ClosePopup(ref notifyWindow);
	}

	// asks for a rating once a run, until the player has rated or declined
	public void OpenRateApp()
	{
		if (rateAppOffered)
			return;
		OpenRateAppImmediate();
	}

	public void OpenRateAppImmediate()
	{
		if (PlayerPrefs.HasKey(c_PlayerRatedGame))
			return;
		rateAppOffered = true;
		rateAppWindow = OpenPopup(rateAppWindowPrefab, rateAppWindow);
	}

	// remindLater: ask again on a later run; otherwise never ask again
	public void CloseAppRating(bool remindLater)
	{
		if (!remindLater)
			PlayerPrefs.SetInt(c_PlayerRatedGame, 1);
		ClosePopup(ref rateAppWindow);
	}

	// the cheer over a good match or cascade
	public void ShowReward(string text)
	{
		if (!rewardTextPrefab)
			return;
		GameObject reward = Instantiate(rewardTextPrefab) as GameObject;
		RewardText rewardText = reward.GetComponent(typeof(RewardText)) as RewardText;
		if (rewardText)
			rewardText.SetText(text);
	}

	// a touch gives no hover, so a touch screen clicks like a hover on each press
	public void PlayButtonTouch()
	{
		if (IsTouchScreen())
			AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.ButtonHover, 1.0f);
	}

	public void PlayNegativeAudio()
	{
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.Lose, 1.0f);
	}

	// ---------------------------------------------------------------------------
	// Store

	// coins earned through Tapjoy
	public int Coins
	{
		get { return PlayerPrefs.GetInt(c_Coins, 0); }
		set { PlayerPrefs.SetInt(c_Coins, value); }
	}

	private void CreateUpgrades()
	{
		StringMapper products = Config.GetStringTable("productlist");
		if (products == null)
			return;

		upgrade1 = CreateUpgrade(products, "upgrade1");
		upgrade2 = CreateUpgrade(products, "upgrade2");
		upgrade3 = CreateUpgrade(products, "upgrade3");
		upgrade4 = CreateUpgrade(products, "upgrade4");
		upgrade5 = CreateUpgrade(products, "upgrade5");
	}

	private JOMStoreItem CreateUpgrade(StringMapper products, string name)
	{
		string sku = products.MapString(name);
		if (string.IsNullOrEmpty(sku))
			return null;
		return new JOMStoreItem(0, sku, name, string.Empty, string.Empty, 0.0f, 1, StoreItem.CurrencyType.IAP, true);
	}
}
