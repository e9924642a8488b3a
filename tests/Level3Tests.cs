/*
 * Plays scene 3 and checks how the buttons and hall triggers lower the door, how the hall lights
 * turn green, how expiry puts them back, and the win at the exit.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 3, the decompression level.
/// </summary>
public class Level3Tests
{
	[Fact]
	public void EachButtonAndHallTriggerLowersTheDoorASixthOfItsTravelUntilTheReset()
	{
		Play.Level(3);
		// Each of the three buttons is held by its own body, so the door aims at 2 - 3 × 1/3 = 1
		// and reaches it about 3 s later.
		Play.Do("enter WhiteButton PlayerController", "enter BlueButton BluePlayerECHO", "enter RedButton RedPlayerECHO", "run 1");
		// A third of a unit a second, however many triggers hold the script.
		Play.AssertAt("Door", 0.0f, 1.67f, 10.0f);
		Play.Do("run 2");
		Assert.InRange(Play.At("Door").position.y, 0.85f, 1.15f);
		Assert.True(GameObject.Find("WhiteButton").audio.isPlaying);
		// With the three hall triggers as well, the target is 0. From 1.0 at a third of a unit a
		// second, the door gets there after 3 of the 3.5 s.
		Play.Do("enter WhiteHallTrigger PlayerController", "enter BlueHallTrigger BluePlayerECHO", "enter RedHallTrigger RedPlayerECHO", "run 3.5");
		Assert.InRange(Play.At("Door").position.y, -0.15f, 0.15f);
		Assert.Equal(Color.green, GameObject.Find("WhiteHallLight").light.color);
		Assert.Equal(Color.green, GameObject.Find("BlueHallLight").light.color);
		Assert.Equal(Color.green, GameObject.Find("RedHallLight").light.color);

		// Expiry raises the door back to 2 and gives each hall light its own colour again.
		Play.Expire();
		Play.Do("run 1");
		Play.AssertAt("Door", 0.0f, 2.0f, 10.0f);
		Assert.Equal(Color.white, GameObject.Find("WhiteHallLight").light.color);
		Assert.Equal(Color.blue, GameObject.Find("BlueHallLight").light.color);
		Assert.Equal(Color.red, GameObject.Find("RedHallLight").light.color);
	}

	[Fact]
	public void AButtonCountsOnlyItsOwnBodyAndReleasesOnExitWhileAHallTriggerStays()
	{
		Play.Level(3);
		// The player on the blue button and in the blue hall trigger moves nothing, because only
		// the blue echo counts for either.
		Play.Do("enter BlueButton PlayerController", "enter BlueHallTrigger PlayerController", "run 1");
		Play.AssertAt("Door", 0.0f, 2.0f, 10.0f);
		Assert.Equal(Color.blue, GameObject.Find("BlueHallLight").light.color);
		Assert.False(GameObject.Find("BlueButton").audio.isPlaying);

		// Both exits are sent, yet the hall light stays green while the button lets go.
		Play.Do("enter BlueButton BluePlayerECHO", "enter BlueHallTrigger BluePlayerECHO", "exit BlueButton BluePlayerECHO", "exit BlueHallTrigger BluePlayerECHO", "run 2");
		// Only the hall trigger counts: the door aims at 2 - 1/3.
		Assert.InRange(Play.At("Door").position.y, 1.55f, 1.8f);
		Assert.Equal(Color.green, GameObject.Find("BlueHallLight").light.color);
	}

	[Fact]
	public void TheExitWinsAndTheMenuRestartsTheLevel()
	{
		Play.Level(3);
		// Reaching the exit shows the win text and starts the screen fade.
		Play.Do("enter PlayerController Exit", "run 0.5");
		Assert.Equal("Room escaped.", Play.Text("Countdown"));
		Assert.True(GameObject.Find("ScreenFade").guiTexture.color.a > 0.0f);
		Assert.Contains("Restart", Engine.drawn);
		Assert.DoesNotContain("Resume", Engine.drawn);
		Play.Do("click Restart", "run 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("Time Until Explosive Decompression: 30", Play.Text("Countdown"));
	}
}
