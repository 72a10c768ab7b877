// Starts a level the way the example does, after clearing what the last test saved, and reads
// what the game shows.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Advertisement.adReady = Advertisement.watchedToEnd = true;
		Vungle.adAvailable = Vungle.watchedToEnd = true;
		AudioListener.volume = 1;
	}

	// Starts LEVEL with CAR, then plays the commands; "wait 8" lets the intro end.
	protected static void Play(int level, int car, params string[] commands)
	{
		Program.Start(level, car);
		Then(commands);
	}

	protected static void Then(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	// What the game logs while the commands play.
	protected static string Logged(params string[] commands)
	{
		TextWriter output = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Then(commands);
		Console.SetOut(output);
		return log.ToString();
	}

	protected static bool Shown(string name)
	{
		return Program.Named(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		return Program.Named(name).GetComponent<Text>().text;
	}

	protected static bool Bool(string name, string parameter)
	{
		return Program.Named(name).GetComponent<Animator>().GetBool(parameter);
	}
}
