using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scenes through its typed commands, with its own prefs file and output.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// Every test uses this one file and the static Engine state, so tests cannot run in
		// parallel; DeleteAll gives each test empty prefs.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "jaring-tests-playerprefs.txt"));
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Scenes.Register();
		Engine.Quitted = false;
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	// Runs the commands; returns what they printed.
	protected string Run(params string[] commands)
	{
		// Only what this call prints is returned; the writer keeps all earlier output.
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands)
			Host.Run(command);
		return output.ToString().Substring(start);
	}

	// A level, its tutorial already seen.
	protected string Play(int level = 1)
	{
		// Marks the tutorial as seen so that the level plays instead of showing its pages.
		PlayerPrefs.SetInt("Tutorial_" + level, 1);
		return Run("scene " + level, "frames 1");
	}

	protected static T P<T>() where T : Component => Get<T>("player1");
	protected static Rigidbody2D Body(string part) => Get<Rigidbody2D>(part);

	protected static string Scene => Engine.Scenes[Engine.LoadedLevel].name;

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}
