/*
 * Static helpers for a Unity game. They cover mouse and point picking by raycast, scene-name
 * checks, level progression through GameState's deferred loads, localized time and result text,
 * save-key building, forwarding to the dirty-rect and render-target singletons, and nested timer
 * classes for interpolation. Most methods read shared global state: Application.loadedLevelName,
 * GameState.Instance and Localize.Instance. The same lowercase scene names recur across
 * IsGameLevel, GetRaceGameTime, LoadNextLevel and LoadPrevLevel. The timer classes stack:
 * ElapsedTime measures time, IntervalTimer turns it into 0..1 progress, and LerpVector and
 * LerpFloat map that progress onto values.
 */
using UnityEngine;
using System;
using System.Collections;

public class Utils {
	
	// ---------------------------------------------------------------------------
	// Mouse
	
	public static Vector3 MouseWorldPos() {
		// Gives ScreenToWorldPoint a depth equal to the main camera's distance from z=0, so the
		// point lies on that plane when the camera faces it. z is then zeroed, so callers always
		// get a flat 2D point.
		Vector3 screenPos = Input.mousePosition;
		screenPos.z = Mathf.Abs(Camera.main.transform.position.z);
		Vector3 pos = Camera.main.ScreenToWorldPoint(screenPos);
		pos.z = 0.0f;
		return pos;
	}
	
	// Returns true if the mouse is currently over a particular object
	public static bool IsMouseOverObject(GameObject obj) {
	    return (IsPointOverObject(obj,MouseWorldPos()));
	}
	
	public static bool IsPointOverObject(GameObject obj, Vector3 pos) {
		// Moves the point onto the camera's z plane and casts along +Z, so only the first collider
		// under that x,y counts. An obj behind another collider returns false, as does a miss.
		pos.z = Camera.main.transform.position.z;
		Ray ray = new Ray( pos, Vector3.forward );
		RaycastHit hit = new RaycastHit();

		if (Physics.Raycast(ray, out hit)) {
			if (hit.collider.gameObject==obj) { // bingo
				return true;
			}
		}
		return false;
	}
	
	// Returns true if the mouse is currently over any button
	public static bool IsMouseOverButton() {
		return IsPointOverButton(MouseWorldPos());
	}
	
	public static bool IsPointOverButton(Vector3 pos) {
		pos.z = Camera.main.transform.position.z;
		Ray ray = new Ray( pos, Vector3.forward );
		RaycastHit hit = new RaycastHit();
		
		if (Physics.Raycast(ray, out hit)) {
			// Any collider whose GameObject carries a ManualButton counts; as above, only the
			// nearest hit is examined.
			ManualButton manButton = hit.collider.gameObject.GetComponent(typeof(ManualButton) ) as ManualButton;
			if (manButton!=null) {
				return true;
			}
		}
		return false;
	}
	
	public static bool IsMouseButtonDown() {
		return Input.GetButtonDown("Drop");
	}
	
	// More is MouseButtonDown()
	public static bool IsMousePressed() {
		// True while the Drop button is held or went down this frame, but false on the frame it is
		// released.
		return (Input.GetButton("Drop") || IsMouseButtonDown()) && !IsMouseButtonReleased();
	}
	
	public static bool IsMouseButtonReleased() {
		return Input.GetButtonUp("Drop");
	}
	
	public static bool IsMainMenu() {
		// Case-insensitive compare of the loaded scene with the config value MainMenuLevel, with
		// MainMenu passed as the default.
		return Application.loadedLevelName.ToLower() == Config.GetString("MainMenuLevel","MainMenu").Value.ToLower();
	}
	
	public static bool IsGameLevel() {
		// Lowercasing makes the match case-insensitive. The names are the levels timed in
		// GetRaceGameTime, plus testscene.
		string lvl = Application.loadedLevelName.ToLower();
		if (lvl=="aquarium") return true;
		if (lvl=="cascade") return true;
		if (lvl=="tiers") return true;
		if (lvl=="vases") return true;
		if (lvl=="simplebowl") return true;
		
		if (lvl=="testscene") return true;
		if (lvl=="gumballs") return true;
		if (lvl=="ming") return true;
		if (lvl=="mason") return true;
		if (lvl=="wine") return true;
		return false;
	}
	
	// ---------------------------------------------------------------------------
	// Time conversions
	
	public static float MinutesToSeconds(float t) {
		return t * 60.0f;
	}
	
	public static float SecondsToMinutes(float t) {
		return t / 60.0f;
	}
	
	// return a normalized value for race mode game time
	public static float GetRaceGameTime(string level) {
		// Base seconds come from the difficulty, then are scaled by a per-level factor and a fixed
		// 1.1. For example, Easy on tiers gives 170 * 1.55 * 1.1 = 289.85. A difficulty outside
		// the four cases leaves baseTime at 1.
		GameState.PlayDifficulty diff = GameState.Instance.GetDifficulty();
		float diffMultiplier = 1.1f;
		float levelMultiplier = 1.0f;
		float baseTime = 1.0f;
		
		switch (diff) {
			case GameState.PlayDifficulty.Beginner:
				baseTime = 91.0f;
				break;

			case GameState.PlayDifficulty.Easy:
				baseTime = 170.0f;
				break;

			case GameState.PlayDifficulty.Medium:
				baseTime = 392.0f;
				break;
				
			case GameState.PlayDifficulty.Hard:
				baseTime = 601.0f;
				break;
		}
		
		// adjust time for different levels
		if (level=="aquarium") levelMultiplier = 1.28f;
		if (level=="cascade") levelMultiplier = 1.16f;
		if (level=="tiers") levelMultiplier = 1.55f;
		if (level=="vases") levelMultiplier = 2.7f;
		if (level=="simplebowl") levelMultiplier = 1.0f;
		
		if (level=="gumballs") levelMultiplier = 2.25f;
		if (level=="ming") levelMultiplier = 2.01f;
		if (level=="mason") levelMultiplier = 2.05f;
		if (level=="wine") levelMultiplier = 1.78f;
		
		// level is compared exactly, so callers must pass lowercase names; an unmatched name such
		// as Tiers keeps the 1.0 multiplier.
		return baseTime * levelMultiplier * diffMultiplier;
	}
	
	
	// ---------------------------------------------------------------------------
	// Load the next level
	
	public static bool IsUpgradePage() {
		// Exact, case-sensitive match against the scene that LoadLevelPremiumFeatures opens.
		return Application.loadedLevelName=="PremiumUpgrade2";
	}
	
	public static void LoadMainMenu() {
		// Picks the menu scene by GameState's IsZalnotia flag and loads it at once, not through
		// DeferredLevelLoad like the level loaders below.
		if (GameState.Instance.IsZalnotia()) {
			Application.LoadLevel("MainMenuZalnotia");
		}
		else {
			Application.LoadLevel("MainMenuWeb");
		}
		// Resets timeScale to 1 so a time scale left by a paused or slowed level does not carry
		// into the menu, then forces a garbage collection.
		Time.timeScale = 1.0f;
		GC.Collect();
	}

	public static void LoadLevelSimple() {
		GameState.Instance.DeferredLevelLoad("SimpleBowl");
	}
	
	public static void LoadLevelVases() {
		GameState.Instance.DeferredLevelLoad("Vases");
	}
	
	public static void LoadLevelLeaderboards() {
		GameState.Instance.DeferredLevelLoad("Leaderboards");
	}
	
	public static void LoadLevelAquarium() {
		GameState.Instance.DeferredLevelLoad("Aquarium");
	}
	
	public static void LoadLevelMason() {
		GameState.Instance.DeferredLevelLoad("Mason");
	}
	
	public static void LoadLevelWine() {
		GameState.Instance.DeferredLevelLoad("Wine");
	}
	
	public static void LoadLevelMing() {
		GameState.Instance.DeferredLevelLoad("Ming");
	}
	
	public static void LoadLevelGumballs() {
		GameState.Instance.DeferredLevelLoad("gumballs");
	}
	
	public static void LoadLevelCascade() {
		GameState.Instance.DeferredLevelLoad("Cascade");
	}
	
	public static void LoadLevelInstructionsSimplified() {
		// These two instruction pages load immediately with Application.LoadLevel, while the later
		// pages go through GameState's deferred load.
		Application.LoadLevel("InstructionsSimplified");
	}

	public static void LoadLevelInstructions() {
		Application.LoadLevel("Instructions");
	}

	public static void LoadLevelInstructions2() {
		GameState.Instance.DeferredLevelLoad("InstructionsPage2");
	}
	
	public static void LoadLevelInstructions3() {
		GameState.Instance.DeferredLevelLoad("InstructionsPage3");
	}
	
	public static void LoadLevelInstructions4() {
		GameState.Instance.DeferredLevelLoad("InstructionsPage4");
	}
	
	public static void LoadLevelInstructions5() {
		GameState.Instance.DeferredLevelLoad("InstructionsPage5");
	}

	public static void LoadLevelPremiumFeatures() {
		GameState.Instance.DeferredLevelLoad("PremiumUpgrade2");
	}
	
	public static void LoadLevelMoreGames() {
		GameState.Instance.DeferredLevelLoad("MoreGames");
		Analytics.LogEvent("More Games Page");
	}
	
	public static void LoadLevelTiers() {
		GameState.Instance.DeferredLevelLoad("Tiers");
	}
	
	public static void LoadLevelTellAFriend() {
		GameState.Instance.DeferredLevelLoad("TellAFriend");
		Analytics.LogEvent("Tell A Friend Page");
	}

	public static void LoadNextLevel() {
		// Walks the fixed order simplebowl, aquarium, tiers, vases, cascade, mason, wine,
		// gumballs, ming and back to simplebowl. The first if/else pair is separate from the chain
		// below, but none of its names appear there, so at most one load is queued. An unlisted
		// scene loads nothing.
		string lvl = Application.loadedLevelName.ToLower();
		if (lvl=="simplebowl") {
			LoadLevelAquarium();
		}
		else if (lvl=="aquarium") {
			LoadLevelTiers();
		}

		if (lvl=="tiers") {
			// With advertising enabled, the premium upgrade page follows tiers instead of vases.
			if (Advertising.isEnabled) {
				LoadLevelPremiumFeatures();
			}
			else {
				LoadLevelVases();
			}
		}
		else if (lvl=="vases") {
			LoadLevelCascade();
		}
		else if (lvl=="cascade") {
			LoadLevelMason();
		}
		else if (lvl=="mason") {
			LoadLevelWine();
		}
		else if (lvl=="wine") {
			LoadLevelGumballs();
		}
		else if (lvl=="gumballs") {
			LoadLevelMing();
		}
		else if (lvl=="ming") {
			// Finishing ming wraps to simplebowl and raises difficulty one step. Hard has no case,
			// so it stays Hard.
			LoadLevelSimple();
			switch(GameState.Instance.GetDifficulty()) {
				case GameState.PlayDifficulty.Beginner:
					GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Easy);
					break;
				case GameState.PlayDifficulty.Easy:
					GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Medium);
					break;
				case GameState.PlayDifficulty.Medium:
					GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Hard);
					break;
			}
		}
	}
	
	public static void LoadPrevLevel() {
		string lvl = Application.loadedLevelName.ToLower();
		// Reverse of LoadNextLevel. Stepping back from simplebowl with advertising enabled opens
		// the premium page. Otherwise difficulty drops one step (Beginner stays Beginner) and ming
		// loads.
		if (lvl=="simplebowl") {
			if (Advertising.isEnabled) {
				LoadLevelPremiumFeatures();
			}
			else {
				switch(GameState.Instance.GetDifficulty()) {
					case GameState.PlayDifficulty.Easy:
						GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Beginner);
						break;
					case GameState.PlayDifficulty.Medium:
						GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Easy);
						break;
					case GameState.PlayDifficulty.Hard:
						GameState.Instance.SetDifficulty(GameState.PlayDifficulty.Medium);
						break;
				}
				LoadLevelMing();
			}
		}
		else if (lvl=="aquarium") {
			LoadLevelSimple();
		}
		else if (lvl=="tiers") {
			LoadLevelAquarium();
		}
		else if (lvl=="vases") {
			LoadLevelTiers();
		}
		else if (lvl=="cascade") {
			LoadLevelVases();
		}
		else if (lvl=="mason") {
			LoadLevelCascade();
		}
		else if (lvl=="wine") {
			LoadLevelMason();
		}
		else if (lvl=="gumballs") {
			LoadLevelWine();
		}
		else if (lvl=="ming") {
			LoadLevelGumballs();
		}
	}

	// Blocks until file asset is available
	public static IEnumerator WaitForCompletion(WWW www)
	{
		while(!www.isDone && www.error==null) {
		}
		return null;
	}
	
	public static string GetStreamingAssetsFilename(string filename) {
		if (Application.isEditor) {
			return "file://" + Application.dataPath + "/StreamingAssets/" + filename;
		}
		else {
			return "file://" + Application.dataPath + "/StreamingAssets/" + filename;
		}
	}
	
	public static string FormatScore(int score) {
		return score.ToString();
	}
	
	public static string FormatTime(float time) {
		// Splits the seconds into hours and minutes, then truncates the remainder to tenths before
		// taking whole seconds. For example, 3725.37 gives hours 1, minutes 2, seconds 5, shown as
		// 1, HourSeparator, 02, MinuteSeparator, 05, SecondSeparator.
		int hours = (int)(time / 3600);
		time -= hours * 3600;
		int minutes = (int)(time / 60);
		time -= minutes * 60;
		time *= 10.0f;
		time = (int)(time);
		time /= 10.0f;
		int seconds = (int)time;
		string tStr = string.Empty;
		if (hours>0) {
			tStr += hours.ToString() + Localize.Instance.GetLanguageDB().GetStringValue("HourSeparator");
		}
		// Minutes are zero-padded only when an hours field precedes them; seconds are always
		// padded to two digits.
		if (hours>0 && minutes<10) tStr += "0";
		tStr += minutes.ToString() + Localize.Instance.GetLanguageDB().GetStringValue("MinuteSeparator");
		if (seconds<10) tStr += "0";
		tStr += seconds;
		tStr += Localize.Instance.GetLanguageDB().GetStringValue("SecondSeparator");
		return tStr;
	}

	public static bool CanDoRenderTextures() {
		return SystemInfo.supportsRenderTextures;
	}

	// Rendertarget's art needs to be recalculated when the terrain changes
	public static void InvalidateBackgroundLayer() {
		// This and the two dirty-rect helpers below forward to a scene singleton and do nothing
		// when it is absent.
		if (RenderTarget.Instance) {
			RenderTarget.Instance.SetDirty();
		}
	}

	// Such changes in dirty rect
	public static void AddDirtyRect(float x, float y, float w, float h)	{
		if (DirtyRect.Instance) {
			DirtyRect.Instance.AddDirtyRect(x, y, w, h);
		}
	}

	// Flag everything as dirty
	public static void InvalidateAllDirtyRects() {
		if (DirtyRect.Instance) {
			DirtyRect.Instance.InvalidateAll();
		}
	}

	public static void DirtyMeshArea(Transform trans, Mesh mesh) {
		if (DirtyRect.Instance==null) return;
		// The rectangle is centred on the transform's world position, with size equal to
		// localScale times the mesh bounds; rotation and parent scale are not applied. For
		// example, position (2,3), scale (1,1) and bounds 4 by 2 give x 0, y 2, w 4, h 2.
		Vector3 pos = trans.position;
		Vector3 scale = trans.localScale;
		scale.x *= mesh.bounds.size.x;
		scale.y *= mesh.bounds.size.y;
		// Calculate the dirty rectangle in camera space
		AddDirtyRect(pos.x-scale.x/2.0f, pos.y-scale.y/2.0f, scale.x, scale.y);
	}
	
	public static bool IsMultiTouch() {
		return false;
	}

	// ---------------------------------------------------------------------------
	// Facebook User Data
	public static void GetFacebookUserData() {
	}
	
	// ---------------------------------------------------------------------------
	// Mouse cursor suspension - iOS feature
	public static bool DisableMouseCursor() {
		return false;
	}

	public static bool EnableMouseCursor() {
		return false;
	}
	
	// used to generate a key for saving data, requires the parameters to be specified
	public static string GetKeyValue(string baseKey, GameState.GamePlayMode mode, GameState.PlayDifficulty diff, bool score, int time) {
		// Overload that fills in the currently loaded scene name as the level.
		return GetKeyValue(baseKey, Application.loadedLevelName, mode, diff, score, time);
	}

	public static string GetKeyValue(string baseKey, string Level, GameState.GamePlayMode mode, GameState.PlayDifficulty diff, bool score, int time) {
		try {
			// The key is baseKey plus Level, then a mode suffix and a difficulty suffix; Freestyle
			// adds no mode suffix, and Timed appends the time value. For example, Best, Tiers,
			// Timed, 3, Hard gives BestTiersTimed3Hard. If anything throws, the bare level name is
			// returned.
			string result = baseKey + Level;
			switch (mode) {
			case GameState.GamePlayMode.Elimination:
				result += "Elim";
				break;

			case GameState.GamePlayMode.Timed:
				result += "Timed" + time.ToString();
				break;

			case GameState.GamePlayMode.Race:
				result += "Race";
				break;

			case GameState.GamePlayMode.Freestyle:
				break;
			}

			switch (diff) {
			case GameState.PlayDifficulty.Beginner:
				result += "Beginner";
				break;

			case GameState.PlayDifficulty.Easy:
				result += "Easy";
				break;

			case GameState.PlayDifficulty.Medium:
				result += "Med";
				break;

			case GameState.PlayDifficulty.Hard:
				result += "Hard";
				break;
			}
	
			return result;
		} catch { }
		return Level;
	}
	
	public static string GetGameWinString(string userName) {
		// Pull the string from the languages database file
		string txt;			// contains the replacement string, with replacements (ie. %name%)
		
		// Chooses the template. Race mode compares the current time with the best time; other
		// modes compare the score with the best score. Equal values pick the new-best or tie text
		// from GameState's flags, and unequal ones get the plain text.
		if (GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race) {
			if (GameState.Instance.GetCurrentGameTime() == GameState.Instance.GetBestTime()) {
				if (GameState.Instance.IsNewBestTime()) {
					txt = Localize.Instance.GetLanguageDB().GetStringValue("BestTimeText");
				}
				else {
					txt = Localize.Instance.GetLanguageDB().GetStringValue("TieTimeText");
				}
			}
			else {
				txt = Localize.Instance.GetLanguageDB().GetStringValue("TimeText");
			}
		}
		else {
			if (GameState.Instance.GetScore() == GameState.Instance.GetBestScore()) {
				if (GameState.Instance.IsNewBestScore())	{
					txt = Localize.Instance.GetLanguageDB().GetStringValue("BestScoreText");
				}
				else {
					txt = Localize.Instance.GetLanguageDB().GetStringValue("TieScoreText");
				}
			}
			else {
				txt = Localize.Instance.GetLanguageDB().GetStringValue("ScoreText");
			}
		}
		
		// Convert the string to application-speak
		string retString = string.Empty;

		// Scans the template one character at a time. Text between a pair of % signs is collected,
		// lowercased and replaced by the name, device, time, score, level or difficulty. For
		// example, Well done %Name% with userName Player gives Well done Player.
		string replacer = string.Empty;		// holds the text between %
		bool inReplacer = false;
		for(;txt.Length>0;txt=txt.Substring(1)) {
			if ((txt[0] == '%')||inReplacer) {
				if (txt[0] == '%') {
					inReplacer = !inReplacer;
				}
				else {
					replacer += txt[0];
				}
				// Runs only on a closing %. An unknown token or %% adds nothing, and the text of a
				// token left unclosed at the end is dropped.
				if (!inReplacer) {
					replacer = replacer.ToLower();
					if (replacer == "name") {
						retString += userName;
					}
					else if (replacer == "device") {
						retString += iPhoneSettings.model;
					}
					else if (replacer == "time") {
						retString += FormatTime(GameState.Instance.GetCurrentGameTime());
					}
					else if (replacer == "score") {
						retString += FormatScore(GameState.Instance.GetScore());
					}
					else if (replacer == "level") {
						// The level text is looked up with the lowercased scene name as the
						// language key.
						retString += Localize.Instance.GetLanguageDB().GetStringValue(Application.loadedLevelName.ToLower());
					}
					else if (replacer == "difficulty") {
						switch (GameState.Instance.GetDifficulty()) {
						case GameState.PlayDifficulty.Beginner:
							retString += Localize.Instance.GetLanguageDB().GetStringValue("Beginner");
							break;
							
						case GameState.PlayDifficulty.Easy:
							retString += Localize.Instance.GetLanguageDB().GetStringValue("Easy");
							break;
							
						case GameState.PlayDifficulty.Medium:
							retString += Localize.Instance.GetLanguageDB().GetStringValue("Medium");
							break;
							
						case GameState.PlayDifficulty.Hard:
							retString += Localize.Instance.GetLanguageDB().GetStringValue("Hard");
							break;
						}
					}
					replacer = string.Empty;
				}
			}
			else {
				retString += txt[0];
			}
		}
		return retString;
	}

	// Launches a new URL in the browser
	public static void LaunchURL(string url) {
		Application.OpenURL(url);
	}
	
	// Logging wrappers that could potentially be muted under certain conditions
	public static void Log(string s) {
		Debug.Log(s);
	}

	public static void LogError(string s) {
		Debug.Log(s);
	}
	
	public static void Assert(bool b, string s) {
		if (!b) {
			LogError("Assert: " + s);
		}
	}
	
	/// <summary>
	/// Measures time since StartTimer from Time.time and carries a State tag. The timing logic
	/// never reads the tag; it is only stored and returned.
	/// </summary>
	public class ElapsedTime {
		public enum State {
			None,
			In,
			Out,
			On,
			Off,
			Up,
			Down,
			Left,
			Right,
			Open,
			Close,
			Pause
		}

		private float startTime=0.0f;
		private bool started = false;
		private State state=State.None;
		
		public ElapsedTime() {
			
		}
		
		public void StartTimer() {
			// Restarts the timer keeping the current state tag.
			StartTimer(state);
		}
		
		public void StartTimer(State newState) {
			started = true;
			startTime = Time.time;
			state = newState;
		}
		
		public void StopTimer() { started = false; }
		
		public void Reset(bool continueRunning, State newState) {
			// Either stops the timer or restarts it from now; newState then replaces the tag in
			// both cases.
			if (!continueRunning)
				StopTimer();
			else
				StartTimer();
			state = newState;
		}
		
		// Get elapsed time in seconds
		public float Elapsed {
			get { 
				if (started) {
					// Divides by timeScale, so with timeScale 0.5 one second of Time.time reads as
					// 2. A stopped timer reads 0.
					return (Time.time - startTime) / Time.timeScale; }
				else
					return 0.0f;
			}
		}
		
		public bool IsTimerRunning { get { return started; } }
		public State TimerState { get { return state; } set { state = value; } }
	}
	
	/// <summary>
	/// Adds a duration and a direction to ElapsedTime, turning elapsed time into 0..1 progress.
	/// </summary>
	public class IntervalTimer : ElapsedTime {
		public enum InterpolationStyle { Linear, Smooth };
		private float interval = 1.0f;
		private bool forward = true;
		private InterpolationStyle style = InterpolationStyle.Linear;

		public IntervalTimer() {
			
		}
		public IntervalTimer(float i) {
			interval = i;
		}
		
		public void StartTimer(float newInterval, State newState) {
			// Keeps the direction used by the previous start.
			StartTimer(newInterval, newState, forward);
		}
		
		public void StartTimer(float newInterval, State newState, bool countUp) {
			interval = newInterval;
			forward = countUp;
			StartTimer(newState);
		}
		
		public void SetInterpolationStyle(InterpolationStyle s) { style = s; }

		// for position interpolation
		public float T {
			get {
				// Elapsed/interval is clamped to 0..1 and reversed when counting down. Smooth then
				// eases it with a half cosine: cdir 0.25 gives about 0.146, and 0.5 gives 0.5.
				float count = Mathf.Max(0.0f, Mathf.Min(1.0f,Elapsed / interval));
				float cdir = (forward ? count : 1.0f - count);
				if (style == InterpolationStyle.Linear) return cdir;
				return (1.0f - Mathf.Cos(Mathf.PI * cdir)) * 0.5f;
			}
		}

		public bool IsDone {
			get {
				// Becomes true once Elapsed reaches interval; a stopped timer has Elapsed 0, so it
				// reads as not done.
				float count = Mathf.Max(0.0f, Mathf.Min(1.0f,Elapsed / interval));
				return (count >= 1.0f);
			}
		}
	}
	
	public class LerpVector : IntervalTimer {
		private Vector3 start;
		private Vector3 end;
		
		public LerpVector(Vector3 s, Vector3 e, float interval) : base(interval) {
			start = s;
			end = e;
		}
		
		public Vector3 Position {
			// Follows T, so a stopped timer sits at start when counting up and at end when
			// counting down.
			get { return Vector3.Lerp(start, end, T); }
		}
		
		public Vector3 Start {
			get{return start;}
			set {
				// A change during a run is logged as an error but still applied, so Position jumps
				// on the next read.
				if (!this.IsDone && this.IsTimerRunning) Debug.LogError("Request to change starting vector while timer is running");
				start = value;
			}
		}
		
		public Vector3 End {
			get{return end;}
			set {
				if (!this.IsDone && this.IsTimerRunning) Debug.LogError("Request to change ending vector while timer is running");
				end = value;
			}
		}
	}
	
	public class LerpFloat : IntervalTimer {
		private float start;
		private float end;
		
		public LerpFloat(float s, float e, float interval) : base(interval) {
			start = s;
			end = e;
		}
		
		public float Position { get { return Mathf.Lerp(start, end, T); } }
		
		public float Start {
			get{return start;}
			set {
				// Same rule as LerpVector: a change while running is logged, yet still taken.
				if (!this.IsDone && this.IsTimerRunning) Debug.LogError("Request to change starting value while timer is running");
				start = value;
			}
		}
		public float End {
			get{return end;}
			set {
				if (!this.IsDone && this.IsTimerRunning) Debug.LogError("Request to change ending value while timer is running");
				end = value;
			}
		}
	}
	
	// ---------------------------------------------------------------------------
	// Date
	
	public static int DateToInt() {
		// Adds the UTC hour and minute, in minutes, to DayToInt's value.
		int result = DayToInt();
		result += DateTime.UtcNow.Hour*60;
		result += DateTime.UtcNow.Minute;
		return result;
	}
	
	public static int DayToInt()
	{
		// Builds a minute-based number from a per-year term, then weights each month as 31 days of
		// minutes and each day as one day of minutes.
		int result = (DateTime.UtcNow.Year-2011)*525960;
		result += DateTime.UtcNow.Month*31*24*60;
		result += DateTime.UtcNow.Day*24*60;
		return result;
	}
	
	public static int DateToSeconds() {
		int result = DateToInt();
		result *= 60;
		result += DateTime.UtcNow.Second;
		return result;
	}
	
	public static long DateToMilliSeconds() {
		// Uses long because DateToSeconds times 1000 exceeds the int range.
		long result = DateToSeconds();
		result *= 1000;
		result += DateTime.UtcNow.Millisecond;
		return result;
	}

	public static void DestroyObject(ref GameObject o) {
		// Destroys only a non-null object, but always clears the caller's reference.
		if (o!=null) {
			UnityEngine.Object.DestroyObject(o);
		}
		o = null;
	}
	
	public static bool IsHDDisplay { get {
		// Either dimension at 1024 or more counts; for example, 1024x768 is true.
		return ((Screen.width >= 1024) || (Screen.height >= 1024));
	}}
	
	public static bool IsLandscape { get {
		return (Screen.width > Screen.height);
	}}

	public static void SetAlphaColor(GameObject obj, float alpha, bool children) {
		// Recurses into the children before the object itself. An object with no renderer or no
		// _Color property is skipped, but its children are still processed.
		if (obj==null) return;
		if (children) {
			for(int i=0;i<obj.transform.childCount;i++) {
				SetAlphaColor(obj.transform.GetChild(i).gameObject, alpha, children);
			}
		}
		if (obj.renderer == null) return;
		if (!obj.renderer.material.HasProperty("_Color")) return;

		// Reads the whole color so that only its alpha changes.
		Color col = obj.renderer.material.color;	// get the alpha
		col.a = alpha;
		obj.renderer.material.color = col;
		return;
	}

	public static void SetObjectActive(GameObject obj, bool state, bool children) {
		// Children are set before the parent; with children false, only obj itself changes.
		if (obj==null) return;
		if (children) {
			for(int i=0;i<obj.transform.childCount;i++) {
				SetObjectActive(obj.transform.GetChild(i).gameObject, state, children);
			}
		}
		obj.active = state;
	}
	
	public static GameObject InstantiateAsChild(GameObject prefab, Vector3 localPosition, GameObject parent) {
		// Returns null for a null prefab or a failed instantiate. With no parent, localPosition
		// acts as the world position.
		if (prefab==null) return null;
		GameObject result = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (result==null) return null;
		if (parent!=null) result.transform.parent = parent.transform;
		result.transform.localPosition = localPosition;
		return result;
	}
	
	public static bool IsMobileDevice {
		get {
			// Counts the editor as mobile; IsRealMobileDevice excludes it.
			if (IsUnityEditor) return true;
			return (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android);
		}
	}

	public static bool IsRealMobileDevice {
		get {
			return (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android);
		}
	}

	public static bool IsUnityEditor {
		get {
			return (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor);
		}
	}
	
	public static bool IsWebDevice {
		get {
			return (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.FlashPlayer);
		}
	}

	// output some extra debug information?
	public static bool IsLoggingEnabled {
		get { return true; }
		set { }
	}
	
	public static bool IsiPad {
		get { return false; }
	}
	public static bool IsRetina {
		get { return false; }
	}
}
