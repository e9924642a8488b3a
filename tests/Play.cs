// Test helpers: drive the example host with its own commands, on its own scene layouts.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public const string sExpired = "TIMER EXPIRED.  RESET LEVEL.";

	/// <summary>
	/// Runs the example's commands in order; none may end the game.
	/// </summary>
	public static void Do(params string[] aCommands)
	{
		foreach (string sCommand in aCommands)
			Assert.True(Host.Execute(sCommand), sCommand);
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	public static string Output(params string[] aCommands)
	{
		TextWriter oConsole = Console.Out;
		StringWriter oOutput = new StringWriter();
		Console.SetOut(oOutput);
		try
		{
			Do(aCommands);
		}
		finally
		{
			Console.SetOut(oConsole);
		}
		return oOutput.ToString();
	}

	/// <summary>
	/// Starts the game and goes to level iLevel as the player would: past the splash and the intro
	/// to scene 2, then through the pause menu.
	/// </summary>
	public static void Level(int iLevel)
	{
		Host.Start();
		Do("key Escape", "key Escape");
		if (iLevel != 2)
			Do("key Escape", "click Level " + iLevel);
		Do("run 0.1");
		Assert.Equal(iLevel, Application.loadedLevel);
	}

	/// <summary>
	/// Runs frames up to the one in which the countdown expires and the level resets.
	/// </summary>
	public static void Expire()
	{
		for (int i = 0; i < 60 * 31 && Text("Countdown") != sExpired; ++i)
			Do("run 0.0167");
		Assert.Equal(sExpired, Text("Countdown"));
	}

	public static string Text(string sName)
	{
		return GameObject.Find(sName).guiText.text;
	}

	public static Transform At(string sName)
	{
		return GameObject.Find(sName).transform;
	}

	/// <summary>
	/// Asserts the object stands within 0.05 of (x, y, z).
	/// </summary>
	public static void AssertAt(string sName, float x, float y, float z)
	{
		Vector3 v = At(sName).position;
		Assert.True(Math.Abs(v.x - x) < 0.05f && Math.Abs(v.y - y) < 0.05f && Math.Abs(v.z - z) < 0.05f, sName + " at " + v.x + ", " + v.y + ", " + v.z);
	}
}
