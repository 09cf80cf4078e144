using UnityEngine;
using Xunit;

// The game's date helpers and interval timers in Utils (issue #23).
public class UtilityTests : World
{
	// issue #23, find 10: the date in milliseconds is the date in seconds times a thousand
	// issue #23, find 16: a smooth lerp eases from its start to its end
	[Fact]
	public void DateInMillisecondsAndSmoothLerpsEndWhereTheyShould()
	{
		long before = Utils.DateToSeconds();
		long milliseconds = Utils.DateToMilliSeconds();
		Assert.InRange(milliseconds / 1000, before, Utils.DateToSeconds());

		Utils.LerpFloat fade = new Utils.LerpFloat(0, 10, 1);
		fade.SetInterpolationStyle(Utils.IntervalTimer.InterpolationStyle.Smooth);
		fade.StartTimer();
		Host.Frames(15);
		Assert.Equal(5, fade.Position, 1);
		Host.Frames(20);
		Assert.Equal(10, fade.Position);
	}
}
