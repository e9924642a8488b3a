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
}
