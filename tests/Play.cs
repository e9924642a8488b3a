// Test helpers: drive the example host with its own commands, on its own scene layouts.
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>
	/// Runs the example's commands in order; none may end the game.
	/// </summary>
	public static void Do(params string[] aCommands)
	{
		foreach (string sCommand in aCommands)
			Assert.True(Host.Execute(sCommand), sCommand);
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
}
