using UnityEngine;
using Xunit;

public class Level3Tests
{
	[Fact]
	public void EachActiveButtonOrHallTriggerLowersTheDoorASixthOfItsTravel()
	{
		Play.Level(3);
		Play.Do("enter WhiteButton PlayerController", "enter BlueButton BluePlayerECHO", "enter RedButton RedPlayerECHO", "run 2");
		Assert.InRange(GameObject.Find("Door").transform.position.y, 0.85f, 1.15f);
		Play.Do("enter WhiteHallTrigger PlayerController", "enter BlueHallTrigger BluePlayerECHO", "enter RedHallTrigger RedPlayerECHO", "run 2");
		Assert.InRange(GameObject.Find("Door").transform.position.y, -0.15f, 0.15f);
	}
}
