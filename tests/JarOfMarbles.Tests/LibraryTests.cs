using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The game's own library: timers, achievements, missions, tutorial, leaderboards (issue #13 jobs 4-8).
public class LibraryTests : World
{
	[Fact]
	public void TimersGiveTheirValuesFromTheFrameClock()
	{
		Timers.LerpVector move = new Timers.LerpVector(Vector3.zero, new Vector3(10, 0, 0), 1);
		Timers.LerpVector2D slide = new Timers.LerpVector2D(Vector2.zero, new Vector2(0, 4), 1);
		Timers.LerpFloat fade = new Timers.LerpFloat(1, 0, 1);
		Timers.LerpColor tint = new Timers.LerpColor(Color.black, Color.white, 1);
		Timers.Event ring = new Timers.Event();
		Timers.Elapsed elapsed = new Timers.Elapsed();
		Timers.Wait wait = new Timers.Wait(1);
		Timers.RealDelta delta = new Timers.RealDelta();
		foreach (Timers.Interval timer in new Timers.Interval[] { move, slide, fade, tint, ring })
			timer.StartTimer();
		elapsed.StartTimer();
		int rung = 0;
		ring.RegisterEvent(() => rung++);

		Host.Frames(15);
		Assert.Equal(5, move.Position.x, 3);
		Assert.Equal(2, slide.Position.y, 3);
		Assert.Equal(0.5f, fade.Value, 3);
		Assert.Equal(0.5f, tint.ColorValue.g, 3);
		Assert.Equal(0.5f, elapsed.ElapsedTime, 3);
		Assert.Equal(0.5f, wait.TimeRemaining, 3);
		ring.ProcessEvents();
		Assert.Equal(0, rung);
		Assert.False(move.IsDone || wait.IsDone);
		Assert.Equal(0.5f, delta.Delta, 3);
		Host.Frames(1);
		Assert.Equal(1 / 30f, delta.Delta, 4);

		Host.Frames(16);
		Assert.True(move.IsDone && wait.IsDone);
		Assert.Equal(new Vector3(10, 0, 0), move.Position);
		ring.ProcessEvents();
		Assert.Equal(1, rung);
	}

	static Timers.Interval Started(Timers.TimeDirection direction, Timers.InterpolationStyle style)
	{
		Timers.Interval timer = new Timers.Interval(2);
		timer.SetTimerDirection(direction);
		timer.SetInterpolationStyle(style);
		timer.StartTimer();
		return timer;
	}

	static float[] Ts(Timers.Interval[] timers)
	{
		return Array.ConvertAll(timers, t => (float)Math.Round(t.T, 3));
	}

	[Fact]
	public void IntervalAtAQuarterOfItsTimeGivesTForEachDirectionAndStyle()
	{
		// Forward, Reverse, LoopForward, LoopReverse, LoopPingPong
		Timers.Interval[] directions = Array.ConvertAll((Timers.TimeDirection[])Enum.GetValues(typeof(Timers.TimeDirection)), d => Started(d, Timers.InterpolationStyle.Standard));
		Timers.InterpolationStyle[] styles = { Timers.InterpolationStyle.SmoothWave, Timers.InterpolationStyle.SmoothWaveNormalized, Timers.InterpolationStyle.RampUp, Timers.InterpolationStyle.RampDown, Timers.InterpolationStyle.Bounce };
		Timers.Interval[] styled = Array.ConvertAll(styles, s => Started(Timers.TimeDirection.Forward, s));

		Host.Frames(15);
		Assert.Equal(new[] { 0.25f, 0.75f, 0.25f, 0.75f, 0.25f }, Ts(directions));
		Assert.Equal(new[] { 0.707f, 0.854f, 0.383f, 0.924f, 0.707f }, Ts(styled));

		// past the end: a loop starts again on the next frame, a ping-pong turns back
		Host.Frames(46);
		Assert.Equal(new[] { 1f, 0f, 1f, 0f, 1f }, Ts(directions));
		Host.Frames(1);
		Assert.Equal(0, directions[2].T);
		Host.Frames(14);
		Assert.Equal(0.75f, directions[4].T, 3);

		// an aborted timer counts back from where it was and stops at zero
		Timers.Interval forward = new Timers.Interval(2);
		forward.StartTimer();
		Host.Frames(15);
		forward.Abort();
		Host.Frames(6);
		Assert.Equal(0.15f, forward.T, 3);
		Host.Frames(10);
		Assert.Equal(0, forward.T);
		Assert.False(forward.IsTimerRunning);
	}

	[Fact]
	public void TimeSourcesCountOnTheirOwnClocks()
	{
		Host.Frames(30);
		Timers.Elapsed game = new Timers.Elapsed();
		game.Source = Timers.TimeSource.SinceGameStart;
		Timers.Elapsed real = new Timers.Elapsed();
		real.Source = Timers.TimeSource.RealTime;
		game.StartTimer();
		real.StartTimer();
		Timers.Wait levelWait = new Timers.Wait(1);
		Timers.Wait gameWait = new Timers.Wait(1, Timers.State.None, Timers.TimeSource.SinceGameStart);

		Time.timeScale = 0;
		Host.Frames(15);
		Assert.Equal(0, game.ElapsedTime);
		Assert.Equal(0.5f, real.ElapsedTime, 3);
		Time.timeScale = 1;

		Application.LoadLevel("Blank");
		Host.Frames(31);
		Assert.True(gameWait.IsDone);
		Assert.False(levelWait.IsDone);
		Assert.False(Logged("Assert:"));
		game.Source = Timers.TimeSource.RealTime;
		Assert.True(Logged("Assert: Changing the time source"));
	}

	[Fact]
	public void PersistentIntervalKeepsRunningAcrossARestart()
	{
		Timers.PersistentInterval bonus = new Timers.PersistentInterval("dailybonus", 3600);
		Assert.False(bonus.IsTimerRunning || bonus.IsDone);
		bonus.StartTimer(3600);
		Assert.True(bonus.IsTimerRunning);
		Assert.InRange(bonus.Elapsed, 0, 1);

		Restart();
		bonus = new Timers.PersistentInterval("dailybonus", 3600);
		Assert.True(bonus.IsTimerRunning);
		Assert.False(bonus.IsDone);
		bonus.StartTimer(0);
		Assert.True(bonus.IsDone);
		bonus.StopTimer();
		Assert.False(bonus.IsDone);
		Assert.Equal(0, bonus.Elapsed);
	}

	[Fact]
	public void TimerComponentCountsAndTimedDestroyerRemovesItsObject()
	{
		Timer timer = (Timer)new GameObject("Clock").AddComponent(typeof(Timer));
		GameObject spark = new GameObject("Spark");
		spark.AddComponent(typeof(TimedDestroyer));

		Host.Frames(30);
		Assert.Equal(1, timer.StandardTime(), 3);
		Assert.True(spark);
		timer.StopTimer();
		Host.Frames(3);
		Assert.Equal(1, timer.StandardTime(), 3);
		Assert.False(spark);

		timer.StartTimer();
		Time.timeScale = 0.5f;
		Host.Frames(3);
		Assert.Equal(1, timer.StandardTime(), 3);
	}

	[Fact]
	public void AchievementsAreAwardedAndKeptThroughTheirValues()
	{
		Launch();
		Config.Instance.DB.CreateSubDB("Achievements").AddStringEntry("firstwin", "CgkI_first_win");
		AchievementManager achievements = AchievementManager.Instance;
		List<string> awarded = new List<string>();
		List<float> progress = new List<float>();
		achievements.RegisterCallbacks(item => awarded.Add(item.Name), item => progress.Add(item.Progress));
		AchievementItem win = achievements.AddAchievement(new AchievementItem("firstwin", "First win!", new PersistentBool("achfirstwin", false)));
		AchievementItemProgressive drops = new AchievementItemProgressive("Drops", "Three drops!", "Dropper", "Dropped three", "Locked", "Drop three", 3, new TrackableInt());

		achievements.AwardAchievement("firstwin");
		Assert.True(win.IsAwarded && win.IsRecentlyAwarded);
		Assert.Equal("CgkI_first_win", win.PlatformID);
		drops.Count = 1;
		drops.Count = 2;
		Assert.False(drops.IsAwarded);
		drops.Count = 3;
		Assert.True(drops.IsAwarded && drops.IsRecentlyAwarded);
		Assert.Equal("Dropper", drops.Title);
		Assert.Equal(new[] { "firstwin", "drops" }, awarded);
		Assert.Equal(new[] { 1 / 3f, 2 / 3f, 1 }, progress);
		Assert.Equal(2, achievements.GetCompletedAchievements());
		Assert.Same(drops, achievements.FindAchievement("drops"));

		Restart();
		Launch();
		win = AchievementManager.Instance.AddAchievement(new AchievementItem("firstwin", "First win!", new PersistentBool("achfirstwin", false)));
		Assert.True(win.IsAwarded);
		Assert.Equal(1, AchievementManager.Instance.GetCompletedAchievements());
	}

	[Fact]
	public void AnAchievementKeptInADatabaseStaysAwardedAfterARestart()
	{
		Database save = new Database();
		save.LoadDatabase("$managed\n[Save]\n{\n}\n");
		AchievementManager.Instance.AddAchievement(new AchievementItem("win", "", new DatabaseBool("save", "achwin", false)));
		AchievementManager.Instance.AwardAchievement("win");
		string saved = save.ToString();

		Restart();
		new Database().LoadDatabase(saved);
		int awards = 0;
		AchievementManager.Instance.RegisterCallbacks(item => awards++, null);
		AchievementItem win = AchievementManager.Instance.AddAchievement(new AchievementItem("win", "", new DatabaseBool("save", "achwin", false)));
		Assert.True(win.IsAwarded);
		AchievementManager.Instance.AwardAchievement("win");
		Assert.Equal(0, awards);
	}

	[Fact]
	public void AnAchievementIsAwardedOnlyOnce()
	{
		Launch();
		AchievementManager achievements = AchievementManager.Instance;
		int awards = 0;
		AchievementManager.AchievementCallback count = item => awards++;
		achievements.RegisterCallbacks(count, null);
		AchievementItemProgressive drops = new AchievementItemProgressive("drops", "", "", "", "", "", 3, new TrackableInt());
		AchievementItem win = achievements.AddAchievement(new AchievementItem("win", "", new TrackableBool()));
		Assert.False(win.IsAwarded);

		drops.Count = 3;
		drops.Count = 4;
		drops.Count = 5;
		achievements.AwardAchievement("win");
		achievements.AwardAchievement("win");
		Assert.Equal(2, awards);
		achievements.AwardAchievement("nothing");
		Assert.True(Logged("Unable to find achievement nothing"));

		achievements.UnregisterCallbacks(count, null);
		new AchievementItemProgressive("games", "", "", "", "", "", 1, new TrackableInt()).Count = 1;
		Assert.Equal(2, awards);
	}

	// issue #21, find 1: the award of a progressive achievement reaches its listeners with the new count, awarded
	[Fact]
	public void AProgressiveAchievementReachesItsListenersAwardedWithItsNewCount()
	{
		Launch();
		string seen = null;
		AchievementManager.Instance.RegisterCallbacks(item => seen = ((AchievementItemProgressive)item).Count + " " + item.IsAwarded + " " + item.Title + ": " + item.Description, null);
		AchievementItemProgressive drops = new AchievementItemProgressive("drops", "Three drops!", "Dropper", "Dropped three", "Locked", "Drop three", 3, new TrackableInt());
		drops.Count = 2;
		Assert.Null(seen);
		drops.Count = 3;
		Assert.Equal("3 True Dropper: Dropped three", seen);
	}

	[Fact]
	public void MissionsCountCompleteAndResetInTheirDatabase()
	{
		Database save = new Database();
		MissionManager missions = MissionManager.Instance;
		List<string> done = new List<string>();
		missions.RegisterAwardNotification(item => done.Add(item.Title));
		MissionItem drop = missions.AddMission(new MissionItem(save, "Drop3", null, 0, 3, MissionItem.DifficultyType.Easy, null));
		MissionItem clear = missions.AddMission(new MissionItem(save, "Clear", null, 0, 1, MissionItem.DifficultyType.Medium, drop));

		Assert.Same(drop, missions.GetNextMission());
		drop.IsActive = true;
		Assert.Null(missions.GetNextMission());
		drop.Incr();
		drop.Incr();
		Assert.Equal(66, drop.Progress);
		drop.Incr();
		Assert.True(drop.IsCompleted);
		Assert.Equal(new[] { "Drop3" }, done);
		Assert.Equal(3, new MissionItem(save, "drop3", null, 0, 3, MissionItem.DifficultyType.Easy, null).ProgressCount);
		Assert.Same(clear, missions.GetNextMission());
		Assert.Same(drop, missions.GetMissionByIndex(0));
		Assert.Same(clear, missions.FindMission("Clear"));

		missions.ResetAllMissions();
		Assert.Equal(0, save.GetIntValue("drop3count", -1));
		Assert.False(drop.IsCompleted || drop.IsActive);
		Assert.Equal(0, missions.GetNumActiveMissions());
	}

	[Fact]
	public void OnlyAnActiveMissionCountsAndResetClearsEveryMission()
	{
		MissionManager missions = MissionManager.Instance;
		int notified = 0;
		missions.RegisterAwardNotification(item => notified++);
		MissionItem drop = missions.AddMission(new MissionItem(new Database(), "drop", null, 0, 2, MissionItem.DifficultyType.Easy, null));

		drop.Incr();
		drop.IsActive = true;
		drop.IsOnHold = true;
		drop.Incr();
		Assert.Equal(0, drop.ProgressCount);
		drop.IsOnHold = false;
		drop.Incr();
		drop.Incr();
		drop.Incr();
		Assert.Equal(1, notified);

		// a finished mission put aside is reset too
		drop.IsActive = false;
		missions.ResetAllMissions();
		Assert.Equal(0, drop.ProgressCount);
		Assert.False(drop.IsCompleted);
	}

	[Fact]
	public void TutorialHandsOutItsItemsInOrderAndKeepsThePlace()
	{
		TutorialManager tutorial = TutorialManager.Instance;
		TutorialItem drop = tutorial.AddTutorialItem(new TutorialItem());
		TutorialItem match = tutorial.AddTutorialItem(new TutorialItem());
		TutorialItem score = tutorial.AddTutorialItem(new TutorialItem());
		Assert.Same(drop, tutorial.GetCurrent());

		score.IsCompleted = true;
		Assert.Same(drop, tutorial.GetCurrent());
		drop.IsCompleted = true;
		Assert.Same(match, tutorial.GetCurrent());
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialindex"));

		Restart();
		tutorial = TutorialManager.Instance;
		tutorial.AddTutorialItem(new TutorialItem());
		match = tutorial.AddTutorialItem(new TutorialItem());
		score = tutorial.AddTutorialItem(new TutorialItem());
		Assert.Same(match, tutorial.GetCurrent());
		score.IsCompleted = true;
		match.IsCompleted = true;
		Assert.True(tutorial.IsDone);
		Assert.Null(tutorial.GetCurrent());
		tutorial.Reset();
		Assert.Equal(0, PlayerPrefs.GetInt("tutorialindex"));
	}

	[Fact]
	public void AnEmptyLeaderboardGivesNoItemsAndAFilledOneItsItems()
	{
		Leaderboard board = new Leaderboard("elimination", "Elimination");
		Assert.Empty(board.GetItems);
		LeaderboardItem item = new LeaderboardItem();
		board.AddItem(item);
		Assert.Same(item, Assert.Single(board.GetItems));
	}

	[Fact]
	public void LeaderboardsAreFoundAndRefreshedWithTheirPlatformNames()
	{
		Launch();
		Config.Instance.DB.CreateSubDB("Leaderboards").AddStringEntry("elimination", "CgkI_elimination");
		LeaderboardManager boards = LeaderboardManager.Instance;
		Leaderboard elimination = new Leaderboard("elimination", "Elimination");
		boards.AddLeaderboard(elimination);

		Assert.Same(elimination, boards.FindLeaderboard("elimination"));
		Assert.Null(boards.FindLeaderboard("timed"));
		boards.RefreshLeaderboard("elimination");
		Assert.Equal("CgkI_elimination", elimination.PlatformID);
		Assert.True(Logged("RefreshLeaderboard called but nobody is listening"));
		Assert.False(Logged("Assert: Invalid leaderboard"));
		boards.RefreshLeaderboard("timed");
		Assert.True(Logged("Error: Unable to resolve leaderboard timed"));
	}
}
