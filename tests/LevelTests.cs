/*
 * Checks, for each of levels 2 to 5, the pause menu, the countdown, and the expiry reset with its
 * echo replays and screen fade. It also covers an echo given a bad recording and the flicker of
 * the scene 2 lights. Play.Level restarts the host, so every test and every theory row starts
 * afresh.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// What every level has: the pause menu, the countdown with its reset and echoes, the ambience.
/// </summary>
public class LevelTests
{
	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void EscapeOpensAMenuThatPausesResumesLoadsAndQuits(int iLevel)
	{
		Play.Level(iLevel);
		MouseLook oBody = GameObject.Find("PlayerController").GetComponent<MouseLook>();
		MouseLook oCamera = GameObject.Find("Main Camera").GetComponent<MouseLook>();
		Play.Do("key Escape");
		// The menu draws exactly these labels in this order, stops time and switches off both
		// MouseLook components.
		Assert.Equal(new string[] { "ECHO Chamber\n\nMenu", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5", "Resume", "Quit" }, Engine.drawn);
		Assert.Equal(0.0f, Time.timeScale);
		Assert.False(oBody.enabled || oCamera.enabled);
		string sCountdown = Play.Text("Countdown");
		float fHologram = GameObject.Find("Hologram").renderer.material.color.a;
		// While paused, moving the player and running 2 s change neither the countdown nor the
		// hologram's alpha.
		Play.Do("move PlayerController 3 1 0", "run 2");
		Assert.Equal(sCountdown, Play.Text("Countdown"));
		Assert.Equal(fHologram, GameObject.Find("Hologram").renderer.material.color.a);

		// Resume clears the menu and re-enables looking, and the countdown moves again within 1.1
		// s.
		Play.Do("click Resume", "run 1.1");
		Assert.Empty(Engine.drawn);
		Assert.True(oBody.enabled && oCamera.enabled);
		Assert.NotEqual(sCountdown, Play.Text("Countdown"));

		// This is the next level, wrapping 5 round to 2: from 3 it loads 4.
		int iOther = iLevel == 5 ? 2 : iLevel + 1;
		Play.Do("key Escape", "click Level " + iOther);
		Assert.Equal(iOther, Application.loadedLevel);
		Play.Do("run 0.1", "key Escape");
		// Quit ends the game, so Execute returns false, which Play.Do would reject.
		Assert.False(Host.Execute("click Quit"));
	}

	[Theory]
	[InlineData(2, "Time Until Self Destruct: 14")]
	[InlineData(3, "Time Until Explosive Decompression: 29")]
	[InlineData(4, "Time Until Room Destroyed By Fire: 29")]
	[InlineData(5, "Time Until Room Flooded: 29")]
	public void ExpiryPutsThePlayerBackAndTheEchoesReplayTheFailedAttempts(int iLevel, string sAfterOneSecond)
	{
		Play.Level(iLevel);
		// The first attempt stands at x 5 one second in, then at x 6 when time runs out.
		Play.Do("move PlayerController 5 1 0", "run 1");
		Assert.Equal(sAfterOneSecond, Play.Text("Countdown"));
		Play.Do("move PlayerController 6 1 0");
		Play.Expire();
		// Expiry puts the player back at (0, 1, 0).
		Play.AssertAt("PlayerController", 0.0f, 1.0f, 0.0f);

		// The fade is about half done 0.5 s into the new attempt and near full at 0.95 s, when the
		// blue echo replays the first attempt's x 5. Half a second later the echo reaches x 6, and
		// the fade is gone by 2.55 s.
		Play.Do("move PlayerController 7 1 0", "run 0.5");
		Assert.InRange(GameObject.Find("ScreenFade").guiTexture.color.a, 0.4f, 0.6f);
		Play.Do("run 0.45");
		Play.AssertAt("BluePlayerECHO", 5.0f, 1.0f, 0.0f);
		Assert.InRange(GameObject.Find("ScreenFade").guiTexture.color.a, 0.9f, 1.0f);
		Play.Do("run 0.5");
		Play.AssertAt("BluePlayerECHO", 6.0f, 1.0f, 0.0f);
		Play.Do("run 1.1");
		Assert.Equal(0.0f, GameObject.Find("ScreenFade").guiTexture.color.a);

		// On the second expiry the red echo takes over the first attempt and the blue echo the
		// second, which ended at x 7.
		Play.Expire();
		Play.Do("run 0.5");
		Play.AssertAt("RedPlayerECHO", 5.0f, 1.0f, 0.0f);
		Play.AssertAt("BluePlayerECHO", 7.0f, 1.0f, 0.0f);
	}

	[Fact]
	public void AnEchoGivenListsOfUnequalLengthsDoesNotPlayBack()
	{
		Play.Level(2);
		// Given two positions, one rotation and two times, the echo reports the corrupt recording
		// and stays out of sight at y -100.
		CapsuleMove.SetRecording(new List<Vector3> { Vector3.right, Vector3.left }, new List<Quaternion> { Quaternion.identity }, new List<float> { 0.1f, 0.2f });
		Assert.Contains("error: DATA RECORDING CORRUPTED! CANNOT PLAY BACK.", Play.Output("run 0.1"));
		Play.AssertAt("BluePlayerECHO", 0.0f, -100.0f, 0.0f);
	}

	[Fact]
	public void HologramAndLightsFlickerAndPulseAndHoldWhilePaused()
	{
		Play.Level(2);
		Renderer oHologram = GameObject.Find("Hologram").renderer;
		Light oPulse = GameObject.Find("PulseLight").light;
		Light oPanel = GameObject.Find("PanelLight").light;
		int iChanges = 0;
		// Over 60 frames of about 1/60 s, the hologram's alpha stays between 0.25 and 0.745 and
		// changes on 10 to 20 of them.
		for (int i = 0; i < 60; ++i)
		{
			float fAlpha = oHologram.material.color.a;
			Play.Do("run 0.0167");
			Assert.InRange(oHologram.material.color.a, 0.25f, 0.745f);
			iChanges += fAlpha == oHologram.material.color.a ? 0 : 1;
		}
		Assert.InRange(iChanges, 10, 20);
		Assert.InRange(oPulse.intensity, 1.55f, 1.65f);
		// Up to 3 at 2.5 s, then down.
		Play.Do("run 1.5");
		Assert.InRange(oPulse.intensity, 2.85f, 2.95f);

		bool bPanelLit = false;
		// The panel light is only ever off or at 2, and up to about 10 s are run for it to come
		// on.
		for (int i = 0; i < 600 && !bPanelLit; ++i)
		{
			Play.Do("run 0.0167");
			Assert.True(oPanel.intensity == 0.0f || oPanel.intensity == 2.0f);
			bPanelLit = oPanel.intensity == 2.0f;
		}
		Assert.True(bPanelLit);

		// Pausing holds the hologram and both lights where they are.
		Play.Do("key Escape");
		float fHeld = oHologram.material.color.a;
		float fPulse = oPulse.intensity;
		float fPanel = oPanel.intensity;
		Play.Do("run 1");
		Assert.Equal(fHeld, oHologram.material.color.a);
		Assert.Equal(fPulse, oPulse.intensity);
		Assert.Equal(fPanel, oPanel.intensity);
	}
}
