using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Playing a jar (issue #9, and the drop check of issue #5): a jar level built by Scenes.Jar, played through the
// game's own classes; the tests place the marbles themselves where a job needs a known jar.
public class JarTests : World
{
	static readonly Vector3 DropLine = new Vector3(0, 24, 0);
	static readonly Vector3 NextBall = new Vector3(9, 24, 0);

	// The game launched, its marbles made while the player is in the menus, then a jar level loaded in the given
	// mode; its emitter will pour the given number of marbles in the next frame.
	static BallRenderer OpenJar(GameState.GamePlayMode mode, int marbles)
	{
		Launch();
		Host.Frames(100);
		LoadJar(mode, marbles);
		return BallRenderer.Instance;
	}

	static void LoadJar(GameState.GamePlayMode mode, int marbles)
	{
		GameState.Instance.SetPlayMode(mode);
		Application.LoadLevel("SimpleBowl");
		Host.Frames(1);
		((BallEmitter)Object.FindObjectOfType(typeof(BallEmitter))).numBalls = marbles;
	}

	// Marbles of one colour side by side on the jar's floor, touching.
	static void Row(BallRenderer balls, int type, float x, int count)
	{
		for (int i = 0; i < count; i++)
			balls.AllocateBall(type, new Vector3(x + i * 2, 1, 0));
	}

	static BallUpdater MarbleAt(Vector3 pos)
	{
		foreach (BallUpdater marble in (BallUpdater[])Object.FindObjectsOfType(typeof(BallUpdater)))
			if ((marble.transform.position - pos).magnitude < 0.1f)
				return marble;
		return null;
	}

	static string Text(System.Type hud)
	{
		return ((TextMesh)((Component)Object.FindObjectOfType(hud)).GetComponent(typeof(TextMesh))).text;
	}

	static List<AudioSource> Playing(AudioClip clip)
	{
		List<AudioSource> playing = new List<AudioSource>();
		foreach (AudioSource source in (AudioSource[])Object.FindObjectsOfType(typeof(AudioSource)))
			if (source.isPlaying && source.clip == clip)
				playing.Add(source);
		return playing;
	}

	// The jar's buttons: the in-game menu and pause buttons on the HUD, Back and Restart in the menu it opens.
	static void JarButtons()
	{
		GameObject menu = ((DropController)Object.FindObjectOfType(typeof(DropController))).inGameMenuPrefab;
		Button(new GameObject("Menu"), ManualButton.ButtonAction.InGameMenu, 20);
		Button(new GameObject("Pause"), ManualButton.ButtonAction.PauseGame, 15);
		Button(new GameObject("Resume"), ManualButton.ButtonAction.UnPauseGame, 10);
		Button(Scenes.Prefab("Back"), ManualButton.ButtonAction.Back, 5).transform.parent = menu.transform;
		Button(Scenes.Prefab("Restart"), ManualButton.ButtonAction.Restart, 0).transform.parent = menu.transform;
	}

	static GameObject Button(GameObject button, ManualButton.ButtonAction action, float y)
	{
		button.transform.position = new Vector3(20, y, 0);
		((BoxCollider)button.AddComponent(typeof(BoxCollider))).size = new Vector3(8, 3, 1);
		button.AddComponent(typeof(MeshRenderer));
		((ManualButton)button.AddComponent(typeof(ManualButton))).action = action;
		return button;
	}

	// 1. Filling the jar
	[Fact]
	public void LoadingAJarResetsTheScoreAndPoursTheMarbles()
	{
		Launch();
		Host.Frames(100);
		GameState.Instance.AddScore(500);
		LoadJar(GameState.GamePlayMode.Freestyle, 10);
		Assert.Equal(0, GameState.Instance.GetScore());

		BallRenderer balls = BallRenderer.Instance;
		Host.Frames(1);
		Assert.Equal(10 + 2, balls.GetNumActiveBalls());	// poured, and the two waiting above the jar
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 2. Dropping a marble (and issue #5)
	[Fact]
	public void DropButtonOverTheJarDropsTheHangingMarbleAtThePointerAndAnnouncesTheNext()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		Row(balls, 1, -5, 1);
		Row(balls, 2, 5, 1);
		Host.Frames(2);
		BallUpdater hanging = MarbleAt(DropLine);
		BallUpdater announced = MarbleAt(NextBall);
		int type = hanging.GetBallType();

		Host.Click(new Vector3(3, 24, 0));
		Host.Frames(15);

		Assert.Equal(3, hanging.transform.position.x, 2);
		Assert.True(hanging.transform.position.y < 20);
		Assert.Equal(type, hanging.GetBallType());
		Assert.Equal(1, GameState.Instance.GetNumDroppedBalls());
		Assert.Same(announced, MarbleAt(new Vector3(3, 24, 0)));
		Assert.NotNull(MarbleAt(NextBall));
		Assert.NotSame(announced, MarbleAt(NextBall));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 3. Match and score
	[Fact]
	public void ThreeTouchingMarblesOfOneColourBurstAndScore30()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Timed, 0);
		Row(balls, 2, -2, 3);
		Host.Frames(3);

		Assert.Equal(2, balls.GetNumActiveBalls());		// only the two waiting above the jar are left
		Assert.Equal(30, GameState.Instance.GetScore());
		Assert.Equal(2, GameState.Instance.GetBallMultiplier());
		Assert.Equal(1, GameState.Instance.GetRecordedMatches(3));
		Assert.Equal("30", Text(typeof(ScoreChing)));
		Mesh burst = ((MeshFilter)EffectRenderer.Instance.GetComponent(typeof(MeshFilter))).mesh;
		Assert.Contains(burst.vertices, v => v != Vector3.zero);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 4. A lost marble
	[Fact]
	public void AMarbleOnTheBallDestroyerLeavesTheJarCosts10AndCountsAsADump()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		Row(balls, 1, -4, 1);
		Host.Frames(2);
		GameObject lost = balls.AllocateBall(2, new Vector3(20, -8, 0));
		Host.Frames(30);

		Assert.False(lost.active);
		Assert.Equal(1 + 2, balls.GetNumActiveBalls());
		Assert.Equal(-10, GameState.Instance.GetScore());
		Assert.Equal(1, GameState.Instance.GetNumDumps());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 5. The HUD
	[Fact]
	public void HudShowsScoreCountDownModeAndMarblesRemaining()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Timed, 0);
		GameState.Instance.SetGameTime(180);
		Row(balls, 1, -5, 2);
		Row(balls, 2, 1, 2);
		Host.Frames(31);
		Assert.Equal("Score 0", Text(typeof(UpdateScore)));
		Assert.Equal("Time 2:59", Text(typeof(UpdateTime)));
		Assert.Equal("Fixed Time", Text(typeof(UpdateGameType)));
		Assert.Equal("Marbles Remaining: 6", Text(typeof(UpdateMarblesRemaining)));

		balls.AllocateBall(2, new Vector3(5, 1, 0));
		Host.Frames(3);
		Assert.Equal("Score 30", Text(typeof(UpdateScore)));
		Assert.Equal("Marbles Remaining: 4", Text(typeof(UpdateMarblesRemaining)));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 6. Sound
	[Fact]
	public void DropAndMatchPlayTheirSoundsAtTheFxVolumeAndTheJarHasItsAmbientTrack()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		GameState.Instance.SetSoundFXState(true, 0.5f);
		Row(balls, 1, -5, 1);
		Host.Frames(60);
		AudioManager audio = AudioManager.Instance;

		Host.Click(new Vector3(0, 24, 0));
		List<AudioSource> drop = Playing(audio.marbleDrop);
		Assert.Single(drop);
		Assert.Equal(0.5f, drop[0].volume);
		Row(balls, 2, 1, 3);
		Host.Frames(3);
		List<AudioSource> match = Playing(audio.match3);
		Assert.Single(match);
		Assert.Equal(0.5f * 0.75f, match[0].volume);
		Assert.Single(Playing(audio.zenGardenAmbient));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// 7. In-game menu, pause and restart
	[Fact]
	public void InGameMenuAndPauseStopTheGameTimeAndRestartReloadsWithAFreshScore()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		JarButtons();
		Row(balls, 1, -5, 1);
		Row(balls, 2, 1, 3);
		Host.Frames(30);
		Assert.Equal(30, GameState.Instance.GetScore());

		Host.Click(ManualButton.ButtonAction.InGameMenu);
		float time = GameState.Instance.GetCurrentGameTime();
		Host.Frames(30);
		Assert.Equal(time, GameState.Instance.GetCurrentGameTime());
		Host.Click(ManualButton.ButtonAction.Back);
		Assert.Null(Host.Button(ManualButton.ButtonAction.Back));
		Host.Frames(30);
		Assert.True(GameState.Instance.GetCurrentGameTime() > time + 0.9f);

		Host.Click(ManualButton.ButtonAction.PauseGame);
		time = GameState.Instance.GetCurrentGameTime();
		Host.Frames(30);
		Assert.Equal(time, GameState.Instance.GetCurrentGameTime());
		Host.Click(ManualButton.ButtonAction.UnPauseGame);
		Host.Frames(30);
		Assert.True(GameState.Instance.GetCurrentGameTime() > time + 0.9f);

		Host.Click(ManualButton.ButtonAction.InGameMenu);
		Host.Click(ManualButton.ButtonAction.Restart);
		Host.Frames(1);
		Assert.Null(Host.Button(ManualButton.ButtonAction.InGameMenu));	// the jar was built anew
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GameState.Instance.GetScore());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	// The rules the jobs rest on

	[Fact]
	public void TheDropSpeedOptionSpeedsTheReleasedMarblesFall()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		Row(balls, 1, -5, 1);
		int[] frames = new int[2];
		for (int speed = 0; speed < 2; speed++)
		{
			GameState.Instance.SetGameSpeed(speed);
			Host.Frames(60);
			BallUpdater hanging = MarbleAt(DropLine);
			Host.Click(new Vector3(3 * speed, 24, 0));
			for (frames[speed] = 2; hanging.transform.position.y > 1.5f && frames[speed] < 100; frames[speed]++)
				Host.Frames(1);
		}
		Assert.True(frames[1] < frames[0] - 10, frames[0] + " and " + frames[1] + " frames");
	}

	[Fact]
	public void ADumpedMarbleCostsTenSecondsInARaceButNotInElimination()
	{
		Launch();
		Host.Frames(100);
		BallRenderer balls = BallRenderer.Instance;
		foreach (GameState.GamePlayMode mode in new[] { GameState.GamePlayMode.Race, GameState.GamePlayMode.Elimination })
		{
			LoadJar(mode, 0);
			Row(balls, 1, -4, 1);
			Host.Frames(2);
			balls.AllocateBall(2, new Vector3(20, -8, 0));
			Host.Frames(30);
			Assert.Equal(1, GameState.Instance.GetNumDumps());
			Assert.InRange(GameState.Instance.GetCurrentGameTime(), mode == GameState.GamePlayMode.Race ? 10 : 0, mode == GameState.GamePlayMode.Race ? 12 : 2);
		}
	}

	[Fact]
	public void PairsDoNotBurstCascadesRaiseTheMultiplierBigMatchesCheerAndADropStartsANewChain()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Timed, 0);
		Row(balls, 1, -5, 2);
		Host.Frames(2);		// the marbles waiting to drop take the pair's colour, the only one in the jar
		Row(balls, 2, 1, 3);
		Host.Frames(3);
		Row(balls, 3, -1, 4);
		Host.Frames(3);
		Assert.Equal(30 + 60 * 2, GameState.Instance.GetScore());
		Assert.Equal(3, GameState.Instance.GetBallMultiplier());
		Assert.Equal("Awesome", Text(typeof(RewardText)));
		Assert.Equal(2 + 2, balls.GetNumActiveBalls());

		Host.Click(new Vector3(-4, 24, 0));
		Host.Frames(90);
		Assert.Equal(150 + 30, GameState.Instance.GetScore());
		Assert.Equal(2, GameState.Instance.GetRecordedMatches(3));
		Assert.Equal(1, GameState.Instance.GetRecordedMatches(4));
		Assert.Equal(2, GameState.Instance.GetNumFirstMatches());
		Assert.Equal(1, GameState.Instance.GetNumCascades());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void AMarbleFallenFarLeavesWithoutPenaltyAndNoDumpCountsWhenNoGameRuns()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		Row(balls, 1, -4, 1);
		Host.Frames(2);
		GameObject fallen = balls.AllocateBall(2, new Vector3(0, -150, 0));
		Host.Frames(2);
		Assert.False(fallen.active);
		Assert.Equal(0, GameState.Instance.GetScore());

		LoadJar(GameState.GamePlayMode.Freestyle, 0);
		balls.AllocateBall(2, new Vector3(20, -8, 0));
		Host.Frames(30);
		Assert.Equal(0, GameState.Instance.GetScore());
		Assert.Equal(0, GameState.Instance.GetNumDumps());
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void OnlyFreestyleAndTimedJarsAreToppedUp()
	{
		Launch();
		Host.Frames(100);
		BallRenderer balls = BallRenderer.Instance;
		foreach (GameState.GamePlayMode mode in new[] { GameState.GamePlayMode.Freestyle, GameState.GamePlayMode.Timed, GameState.GamePlayMode.Elimination })
		{
			LoadJar(mode, 0);
			for (int type = 0; type < 4; type++)
				balls.AllocateBall(type, new Vector3(-5 + type * 3, 1, 0));
			Host.Frames(2);
			((BallEmitter)Object.FindObjectOfType(typeof(BallEmitter))).numBalls = 2;	// a top-up pours half of it
			Host.Frames(30);
			Assert.Equal(mode == GameState.GamePlayMode.Elimination ? 4 + 2 : 4 + 2 + 1, balls.GetNumActiveBalls());
		}
	}

	[Fact]
	public void TheLaserShowsWhileAMarbleIsHeldOnlyWithTheOptionOn()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		Row(balls, 1, -5, 1);
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(2, 24, 0));
		Host.Frames(3);
		Assert.False(Laser(balls));

		Input.SetButton("Drop", true);
		Host.Frames(3);
		Assert.True(Laser(balls));
		GameState.Instance.SetLaserPointerState(false);
		Host.Frames(1);
		Assert.False(Laser(balls));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	static bool Laser(BallRenderer balls)
	{
		return System.Array.Exists(balls.mesh.vertices, v => v.z == -5f);
	}

	[Fact]
	public void EliminationHudCountsUpShowsTheBestTimeAndHidesTheScoreAndTheNextBall()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		GameObject best = new GameObject("Best Time");
		best.AddComponent(typeof(TextMesh));
		((UpdateTime)best.AddComponent(typeof(UpdateTime))).bestTime = true;
		GameState.Instance.SetNextBallState(false);
		Row(balls, 1, -5, 1);
		Host.Frames(61);
		Assert.Equal("Time 0:02", Text(typeof(UpdateTime)));
		Assert.Equal("Best:  --:--", ((TextMesh)best.GetComponent(typeof(TextMesh))).text);
		Assert.Null(Object.FindObjectOfType(typeof(UpdateScore)));
		Assert.Equal(100, ((Component)Object.FindObjectOfType(typeof(NextBallTextTracker))).transform.position.y);
		Assert.Null(MarbleAt(NextBall));

		GameState.Instance.SetBestTime(75);
		Host.Frames(30);
		Assert.Equal("Best:  1:15", ((TextMesh)best.GetComponent(typeof(TextMesh))).text);
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void EffectsAreSilentWithTheFxOptionOffAndTheAmbientTrackFollowsTheThemeAndMusicOption()
	{
		BallRenderer balls = OpenJar(GameState.GamePlayMode.Elimination, 0);
		GameState.Instance.SetSoundFXState(false, 1);
		GameState.Instance.SetThemeBackground(GameState.ThemeBackground.Beach);
		Row(balls, 1, -5, 1);
		Host.Frames(60);
		Host.Click(new Vector3(0, 24, 0));
		Host.Frames(10);
		Row(balls, 2, 1, 3);
		Host.Frames(3);

		AudioManager audio = AudioManager.Instance;
		Assert.Equal(1, GameState.Instance.GetRecordedMatches(3));
		foreach (AudioSource source in (AudioSource[])Object.FindObjectsOfType(typeof(AudioSource)))
			Assert.True(!source.isPlaying || source.clip == audio.beachAmbient, source.name + " plays");
		Assert.Single(Playing(audio.beachAmbient));

		GameState.Instance.SetMusicState(false, 1);
		Host.Frames(40);
		Assert.Empty(Playing(audio.beachAmbient));
	}
}
