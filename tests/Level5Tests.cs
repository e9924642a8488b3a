using UnityEngine;
using Xunit;

public class Level5Tests
{
	[Fact]
	public void ExpiryClosesAnOpenExit()
	{
		Play.Level(5);
		Play.Do("enter TriggerA PlayerController", "enter TriggerB PlayerController", "enter TriggerC PlayerController", "run 8");
		Assert.InRange(GameObject.Find("Hinge").transform.eulerAngles.y, 114.0f, 115.0f);
		Play.Do("run 23");
		Assert.Equal(0.0f, GameObject.Find("Hinge").transform.eulerAngles.y);
		Play.Do("enter PlayerController Exit", "run 2");
		Assert.Equal(0.0f, GameObject.Find("Hinge").transform.eulerAngles.y);
		Assert.StartsWith("Time Until Room Flooded", GameObject.Find("Countdown").guiText.text);
	}
}
