using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as example/ does, from an empty settings store, and drives it with the
// typed commands.
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Game.Run(command);
	}

	protected static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	protected static T Get<T>(string name) where T : class
	{
		return Find(name).GetComponent<T>();
	}

	protected static float HeroX { get { return Find("hero").transform.position.x; } }

	// The first start, English, then world 1 level 1, past its intro.
	protected static void ToLevel()
	{
		Game.Start();
		Run("tap eng", "tap play_button", "tap dunya_1", "tap bolum_1", "frames 30");
	}

	// Runs right until the hero is about at x, and lets it come to rest.
	protected static void WalkTo(float x)
	{
		Run("hold guiRight " + Math.Max(2, (int)((x - HeroX) / 0.105f)), "frames 15");
	}

	// Walks within sword's reach of the enemy, short of its EnemySword, and attacks.
	protected static void Kill(string enemy)
	{
		WalkTo(Find(enemy).transform.position.x - 2.6f);
		Run("tap Ztus", "frames 25");
	}
}
