using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's scenes from a clean start: the game's statics as at launch, no saved
/// settings, and the genuine answer set by the test's own call. Any script exception fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> launch = new[] { typeof(GSettings), typeof(GameHelper) }
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.ToDictionary(f => f, f => f.GetValue(null));

	protected readonly List<string> Printed = new List<string>();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
		Launch();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = 1;
		Application.genuine = true;
		Host.Print = Printed.Add;
		Scenes.Register();
	}

	/// <summary>The game's statics as the program starts; saved settings stay.</summary>
	static void Launch()
	{
		foreach (KeyValuePair<FieldInfo, object> field in launch) field.Key.SetValue(null, field.Value);
	}

	/// <summary>The menu scene, started anew, with its first fade done.</summary>
	protected static void Menu()
	{
		Launch();
		Host.Start(1);
		Play("wait 1.5");
	}

	/// <summary>The level picker, opened with the start button.</summary>
	protected static void Picker()
	{
		Menu();
		Play("click 512 360", "wait 2");
	}

	/// <summary>The game at a level, started by the menu as a picked level starts it.</summary>
	protected static void Level(int level, int controlLevel = 0)
	{
		Menu();
		GameHelper.ControlLevel = controlLevel;
		GameHelper.GameLevel = level;
		GSettings.MenyIndex = 2;
		Play("wait 0.1");
	}

	protected static Player Player => GameHelper.GamePlayer;

	protected static Vector3 Camera => GameHelper.MS.transform.position;

	protected static bool Shown(string name) => Host.Live().Any(g => g.name == name);

	protected static void Play(params string[] lines)
	{
		foreach (string line in lines) Program.Run(line);
	}

	protected static GameObject Find(string name) => Host.Live().First(g => g.name == name);

	protected static T Find<T>(string name) where T : Component => Find(name).GetComponent<T>();

	public virtual void Dispose() => Assert.Empty(Host.Errors);
}
