using UnityEngine;
using Xunit;
using Action = ManualButton.ButtonAction;
using Mode = GameState.GamePlayMode;
using Difficulty = GameState.PlayDifficulty;

// The end of a jar game (issue #10, and the end and best checks of issues #4 and #5): the end by mode, the
// results, the bests, the buttons on to the next jar and the Leaderboards scene. The jars' emitters pour nothing
// here: the tests place the marbles themselves, so that each game ends as the job needs.
public class GameEndTests : World
{
	public GameEndTests()
	{
		Engine.OnLoadLevel = Build;
	}

	// The levels as Scenes builds them, with what the results and the Leaderboards scene hold besides.
	static void Build(string level)
	{
		Scenes.Build(level);
		if (level == "Leaderboards")
			LeaderboardsScene();
		DropController drop = (DropController)Object.FindObjectOfType(typeof(DropController));
		if (!drop)
			return;
		((BallEmitter)Object.FindObjectOfType(typeof(BallEmitter))).numBalls = 0;
		Text<UpdateScoreWin>(drop.resultsPrefab, "Best").best = true;
		Text<UpdateScoreWin>(drop.resultsPrefab, "Average").average = true;
		Text<UpdateStats>(drop.resultsPrefab, "Stats 2", typeof(Timer)).stage = 1;
		Text<UpdateStats>(drop.resultsPrefab, "Stats 3", typeof(Timer)).stage = 2;
		Button(drop.resultsPrefab, Action.PlayPrev, 15);
		Button(drop.resultsPrefab, Action.PlayNext, 10);
		Button(drop.resultsPrefab, Action.MainMenu, 5);
	}

	// The Leaderboards scene: a board for each mode and length (the first in view), a row of a jar's bests by
	// difficulty on each, and the buttons that choose the board.
	static void LeaderboardsScene()
	{
		Board(Mode.Elimination, 0, 0);
		Board(Mode.Race, 0, 100);
		foreach (int minutes in new int[] { 3, 5, 10, 15, 20 })
			Board(Mode.Timed, minutes, 100);
		float y = 20;
		foreach (Action action in new Action[] { Action.EliminateLeaderboard, Action.RaceLeaderboard, Action.Time3LeaderBoard, Action.Time5LeaderBoard, Action.MainMenu })
			Button(null, action, y -= 5);
	}

	static void Board(Mode mode, int minutes, float y)
	{
		Leaderboards board = (Leaderboards)new GameObject(mode + " " + minutes).AddComponent(typeof(Leaderboards));
		board.mode = mode;
		board.gameTime = minutes;
		board.title = (TextMesh)new GameObject("Title").AddComponent(typeof(TextMesh));
		board.title.transform.parent = board.transform;
		foreach (string jar in Scenes.Jars)
		{
			GameObject row = new GameObject(jar);
			row.transform.parent = board.transform;
			foreach (Difficulty difficulty in System.Enum.GetValues(typeof(Difficulty)))
			{
				LeaderboardFormat cell = Text<LeaderboardFormat>(null, jar + " " + difficulty);
				cell.transform.parent = row.transform;
				cell.levelName = jar;
				cell.difficulty = difficulty;
				cell.val = (TextMesh)cell.GetComponent(typeof(TextMesh));
			}
		}
		board.transform.position = new Vector3(0, y, 0);
	}

	// A text of the given prefab (or of the scene when null), with the component that writes it.
	static T Text<T>(GameObject prefab, string name, params System.Type[] components) where T : Component
	{
		GameObject go = prefab ? Scenes.Prefab(name, typeof(TextMesh)) : new GameObject(name);
		if (prefab)
			go.transform.parent = prefab.transform;
		else
			go.AddComponent(typeof(TextMesh));
		foreach (System.Type t in components)
			go.AddComponent(t);
		return (T)go.AddComponent(typeof(T));
	}

	static void Button(GameObject prefab, Action action, float y)
	{
		GameObject go = prefab ? Scenes.Prefab(action.ToString()) : new GameObject(action.ToString());
		if (prefab)
			go.transform.parent = prefab.transform;
		go.transform.position = new Vector3(22, y, 0);
		((BoxCollider)go.AddComponent(typeof(BoxCollider))).size = new Vector3(8, 3, 1);
		go.AddComponent(typeof(MeshRenderer));
		((ManualButton)go.AddComponent(typeof(ManualButton))).action = action;
	}

	// The game launched, its marbles made while the player is in the menus, then a jar loaded in a mode.
	static void Play(string jar, Mode mode, Difficulty difficulty, float seconds)
	{
		Launch();
		Host.Frames(100);
		GameState.Instance.SetPlayMode(mode);
		GameState.Instance.SetDifficulty(difficulty);
		GameState.Instance.SetGameTime(seconds);
		Load(jar);
	}

	static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Frames(1);
		Assert.Equal(level, Application.loadedLevelName);
	}

	// Marbles of one colour side by side on the jar's floor: three or more burst.
	static void Row(int type, float x, int count)
	{
		for (int i = 0; i < count; i++)
			BallRenderer.Instance.AllocateBall(type, new Vector3(x + i * 1.9f, 1, 0));
	}

	// The player plays on for the given seconds of game time, one second a frame.
	static void PlayOn(int seconds)
	{
		Time.timeScale = 30;
		Host.Frames(seconds);
		Time.timeScale = 1;
	}

	// The text that the named part of the results (or of the scene) shows; null when there is none.
	static string Shown(string name)
	{
		foreach (TextMesh text in (TextMesh[])Object.FindObjectsOfType(typeof(TextMesh)))
			if (text.gameObject.name == name || text.gameObject.name == name + "(Clone)")
				return text.text;
		return null;
	}

	static string Results()
	{
		return Shown("Win Title") + " | " + Shown("Score") + " | " + Shown("Best") + " | " + Shown("Average");
	}

	// The best of a jar and difficulty on the board in view.
	static string Board(string jar, Difficulty difficulty)
	{
		string shown = null;
		foreach (LeaderboardFormat cell in (LeaderboardFormat[])Object.FindObjectsOfType(typeof(LeaderboardFormat)))
			if (cell.levelName == jar && cell.difficulty == difficulty && cell.transform.position.y < 50)
			{
				Assert.Null(shown);
				shown = cell.val.text;
			}
		return shown;
	}

	static string Stats()
	{
		return Shown("Stats") + " | " + Shown("Stats 2") + " | " + Shown("Stats 3");
	}

	// Clears the jar with a row of three: a game of Elimination or Race ends.
	static void Clear()
	{
		Row(1, -2, 3);
		Host.Frames(5);
	}

	static void Press(Action action)
	{
		Host.Click(action);
		Host.Frames(20);
	}

	// 1. The end of a Timed game (and issues #4 and #5): it ends when its minutes are up; its score is kept
	// as the best of its jar, mode, difficulty and minutes, a lower score the next game leaves it, and the
	// Leaderboards scene shows it on the board of its length.
	[Fact]
	public void TimedGameEndsWhenItsMinutesAreUpAndItsScoreIsTheBestOnTheTime3Board()
	{
		Play("SimpleBowl", Mode.Timed, Difficulty.Easy, 180);
		Row(1, -5, 1);
		Host.Frames(2);
		GameState.Instance.AddScore(90);
		PlayOn(178);
		Assert.True(DropController.Instance.IsGameRunning);
		Assert.Null(Shown("Win Title"));

		PlayOn(2);
		Host.Frames(2);
		Assert.False(DropController.Instance.IsGameRunning);
		Assert.InRange(GameState.Instance.GetCurrentGameTime(), 180, 181);
		Assert.Equal("Time's Up! | Score: 90 | High Score: 90 | Average: 90", Results());
		Assert.True(GameState.Instance.IsNewBestScore());
		Host.Click(new Vector3(0, 24, 0));
		Assert.Equal(0, GameState.Instance.GetNumDroppedBalls());

		Load("SimpleBowl");
		Row(1, -5, 1);
		Host.Frames(2);
		GameState.Instance.AddScore(40);
		PlayOn(181);
		Host.Frames(2);
		Assert.Equal("Time's Up! | Score: 40 | High Score: 90 | Average: 65", Results());
		Assert.False(GameState.Instance.IsNewBestScore());

		Press(Action.MainMenu);
		Assert.Equal("MainMenuWeb", Application.loadedLevelName);
		Press(Action.More);
		Press(Action.Leaderboards);
		Assert.Equal("Leaderboards", Application.loadedLevelName);
		Press(Action.Time3LeaderBoard);
		Assert.Equal("90", Board("SimpleBowl", Difficulty.Easy));
		Assert.Equal("-----", Board("SimpleBowl", Difficulty.Medium));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 2. Elimination ends when the jar is cleared and shows the time; the shortest time is kept as the best,
	// across runs, and the average takes in each game.
	[Fact]
	public void EliminationEndsWhenTheJarIsClearedAndKeepsTheShortestTimeAsTheBest()
	{
		Play("SimpleBowl", Mode.Elimination, Difficulty.Easy, 180);
		Host.Frames(60);
		Clear();
		Assert.False(DropController.Instance.IsGameRunning);
		Assert.Equal("Congratulations! | Game Time 0:02 | Best:  0:02 | Average: 0:02", Results());
		Assert.True(GameState.Instance.IsNewBestTime());

		Restart();
		Engine.OnLoadLevel = Build;
		Play("SimpleBowl", Mode.Elimination, Difficulty.Easy, 180);
		Host.Frames(120);
		Clear();
		Assert.Equal("Congratulations! | Game Time 0:04 | Best:  0:02 | Average: 0:03", Results());
		Assert.False(GameState.Instance.IsNewBestTime());

		Load("SimpleBowl");
		Host.Frames(30);
		Clear();
		Assert.Equal("Congratulations! | Game Time 0:01 | Best:  0:01 | Average: 0:02", Results());
		Assert.True(GameState.Instance.IsNewBestTime());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 3. A race lasts as long as its jar and difficulty allow: cleared in time it is won, else lost.
	[Fact]
	public void RaceIsWonByClearingTheJarInItsTimeAndLostWhenTheTimeRunsOut()
	{
		Play("SimpleBowl", Mode.Race, Difficulty.Easy, 180);
		Host.Frames(1);
		Assert.Equal(187, GameState.Instance.GetGameTime(), 3);
		Clear();
		Assert.False(DropController.Instance.IsGameRunning);
		Assert.Equal("Congratulations! | Score: 30 | High Score: 30 | Average: 30", Results());

		Load("SimpleBowl");
		Row(1, -5, 1);
		Host.Frames(2);
		PlayOn(185);
		Assert.True(DropController.Instance.IsGameRunning);
		PlayOn(2);
		Host.Frames(2);
		Assert.False(DropController.Instance.IsGameRunning);
		Assert.Equal("Time's Up! | Score: 0 | High Score: 30 | Average: 15", Results());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 4. The statistics of the game page through drops, matches by size and cascades every 3 s, in the
	// current language, as do the title and score.
	[Fact]
	public void ResultsPageThroughTheStatsEvery3SecondsInTheCurrentLanguage()
	{
		Play("SimpleBowl", Mode.Timed, Difficulty.Easy, 10);
		Row(1, 0, 3);
		Host.Frames(5);
		Row(2, 0, 3);
		Host.Frames(5);
		Host.Click(new Vector3(-5, 24, 0));
		PlayOn(10);
		Host.Frames(2);
		Assert.Equal("Marbles Dropped: 1 | Match Percentage: 100% | Marbles Dumped: 0", Stats());
		Host.Frames(92);
		Assert.Equal("Match 3: 2 | Cascades: 1 | ", Stats());

		Localize.Instance.SetPreferredLanguage(Localize.SupportedLanguages.French);
		Host.Frames(2);
		Assert.Equal("Temps écoulé ! | Score: 90", Shown("Win Title") + " | " + Shown("Score"));
		Host.Frames(92);
		Assert.Equal("Billes lancées : 1 | Pourcentage de réussite : 100% | Billes perdues : 0", Stats());
		Host.Frames(92);
		Assert.Equal("Triplets : 2 | Cascades : 1 | ", Stats());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void ResultsWithMatchesOf3And4PageBackToTheFirstPageWithNoBlankPage()
	{
		Play("SimpleBowl", Mode.Timed, Difficulty.Easy, 10);
		Row(1, 0, 3);
		Host.Frames(5);
		Row(2, 0, 4);
		Host.Frames(5);
		PlayOn(10);
		Host.Frames(94);
		Assert.Equal("Match 3: 1 | Match 4: 1 | Cascades: 1", Stats());
		Host.Frames(92);
		Assert.StartsWith("Marbles Dropped: 0 | Match Percentage: ", Stats());
	}

	// issue #21, find 7: four lists (matches of 3, 4 and 5, and the cascades) take a second page, where three
	// take one (above); the cascades get the second, then the first page comes back
	[Fact]
	public void ResultsWithMatchesOf3To5ShowTheCascadesOnASecondListPage()
	{
		Play("SimpleBowl", Mode.Timed, Difficulty.Easy, 10);
		Row(1, 0, 3);
		Host.Frames(5);
		Row(2, 0, 4);
		Host.Frames(5);
		Row(3, -4, 5);
		Host.Frames(5);
		PlayOn(10);
		Host.Frames(94);
		Assert.Equal("Match 3: 1 | Match 4: 1 | Match 5: 1", Stats());
		Host.Frames(92);
		Assert.Equal("Cascades: 2 |  | ", Stats());
		Host.Frames(92);
		Assert.StartsWith("Marbles Dropped: 0 | Match Percentage: ", Stats());
	}

	// 5. The results' buttons: on to the next or previous jar (after Ming the next difficulty; the premium
	// page where the free version stops) and back to the menu.
	[Fact]
	public void PlayNextAndPlayPrevFollowTheJarsAndMainMenuReturnsToTheMenu()
	{
		Play("SimpleBowl", Mode.Elimination, Difficulty.Easy, 180);
		ClearAndPress(Action.PlayNext, "Aquarium");
		ClearAndPress(Action.PlayPrev, "SimpleBowl");
		ClearAndPress(Action.PlayPrev, "PremiumUpgrade2");
		Load("Tiers");
		ClearAndPress(Action.PlayNext, "PremiumUpgrade2");
		Load("Ming");
		ClearAndPress(Action.PlayNext, "SimpleBowl");
		Assert.Equal(Difficulty.Medium, GameState.Instance.GetDifficulty());

		Prime31.IABAndroid.TestDeliverOrders("{\"nonce\":1,\"orders\":[{\"orderId\":\"GPA.1\",\"productId\":\"premium_edition\",\"purchaseState\":0}]}");
		Assert.False(Advertising.isEnabled);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 5));
		Load("SimpleBowl");
		ClearAndPress(Action.PlayPrev, "Ming");
		Assert.Equal(Difficulty.Easy, GameState.Instance.GetDifficulty());
		Load("Tiers");
		ClearAndPress(Action.PlayNext, "Vases");
		ClearAndPress(Action.MainMenu, "MainMenuWeb");
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	static void ClearAndPress(Action action, string level)
	{
		Clear();
		Press(action);
		Assert.Equal(level, Application.loadedLevelName);
	}

	// 6. The Leaderboards scene shows the kept bests of each jar and difficulty on the board of each mode and
	// length that its buttons choose, and a dash where none is kept.
	[Fact]
	public void LeaderboardsShowTheKeptBestsOfTheBoardItsButtonsChoose()
	{
		Play("SimpleBowl", Mode.Race, Difficulty.Easy, 180);
		Clear();
		GameState.Instance.SetPlayMode(Mode.Elimination);
		GameState.Instance.SetDifficulty(Difficulty.Hard);
		Load("Vases");
		Host.Frames(60);
		Clear();

		Load("Leaderboards");
		Host.Frames(1);
		Assert.Equal("0:02/0:02*", Board("Vases", Difficulty.Hard));
		Assert.Equal("-- : --", Board("Vases", Difficulty.Medium));
		Assert.Equal("-- : --", Board("SimpleBowl", Difficulty.Easy));
		Press(Action.RaceLeaderboard);
		Assert.Equal("30", Board("SimpleBowl", Difficulty.Easy));
		Assert.Equal("-----", Board("Vases", Difficulty.Hard));
		Press(Action.Time5LeaderBoard);
		Assert.Equal("-----", Board("SimpleBowl", Difficulty.Easy));
		Press(Action.EliminateLeaderboard);
		Assert.Equal("0:02/0:02*", Board("Vases", Difficulty.Hard));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}
}
