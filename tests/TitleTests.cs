/*
 * Checks the splash (scene 0) and the intro (scene 1): their fades and timing, the intro's turning
 * light, the load of the next scene, and Escape skipping ahead. Host.Start restarts the game at
 * the splash each time.
 */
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
		// The splash is half faded 2 s into its 4 s, and at 4.1 s the intro is loaded.
		Assert.InRange(GameObject.Find("Splash").guiTexture.color.a, 0.45f, 0.55f);
		Play.Do("run 2.1");
		Assert.Equal(1, Application.loadedLevel);

		Host.Start();
		Play.Do("key Escape");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void IntroFadesInTurnsTheLightFadesOutThenLoadsLevelTwoAndEscapeSkipsIt()
	{
		Host.Start();
		Play.Do("key Escape", "run 4.1");
		Assert.Equal(0.0f, GameObject.Find("Fade").guiTexture.color.a);
		// 4.1 s into the intro the fade-in is done and the light is near 49°.
		Assert.InRange(Play.At("Light").eulerAngles.x, 48.0f, 50.0f);
		// The light turns down from 50 degrees, not over the top.
		Play.Do("run 1.1");
		Assert.InRange(Play.At("Light").eulerAngles.x, 34.0f, 35.0f);
		Assert.Equal(0.0f, Play.At("Light").eulerAngles.y, 1);
		// A second later the light has stopped at about 34.5° and the fade-out has begun, and 3.1
		// s more load scene 2.
		Play.Do("run 1");
		Assert.InRange(Play.At("Light").eulerAngles.x, 34.0f, 35.0f);
		Assert.InRange(GameObject.Find("Fade").guiTexture.color.a, 0.2f, 0.35f);
		Play.Do("run 3.1");
		Assert.Equal(2, Application.loadedLevel);

		Host.Start();
		Play.Do("key Escape", "run 1", "key Escape");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void IntroLoadedFromALevelMenuStillRuns()
	{
		// The menu leaves the time scale at 0.
		Play.Level(2);
		// Opened from the menu, the intro still fades and hands on to scene 2 within 15 s.
		Play.Do("key Escape", "click Level 1", "run 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.InRange(GameObject.Find("Fade").guiTexture.color.a, 0.45f, 0.55f);
		Play.Do("run 15");
		Assert.Equal(2, Application.loadedLevel);
	}
}
