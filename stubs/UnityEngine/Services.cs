// Stand-in for the Unity engine (not Unity): input, time, storage, application and logging,
// as plain as the scripts need them. The pointer and the frames are driven through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && Engine.held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.released; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Screen
	{
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
	}

	public static class Application
	{
		/// <summary>Replaces the level with level n, as the start builds it, at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			Engine.pendingLevel = index;
		}

		/// <summary>Opens nothing: prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.HasQuit = true;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
