using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void SplashFadesOverFourSecondsThenLoadsTheIntroAndEscapeSkipsIt()
	{
		Host.Start();
		Play.Do("run 2");
		Assert.Equal(0, Application.loadedLevel);
		Assert.InRange(GameObject.Find("Splash").guiTexture.color.a, 0.45f, 0.55f);
		Play.Do("run 2.1");
		Assert.Equal(1, Application.loadedLevel);

		Host.Start();
		Play.Do("key Escape");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void IntroLoadedFromALevelMenuStillRuns()
	{
		// The menu leaves the time scale at 0.
		Play.Level(2);
		Play.Do("key Escape", "click Level 1", "run 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.InRange(GameObject.Find("Fade").guiTexture.color.a, 0.45f, 0.55f);
		Play.Do("run 15");
		Assert.Equal(2, Application.loadedLevel);
	}
}
