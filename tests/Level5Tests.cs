/*
 * Plays scene 5: the three switch panels and their door lights, the exit hinge they open, the
 * rising water and the two lift terminals, and what expiry puts back. The constructor gives each
 * test its own freshly loaded level.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 5, the flood level.
/// </summary>
public class Level5Tests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this loads level 5 before each one.
	/// </summary>
	public Level5Tests()
	{
		Play.Level(5);
	}

	[Fact]
	public void SwitchPanelsCycleAndAllThreeGreenOpenTheExitToThePlayerOnly()
	{
		// The player at the exit does not win while the panels are off. Entering trigger A turns
		// its display, its light and its door lights green and raises lever A from 6.8 to 7.3.
		Play.Do("enter PlayerController Exit", "enter TriggerA PlayerController", "run 0.1");
		Assert.StartsWith("Time Until Room Flooded", Play.Text("Countdown"));
		Assert.Equal(Color.green, GameObject.Find("DisplayA").renderer.material.color);
		Assert.Equal(Color.green, GameObject.Find("DLightA").light.color);
		Assert.Equal(Color.green, GameObject.Find("DoorLightA").renderer.material.color);
		Assert.Equal(Color.green, GameObject.Find("DoorPointLightA").light.color);
		Play.AssertAt("LeverA", 4.0f, 7.3f, -11.95f);

		// A second entry while on or cooling down is ignored.
		Play.Do("enter TriggerA PlayerController", "run 3");
		// About 3 s later panel A is cooling down: the display and light are yellow, its door
		// light is already red, and the lever has slipped just below 7.3.
		Assert.Equal(Color.yellow, GameObject.Find("DisplayA").renderer.material.color);
		Assert.Equal(Color.yellow, GameObject.Find("DLightA").light.color);
		Assert.Equal(Color.red, GameObject.Find("DoorLightA").renderer.material.color);
		Assert.InRange(Play.At("LeverA").position.y, 7.2f, 7.3f);
		// This entry also falls in the cooldown. By about 6 s after switching on, the panel is red
		// again and the lever is back at 6.8.
		Play.Do("enter TriggerA PlayerController", "run 3");
		Assert.Equal(Color.red, GameObject.Find("DisplayA").renderer.material.color);
		Assert.Equal(Color.red, GameObject.Find("DLightA").light.color);
		Play.AssertAt("LeverA", 4.0f, 6.8f, -11.95f);

		// All three panels on at once swing the hinge to 114°.
		Play.Do("enter TriggerA PlayerController", "enter TriggerB BluePlayerECHO", "enter TriggerC RedPlayerECHO", "run 6");
		Assert.Equal(114.0f, Play.At("Hinge").eulerAngles.y, 0);
		// Only the player, not an echo, can escape through the open exit.
		Play.Do("enter BluePlayerECHO Exit", "run 0.1");
		Assert.StartsWith("Time Until Room Flooded", Play.Text("Countdown"));
		Play.Do("enter PlayerController Exit", "run 0.1");
		Assert.Equal("Room escaped.", Play.Text("Countdown"));
		Assert.Contains("Restart", Engine.drawn);
		Play.Do("click Restart", "run 0.1");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ARestartedLevelStartsWithThePanelsOffAndTheLeversAtRest()
	{
		// The level is won with all three panels on, then restarted and run for 7.5 s. The levers
		// at 6.8 and the red displays show the panels at rest in the reloaded level, and trigger A
		// still switches on afterwards.
		Play.Do("enter TriggerA PlayerController", "enter TriggerB BluePlayerECHO", "enter TriggerC RedPlayerECHO", "run 0.2");
		Play.Do("enter PlayerController Exit", "run 0.1");
		Assert.Equal("Room escaped.", Play.Text("Countdown"));
		Play.Do("click Restart", "run 7.5");
		foreach (string sPanel in new[] { "A", "B", "C" })
		{
			Assert.Equal(6.8f, Play.At("Lever" + sPanel).position.y, 0.01f);
			Assert.Equal(Color.red, GameObject.Find("Display" + sPanel).renderer.material.color);
		}
		Play.Do("enter TriggerA PlayerController", "run 0.1");
		Play.AssertAt("LeverA", 4.0f, 7.3f, -11.95f);
		Assert.Equal(Color.green, GameObject.Find("DisplayA").renderer.material.color);
	}

	[Fact]
	public void WaterRisesAndTheActiveLiftsTerminalCarriesItsBodyUp()
	{
		// The water climbs to about 1.0 in 3 s. Terminal 2 is not yet the active one, so the red
		// echo standing there is not carried and no sound plays.
		Play.Do("enter RedPlayerECHO Term2Trigger", "run 3");
		Assert.InRange(Play.At("Water").position.y, 1.0f, 1.15f);
		Assert.Null(Play.At("RedPlayerECHO").parent);
		Assert.False(GameObject.Find("Term2Trigger").audio.isPlaying);

		// At the active terminal 1 the player is parented to lift A and the terminal's sound
		// plays.
		Play.Do("enter PlayerController Term1Trigger", "run 1");
		Play.AssertAt("LiftA", 0.0f, 0.0f, -5.0f);
		Assert.Equal("LiftA", Play.At("PlayerController").parent.name);
		Assert.True(GameObject.Find("Term1Trigger").audio.isPlaying);
		// A 4 second delay, then a unit a second.
		Play.Do("run 6");
		// Seven seconds after the entry, 4 s of delay followed by 3 s at a unit a second puts lift
		// A at 3.
		Play.AssertAt("LiftA", 0.0f, 3.0f, -5.0f);
		Play.Do("run 3.5");
		// Another 3.5 s would give 6.5, but the lift stops at 6 with the player standing at 7.
		Play.AssertAt("LiftA", 0.0f, 6.0f, -5.0f);
		Play.AssertAt("PlayerController", 0.0f, 7.0f, 0.0f);
		// Leaving the lift top unparents the player where it stands.
		Play.Do("exit PlayerController LiftTop", "run 0.1");
		Assert.Null(Play.At("PlayerController").parent);
		Play.AssertAt("PlayerController", 0.0f, 7.0f, 0.0f);

		// The toggle swaps the monitor textures and moves the active-terminal light, making
		// terminal 2 active.
		Play.Do("enter PlayerController ToggleTerminal");
		Assert.Equal("LiftRed", GameObject.Find("Monitor1").renderer.material.GetTexture("_MainTex").name);
		Assert.Equal("LiftGreen", GameObject.Find("Monitor2").renderer.material.GetTexture("_MainTex").name);
		Play.AssertAt("ActiveTerminalLight", 0.0f, 5.75f, 0.0f);
		// Now terminal 1 carries nobody, while terminal 2 carries the red echo on lift B, and
		// lifts B and C both rise to 6.
		Play.Do("enter BluePlayerECHO Term1Trigger", "enter RedPlayerECHO Term2Trigger", "run 10.5");
		Assert.Null(Play.At("BluePlayerECHO").parent);
		Assert.Equal("LiftB", Play.At("RedPlayerECHO").parent.name);
		Play.AssertAt("LiftB", -5.0f, 6.0f, 5.0f);
		Play.AssertAt("LiftC", 5.0f, 6.0f, 5.0f);
	}

	[Fact]
	public void ExpiryPutsLiftsSwitchesWaterDoorLightsAndTheExitBack()
	{
		// A scene whose water starts lower and away from the origin.
		Play.Do("key Escape", "click Level 5", "move Water 2 -3 1", "run 0.1");
		// One body switches on all three panels and, after the toggle, rides terminal 2's lift up.
		Play.Do("enter TriggerA PlayerController", "enter TriggerB PlayerController", "enter TriggerC PlayerController", "enter PlayerController ToggleTerminal", "enter PlayerController Term2Trigger", "run 10.5");
		Assert.Equal(114.0f, Play.At("Hinge").eulerAngles.y, 0);
		Play.AssertAt("LiftB", -5.0f, 6.0f, 5.0f);
		// Panel A is switched on again just before expiry, so the reset has to turn off a panel
		// that is freshly on.
		Play.Do("run 16.5", "enter TriggerA PlayerController");
		Play.Expire();
		Play.Do("run 0.1");
		// Expiry closes the hinge, lowers lifts B and C, makes terminal 1 active again, turns
		// panel A and its door light red, drops the lever and puts the water back at this scene's
		// own start.
		Assert.Equal(0.0f, Play.At("Hinge").eulerAngles.y);
		Play.AssertAt("LiftB", -5.0f, 0.0f, 5.0f);
		Play.AssertAt("LiftC", 5.0f, 0.0f, 5.0f);
		Assert.Equal("LiftGreen", GameObject.Find("Monitor1").renderer.material.GetTexture("_MainTex").name);
		Assert.Equal(Color.red, GameObject.Find("DisplayA").renderer.material.color);
		Assert.Equal(Color.red, GameObject.Find("DoorLightA").renderer.material.color);
		Play.AssertAt("LeverA", 4.0f, 6.8f, -11.95f);
		Play.AssertAt("Water", 2.0f, -3.0f, 1.0f);

		// After the reset the panels are off, so the exit neither opens nor wins.
		Play.Do("enter PlayerController Exit", "run 2");
		Assert.Equal(0.0f, Play.At("Hinge").eulerAngles.y);
		Assert.StartsWith("Time Until Room Flooded", Play.Text("Countdown"));
	}

	[Fact]
	public void ADoorLightOtherThanABOrCThrows()
	{
		// TurnOn accepts only the panel names A, B and C.
		Assert.Throws<ArgumentOutOfRangeException>(() => L5DoorController.TurnOn("D"));
	}
}
