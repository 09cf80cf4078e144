using UnityEngine;
using Xunit;

public class LaunchTests : World
{
	[Fact]
	public void FirstSceneStartsTheHelpersWithTheConfigKeys()
	{
		Launch();
		Assert.Equal("/torrelio/droid", Config.Instance.DB.Path);
		Assert.True(GameSaver.Instance.EncryptionEnabled);
		Assert.Equal(Localize.SupportedLanguages.English, Localize.Instance.GetCurrentLanguage());
		Assert.True(Logged("Store Key: YOUR_GOOGLE_PLAY_LICENSE_KEY"));
		Assert.True(Logged("TapjoyAndroid.init(YOUR_TAPJOY_APP_ID"));
		Assert.True(Logged("ChartBoostAndroid.init(YOUR_CHARTBOOST_APP_ID"));
		Assert.True(Logged("FlurryAndroid.onStartSession(YOUR_FLURRY_API_KEY)"));
		Assert.False(LoggedErrors(), string.Join("\n", Debug.Messages));
	}

	[Fact]
	public void SplashLeadsToInstructionsOnTheFirstRunAndToTheMenuAfter()
	{
		Launch();
		Assert.True(Host.RunUntilLoaded("Instructions", 200));

		Host.Click(ManualButton.ButtonAction.MainMenu);
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 10));
		Host.Frames(2);

		Restart();
		Launch();
		Assert.True(Host.RunUntilLoaded("MainMenuWeb", 200));
	}
}
