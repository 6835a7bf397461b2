/*
 * Starts the game at one level and drives it from text typed one command a line. Main checks the
 * optional level number, installs the level builders, loads the level and passes each line to
 * Commands.Run. Run splits a line into words, reads the words after the first as invariant-culture
 * numbers and acts on the first word. Press and move work the pointer through Engine, while
 * release, wait and move run frames at 60 a second. Show prints Show's one-line summary of an
 * object, and send calls SendMessage on it. Any line that does not fit prints "Not a command".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: opens a level (default 0) and reads the player's commands, one a line,
/// until `quit`, the end of the input, or Application.Quit.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int level = 0;
		// With no argument the level stays 0. A word that is not an integer, or a number below 0
		// or above 5, ends the program with code 1 before any level is built.
		if (args.Length > 0 && (!int.TryParse(args[0], out level) || level < 0 || level > 5)) {
			Console.WriteLine("Levels are 0 to 5");
			return 1;
		}
		Levels.Install();
		Engine.Load(level);
		string line;
		// HasQuit is checked before reading, so a quit during a frame stops without waiting for
		// another line. Trim lets " quit " end the loop too.
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Commands.Run(line);
		return 0;
	}
}

/// <summary>What the player types: press, move, release, wait, send and show.</summary>
public static class Commands
{
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Run(string line)
	{
		// Splitting on single spaces with empty entries removed lets runs of spaces act as one;
		// tabs are not separators.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string rest = string.Join(" ", words.Skip(1));
		// Every word after the first is read as a number, and a word that is not one becomes NaN.
		// For "move 1 2 0.5" this gives [1, 2, 0.5] and allNumbers is true.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, Invariant, out float n) ? n : float.NaN).ToArray();
		bool allNumbers = !numbers.Any(float.IsNaN);
		switch (words[0]) {
		case "press":
			// When the last two words are numbers and at least two other words come before them,
			// they are the point pressed. "press Panel1 1 2" presses Panel1 at (1, 2), while
			// "press next" presses next at its own position. With only three words, as in "press a
			// 1", "a 1" is the whole name.
			bool at = words.Length >= 4 && !float.IsNaN(numbers[numbers.Length - 1]) && !float.IsNaN(numbers[numbers.Length - 2]);
			var pressed = Named(at ? string.Join(" ", words.Skip(1).Take(words.Length - 3)) : rest);
			if (pressed != null)
				Engine.Press(pressed, at ? new Vector3(numbers[numbers.Length - 2], numbers[numbers.Length - 1], 0) : pressed.transform.position);
			return;
		case "release":
			Engine.Release();
			// One frame runs after the release, so scripts see it before the next command.
			Frames(1);
			return;
		case "wait":
			if (numbers.Length == 1 && allNumbers) {
				// Seconds times 60, rounded: "wait 0.5" runs 30 frames. A negative time runs none.
				Frames((int)Math.Round(numbers[0] * 60));
				return;
			}
			break;
		case "move":
			if ((numbers.Length == 2 || numbers.Length == 3) && allNumbers) {
				// "move x y" with no seconds passes 0, and Glide still runs one frame that lands
				// on the point.
				Glide(new Vector3(numbers[0], numbers[1], 0), numbers.Length == 3 ? numbers[2] : 0);
				return;
			}
			break;
		case "show":
			var shown = Named(rest);
			if (shown != null)
				Console.WriteLine(Show(shown));
			return;
		case "send":
			if (words.Length >= 3) {
				bool numbered = words.Length >= 4 && !float.IsNaN(numbers[numbers.Length - 1]);
				// A numeric last word is taken as the value only when at least four words are
				// present. For "send mainpage gonext 1", methodAt is 2, the name is "mainpage",
				// the method is gonext and the value is 1. For "send mainpage exitgame", the
				// method is the last word and no value is sent.
				int methodAt = words.Length - (numbered ? 2 : 1);
				var target = Named(string.Join(" ", words.Skip(1).Take(methodAt - 1)));
				if (target != null)
					target.SendMessage(words[methodAt], numbered ? Value(words[words.Length - 1]) : null);
				return;
			}
			break;
		}
		Console.WriteLine("Not a command: " + line.Trim());
	}

	static object Value(string word)
	{
		// Integers are tried first, so "1" is sent as an int and "1.5" as a float.
		return int.TryParse(word, NumberStyles.Integer, Invariant, out int whole) ? whole : (object)float.Parse(word, Invariant);
	}

	static GameObject Named(string name)
	{
		// A missing object prints "Not found", and the caller then does nothing more, so "Not a
		// command" is not printed as well.
		var g = Engine.FindAny(name);
		if (g == null)
			Console.WriteLine("Not found: " + name);
		return g;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.HasQuit; i++)
			Engine.Frame();
	}

	/// <summary>The pointer glides to a world point over the time given (at least one frame) while frames run.</summary>
	static void Glide(Vector3 to, float seconds)
	{
		Vector3 from = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		from.z = 0;
		// At 60 steps a second, 0.5 seconds gives 30 steps. Step i sits at fraction i/30 of the
		// way, so the last step is exactly on the target and the start point itself is never set
		// again.
		int count = Math.Max(1, (int)Math.Round(seconds * 60));
		for (int i = 1; i <= count && !Engine.HasQuit; i++) {
			Engine.Point(from + (to - from) * ((float)i / count));
			Engine.Frame();
		}
	}

	/// <summary>One line: active, position, scale, rotation and the state of its components.</summary>
	public static string Show(GameObject g)
	{
		var t = g.transform;
		var s = new StringBuilder(g.name + ": " + (g.activeInHierarchy ? "active" : "inactive"));
		s.Append(" position " + t.position + " scale " + t.localScale + " rotation " + t.eulerAngles);
		var sprite = g.GetComponent<SpriteRenderer>();
		if (sprite != null)
			s.Append(" sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name) + " alpha " + sprite.color.a.ToString("F2", Invariant));
		var renderer = g.GetComponent<Renderer>();
		if (renderer != null) {
			Color c = renderer.material.color;
			s.Append(" renderer " + OnOff(renderer.enabled) + string.Format(Invariant, " colour ({0:F3}, {1:F3}, {2:F3})", c.r, c.g, c.b));
		}
		var collider = g.GetComponent<Collider>();
		if (collider != null)
			s.Append(" collider " + OnOff(collider.enabled));
		var button = g.GetComponent<tk2dButton>();
		if (button != null)
			s.Append(" tk2dButton " + OnOff(button.enabled));
		var scroll = g.GetComponent<ScrollRect>();
		if (scroll != null)
			s.Append(" ScrollRect " + OnOff(scroll.enabled));
		var audio = g.GetComponent<AudioSource>();
		if (audio != null)
			s.Append(" audio " + (audio.isPlaying ? "playing" : "stopped"));
		var particles = g.GetComponent<ParticleSystem>();
		if (particles != null)
			s.Append(" particles " + (particles.isPlaying ? "playing" : "stopped"));
		var text = g.GetComponent<Text>();
		if (text != null)
			s.Append(" text \"" + text.text.Replace("\n", "\\n") + "\"");
		var image = g.GetComponent<Image>();
		if (image != null)
			s.Append(" fill " + image.fillAmount.ToString("F3", Invariant));
		if (g.GetComponent<Drag>() != null)
			s.Append(" holds Drag");
		return s.ToString();
	}

	static string OnOff(bool on)
	{
		return on ? "on" : "off";
	}
}
