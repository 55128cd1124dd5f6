using System;
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the game afresh through the example's scenes and drives it with the
/// example's typed commands. What the game prints is kept for reading.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const string NoAds = "com.hit.knock.ball.noads", UnlockLevels = "com.hit.knock.ball.unlocklevels";
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		GoogleIAB.bought.Clear();
		UnityEngine.Monetization.Monetization.ready = true;
		// Uses up an ironSource ad that an earlier test left loaded.
		IronSource.Agent.showInterstitial();
		Program.Launch();
		Printed();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}

	protected static string Scene
	{
		get { return Application.loadedLevelName; }
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Printed()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}

	protected static GameObject Ball
	{
		get { return GameObject.FindGameObjectWithTag("Player"); }
	}

	/// <summary>
	/// From the menu through level selection into level N, with N levels unlocked.
	/// </summary>
	protected static void PlayLevel(int level)
	{
		Do("wait 1.1");
		PlayerPrefs.SetInt("TotalLevelsUnlocked", level);
		Do("tap Play", "wait 2.3", "tap Level" + level, "wait 2.3");
		Assert.Equal("MainLevel", Scene);
	}

	protected static void Touch(TouchPhase phase, float x, float y)
	{
		Input.touch = new Touch { phase = phase, position = new Vector2(x, y) };
		Engine.Frame();
		Input.touch = null;
	}
}
