/*
 * Plays scene 4: the crane with its claw and ball, the fire light, the weighing plate that opens
 * the door, and the win at the exit. The reset after expiry must put all of them back.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Scene 4, the fire level.
/// </summary>
public class Level4Tests
{
	[Fact]
	public void CraneCarriesTheBallTheClawFreesItTheFireGrowsAndTheResetPutsThemBack()
	{
		Play.Level(4);
		// The ball starts fully frozen.
		Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("Ball").rigidbody.constraints);
		GameObject oLeftRelease = GameObject.Find("LClawRelease");
		GameObject oRightRelease = GameObject.Find("RClawRelease");
		// The claw button swings the claws to 45° and 315° and frees the ball on every axis but z.
		// The crane keeps running because the player stays in its trigger after the blue echo
		// leaves.
		Play.Do("enter PlayerController ClawButton", "enter PlayerController CraneTrigger", "enter BluePlayerECHO CraneTrigger", "exit BluePlayerECHO CraneTrigger", "move Crate 5 0.5 5", "run 1");
		Assert.InRange(Play.At("LeftClaw").eulerAngles.z, 45.0f, 46.0f);
		Assert.InRange(Play.At("RightClaw").eulerAngles.z, 314.0f, 315.0f);
		Assert.Equal(RigidbodyConstraints.FreezePositionZ, GameObject.Find("Ball").rigidbody.constraints);
		Assert.True(GameObject.Find("CraneTrigger").audio.isPlaying);

		Play.Do("run 27.5", "exit PlayerController CraneTrigger");
		// These are switched off by hand here; the reset must turn them back on.
		oLeftRelease.SetActive(false);
		oRightRelease.SetActive(false);
		// After 28.5 s the crane has carried the ball to z 8, and the fire has grown to about 7.6.
		Play.AssertAt("Crane", -2.0f, 24.0f, 8.0f);
		Play.AssertAt("Ball", -2.0f, 22.09046f, 8.0f);
		Assert.InRange(GameObject.Find("FireLight").light.intensity, 7.55f, 7.7f);

		// Expiry returns the crane and the ball to z -5.85, freezes the ball again, puts the crate
		// at (3, 0.5, 0) and drops the fire to nearly 0.
		Play.Expire();
		Play.Do("run 0.1");
		Play.AssertAt("Crane", -2.0f, 24.0f, -5.854707f);
		Assert.True(oLeftRelease.activeSelf && oRightRelease.activeSelf);
		Play.AssertAt("Ball", -2.0f, 22.09046f, -5.854707f);
		Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("Ball").rigidbody.constraints);
		Play.AssertAt("Crate", 3.0f, 0.5f, 0.0f);
		Assert.InRange(GameObject.Find("FireLight").light.intensity, 0.0f, 0.05f);
	}

	[Fact]
	public void ThePlateCountsAllButThePlankAndHoldsTheDoorOpenFromThreeUntilTwo()
	{
		Play.Level(4);
		// The plank is not counted, so three objects show 2/3 and the door stays at z 10.
		Play.Do("enter Box1 WeighingPlate", "enter Plank WeighingPlate", "enter Box2 WeighingPlate", "run 1");
		Assert.Equal("Objects on weighing plate: 2/3", Play.Text("WeightCountText"));
		Play.AssertAt("Door", 0.0f, 1.0f, 10.0f);
		// The third box makes 3/3, and the door slides to z 12 within 2.5 s.
		Play.Do("enter Box3 WeighingPlate", "run 2.5");
		Assert.Equal("Objects on weighing plate: 3/3", Play.Text("WeightCountText"));
		Play.AssertAt("Door", 0.0f, 1.0f, 12.0f);

		// The crate coming and going and the plank leaving change neither the count nor the door.
		Play.Do("enter Crate WeighingPlate", "exit Crate WeighingPlate", "exit Plank WeighingPlate", "run 1");
		Assert.Equal("Objects on weighing plate: 3/3", Play.Text("WeightCountText"));
		Play.AssertAt("Door", 0.0f, 1.0f, 12.0f);
		Play.Do("exit Box3 WeighingPlate", "run 2.5");
		Assert.Equal("Objects on weighing plate: 2/3", Play.Text("WeightCountText"));
		Play.AssertAt("Door", 0.0f, 1.0f, 10.0f);
	}

	[Fact]
	public void TheExitWinsAndTheMenuOffersRestartNotResume()
	{
		Play.Level(4);
		Play.Do("enter PlayerController Exit", "run 0.5");
		Assert.Equal("Room escaped.", Play.Text("Countdown"));
		// The win clears the plate text.
		Assert.Equal(string.Empty, Play.Text("WeightCountText"));
		Assert.Contains("Restart", Engine.drawn);
		Assert.DoesNotContain("Resume", Engine.drawn);
		Play.Do("click Restart", "run 0.1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal("Time Until Room Destroyed By Fire: 30", Play.Text("Countdown"));
	}
}
