using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in holds one level at a time, as Unity does: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens a level as the start does and plays the player's typed commands through it.</summary>
static class Game
{
	static StringWriter output;
	static int exceptionsBefore;

	public static void Open(int level)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Levels.Install();
		Engine.Load(level);
		exceptionsBefore = Engine.Exceptions;
	}

	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Commands.Run(command);
	}

	/// <summary>Each button is pressed where it stands and let go.</summary>
	public static void Tap(params string[] buttons)
	{
		foreach (var button in buttons)
			Do("press " + button, "release");
	}

	public static string Output { get { return output.ToString(); } }

	public static int Count(string line)
	{
		return Output.Split('\n').Count(l => l.TrimEnd('\r') == line);
	}

	public static GameObject Get(string name)
	{
		return Engine.FindAny(name);
	}

	public static T Get<T>(string name) where T : class
	{
		return Engine.FindAny(name).GetComponent<T>();
	}

	public static float Alpha(string name)
	{
		return Get<SpriteRenderer>(name).color.a;
	}

	public static string Sprite(string name)
	{
		return Get<SpriteRenderer>(name).sprite.name;
	}

	public static void Near(float x, float y, string name, float tolerance = 0.01f)
	{
		Vector3 at = Get(name).transform.position;
		Assert.True(Math.Abs(at.x - x) < tolerance && Math.Abs(at.y - y) < tolerance, name + " is at " + at);
	}

	public static void NoExceptions()
	{
		Assert.True(Engine.Exceptions == exceptionsBefore, Output);
	}
}
