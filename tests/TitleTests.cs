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
}
