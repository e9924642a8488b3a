/*
 * Plays scene 2 through Play's host commands and checks the door, the two computer screens and
 * their lights, the countdown text and the end-of-level menu. Every test starts with
 * Play.Level(2), which restarts the host, so no test depends on what another left behind.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 2, the self-destruct level.
/// </summary>
public class Level2Tests
{
	[Fact]
	public void DoorFollowsItsTriggerAndBothGreenScreensAbortTheSelfDestruct()
	{
		Play.Level(2);
		Play.Do("enter PlayerController DoorTrigger", "run 2.2");
		// Within 2.2 s the door slides from z 5 to 7 while its trigger is held, and it returns to
		// 5 after the exit.
		Play.AssertAt("Door", 0.0f, 1.0f, 7.0f);
		Assert.True(GameObject.Find("Door").audio.isPlaying);
		Play.Do("exit PlayerController DoorTrigger", "run 2.2");
		Play.AssertAt("Door", 0.0f, 1.0f, 5.0f);

		// The red echo leaves again, but the player stays on the button, so the right screen stays
		// green: a button holds while any body remains on it.
		Play.Do("enter PlayerController RightComputerControlButton", "enter RedPlayerECHO RightComputerControlButton", "exit RedPlayerECHO RightComputerControlButton", "run 0.1");
		Assert.Equal(Color.green, GameObject.Find("RScreenSpotlight").light.color);
		Assert.Equal(Color.green, GameObject.Find("RScreenPointlight").light.color);
		Assert.Equal(Color.red, GameObject.Find("LScreenSpotlight").light.color);
		// One green screen alone does not win.
		Assert.StartsWith("Time Until Self Destruct", Play.Text("Countdown"));
		// Once the last body leaves, both right-hand lights go back to red.
		Play.Do("exit PlayerController RightComputerControlButton");
		Assert.Equal(Color.red, GameObject.Find("RScreenSpotlight").light.color);
		Assert.Equal(Color.red, GameObject.Find("RScreenPointlight").light.color);

		// With the player on the right button and the blue echo on the left at the same time, both
		// screens are green and the level is won.
		Play.Do("enter PlayerController RightComputerControlButton", "enter BluePlayerECHO LeftComputerControlButton", "run 0.1");
		Assert.Equal("Self destruct aborted.", Play.Text("Countdown"));
		Assert.Equal("DestructGreen", GameObject.Find("RightScreen").renderer.material.GetTexture("_MainTex").name);
		Assert.Equal("DestructGreen", GameObject.Find("LeftScreen").renderer.material.GetTexture("_MainTex").name);
		Assert.False(GameObject.Find("Ceiling").audio.isPlaying);
		// A win stops time and shows a menu with Restart but no Resume.
		Assert.Equal(0.0f, Time.timeScale);
		Assert.Contains("Restart", Engine.drawn);
		Assert.DoesNotContain("Resume", Engine.drawn);
		Play.Do("click Restart", "run 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(GameObject.Find("Ceiling").audio.isPlaying);
		Assert.Equal("Time Until Self Destruct: 15", Play.Text("Countdown"));
	}

	[Fact]
	public void ExpiryClosesTheDoorAndPutsTheCrateBackAndADoorAskedToOpenMeanwhileStaysShut()
	{
		Play.Level(2);
		Play.Do("enter PlayerController DoorTrigger", "move Crate 4 0.5 4", "run 1");
		Play.Expire();
		Play.Do("run 0.1");
		Play.AssertAt("Door", 0.0f, 1.0f, 5.0f);
		Play.AssertAt("Crate", 2.0f, 0.5f, 2.0f);

		// On a fresh load, Open is called straight after Reset with no frame between, and the door
		// neither moves nor sounds during the next second.
		Play.Level(2);
		DoorController.Reset();
		DoorController.Open();
		Play.Do("run 1");
		Play.AssertAt("Door", 0.0f, 1.0f, 5.0f);
		Assert.False(GameObject.Find("Door").audio.isPlaying);
	}

	[Fact]
	public void AScreenButtonOfAnotherNameIsReported()
	{
		Play.Level(2);
		GameObject.Find("Crate").AddComponent<TriggerMonitor>();
		GameObject.Find("Crate").AddComponent<AudioSource>();
		// The crate now carries the button script under an unrecognised name, so entering it
		// prints the error and leaves both screens red.
		Assert.Contains("error: UNKNOWN SPOTLIGHT TRIGGER", Play.Output("enter PlayerController Crate"));
		Assert.Equal(Color.red, GameObject.Find("RScreenSpotlight").light.color);
		Assert.Equal(Color.red, GameObject.Find("LScreenSpotlight").light.color);
	}
}
