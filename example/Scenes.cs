// The example host's scene layouts: the objects of scenes 0 to 5 that the scripts find, use or are
// placed on, in the game's build order.
using UnityEngine;

/// <summary>
/// Builds the objects of the scene with the given level number, called by the engine after it has
/// cleared the object list. Each branch makes named objects through Add, which positions them and
/// gives each a Collider, and chains With to attach components, since With returns the object.
/// Level adds the set that levels 2 to 5 share, each level passing its own script types. Any other
/// level number adds nothing, so that scene stays empty.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Builds scene iLevel in the engine's loaded scene.
	/// </summary>
	public static void Build(int iLevel)
	{
		if (iLevel == 0)
		{
			Add("Splash").With<SplashFade>().With<GUITexture>();
		}
		else if (iLevel == 1)
		{
			Add("Fade").With<LXFade>().With<GUITexture>();
			// With returns the object, so .transform sets the object's own rotation; Euler(50, 0,
			// 0) tilts it 50 degrees about X, which show prints as rot (50.0, 0.0, 0.0).
			Add("Light").With<LXRotateLight>().With<Light>().transform.rotation = Quaternion.Euler(50.0f, 0.0f, 0.0f);
		}
		else if (iLevel == 2)
		{
			// The type arguments fill Level's countdown, recorder, blue and red echo, screen fade
			// and hologram slots in that order, so swapping two would put a script on the wrong
			// object.
			Level<GuiCountdown, CharacterRecorder, CapsuleMove, RedCapsuleMove, ScreenFade, HoloFlicker>();
			foreach (string sName in new string[] { "RightComputerControlButton", "LeftComputerControlButton" })
				Add(sName).With<TriggerMonitor>().With<AudioSource>();
			// With<Light>() returns the object and .light fetches the Light just added, so the
			// colour lands on that component.
			foreach (string sName in new string[] { "RScreenSpotlight", "LScreenSpotlight", "RScreenPointlight", "LScreenPointlight" })
				Add(sName).With<Light>().light.color = Color.red;
			Add("RightScreen").With<Renderer>();
			Add("LeftScreen").With<Renderer>();
			// The alarm sounds from the load.
			Add("Ceiling").With<AudioSource>().audio.Play();
			Add("DoorTrigger").With<TriggerDoor>().With<AudioSource>();
			// The three numbers are the world position, so this door starts at (0, 1, 5).
			Add("Door", 0.0f, 1.0f, 5.0f).With<DoorController>().With<AudioSource>();
			Add("Crate", 2.0f, 0.5f, 2.0f).With<ObjectReset>();
			Add("PulseLight").With<LightPulsing>().With<Light>();
			Add("PanelLight").With<PanelFlash>().With<Light>();
		}
		else if (iLevel == 3)
		{
			Level<L4GuiCountdown, L4CharacterRecorder, L4CapsuleMove, L4RedCapsuleMove, L4ScreenFade, L4HoloFlicker>();
			// This door gets no script or other component, only the Collider from Add.
			Add("Door", 0.0f, 2.0f, 10.0f);
			foreach (string sName in new string[] { "WhiteButton", "BlueButton", "RedButton" })
				Add(sName).With<L4DoorController>().With<AudioSource>();
			foreach (string sName in new string[] { "WhiteHallTrigger", "BlueHallTrigger", "RedHallTrigger" })
				Add(sName).With<L4DoorController>();
			Add("WhiteHallLight").With<Light>().light.color = Color.white;
			Add("BlueHallLight").With<Light>().light.color = Color.blue;
			Add("RedHallLight").With<Light>().light.color = Color.red;
			Add("Exit").With<L4LevelComplete>();
		}
		else if (iLevel == 4)
		{
			Level<L2GuiCountdown, L2CharacterRecorder, L2CapsuleMove, L2RedCapsuleMove, L2ScreenFade, L2HoloFlicker>();
			// The ball shares the crane's x and z and sits 24 - 22.09046 = 1.90954 units below it.
			Add("Ball", -2.0f, 22.09046f, -5.854707f).With<Rigidbody>();
			Add("Crane", -2.0f, 24.0f, -5.854707f).With<L2CraneReset>();
			Add("LClawRelease");
			Add("RClawRelease");
			// AddComponent returns the component rather than the object, so the property is set on
			// it directly; the right claw needs a variable because two of its properties are set.
			Add("LeftClaw").AddComponent<ClawArmPivot>().RotationDirection = ClawArmPivot.RotDir.RotateZ;
			ClawArmPivot oRightClaw = Add("RightClaw").AddComponent<ClawArmPivot>();
			oRightClaw.RotationDirection = ClawArmPivot.RotDir.RotateZ;
			oRightClaw.IsPositiveRotation = false;
			Add("CraneTrigger").With<L2MoveCrane>().With<AudioSource>();
			Add("ClawButton").With<Button_ClawTrigger>().With<AudioSource>();
			Add("WeighingPlate").With<L2GoalCount>();
			Add("WeightCountText").With<GUIText>();
			foreach (string sName in new string[] { "Plank", "Box1", "Box2", "Box3" })
				Add(sName);
			Add("Crate", 3.0f, 0.5f, 0.0f).With<L2ObjectReset>();
			Add("Door", 0.0f, 1.0f, 10.0f).With<L2DoorController>().With<AudioSource>();
			Add("FireLight").With<L2FireLight>().With<Light>();
			Add("Exit").With<L2LevelComplete>();
		}
		else if (iLevel == 5)
		{
			Level<L5GuiCountdown, L5CharacterRecorder, L5CapsuleMove, L5RedCapsuleMove, L5ScreenFade, L5HoloFlicker>();
			// The suffixes tie each panel's objects together by name, e.g. "TriggerA", "DisplayA",
			// "DLightA", "DoorLightA" and "DoorPointLightA".
			string[] aPanels = new string[] { "A", "B", "C" };
			foreach (string sPanel in aPanels)
				Add("Trigger" + sPanel).With<L5SwitchTrigger>();
			Add("LeverA", 4.0f, 6.8f, -11.95f);
			Add("LeverB", -10.0f, 6.8f, 11.9124f);
			Add("LeverC", 10.0f, 6.8f, 11.9124f);
			foreach (string sPanel in aPanels)
				Add("Display" + sPanel).With<Renderer>().renderer.material.color = Color.red;
			foreach (string sPanel in aPanels)
				Add("DLight" + sPanel).With<Light>().light.color = Color.red;
			foreach (string sPanel in aPanels)
				Add("DoorLight" + sPanel).With<Renderer>().renderer.material.color = Color.red;
			foreach (string sPanel in aPanels)
				Add("DoorPointLight" + sPanel).With<Light>().light.color = Color.red;
			Add("ExitDoor").With<L5DoorController>();
			Add("Hinge");
			Add("Exit").With<L5ExitTrigger>();
			Add("Water").With<L5RisingWater>();
			Add("LiftA", 0.0f, 0.0f, -5.0f);
			Add("LiftB", -5.0f, 0.0f, 5.0f);
			Add("LiftC", 5.0f, 0.0f, 5.0f);
			Add("Term1Trigger").With<Term1LiftA>().With<AudioSource>();
			// Both terminal triggers carry the same script type, Term1LiftA.
			Add("Term2Trigger").With<Term1LiftA>().With<AudioSource>();
			Add("Monitor1").With<Renderer>();
			Add("Monitor2").With<Renderer>();
			Add("ActiveTerminalLight", 0.0f, 3.0f, 0.0f);
			Add("ToggleTerminal").With<L5ToggleTerminal>().With<AudioSource>();
			Add("LiftTop").With<L5ParentToLift>();
		}
	}

	/// <summary>
	/// The objects every level has, with that level's own scripts.
	/// </summary>
	static void Level<TCountdown, TRecorder, TBlueEcho, TRedEcho, TScreenFade, THoloFlicker>()
		where TCountdown : Component, new()
		where TRecorder : Component, new()
		where TBlueEcho : Component, new()
		where TRedEcho : Component, new()
		where TScreenFade : Component, new()
		where THoloFlicker : Component, new()
	{
		Add("Countdown").With<TCountdown>().With<GUIText>();
		GameObject oPlayer = Add("PlayerController", 0.0f, 1.0f, 0.0f).With<TRecorder>().With<MouseLook>();
		oPlayer.tag = "Player";
		Add("Main Camera").With<MouseLook>();
		Add("BluePlayerECHO").With<TBlueEcho>();
		Add("RedPlayerECHO").With<TRedEcho>();
		Add("ScreenFade").With<TScreenFade>().With<GUITexture>();
		Add("Hologram").With<THoloFlicker>().With<Renderer>();
	}

	/// <summary>
	/// A new object at that position, with a collider as every object here has.
	/// </summary>
	static GameObject Add(string sName, float x = 0.0f, float y = 0.0f, float z = 0.0f)
	{
		// The constructor adds the object to the engine's list, so the order of Add calls is the
		// order show lists objects and RunFrame calls their scripts; with a repeated name, Find
		// returns the first active one.
		GameObject oObject = new GameObject(sName);
		oObject.transform.position = new Vector3(x, y, z);
		// The Collider is added before any With component, so it comes first in the object's
		// component list.
		return oObject.With<Collider>();
	}

	/// <summary>
	/// A new() constraint, as on AddComponent, since the component is built with new T().
	/// </summary>
	static GameObject With<T>(this GameObject oObject) where T : Component, new()
	{
		oObject.AddComponent<T>();
		return oObject;
	}
}
