using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The example host: it does the engine's part for the game on the stand-ins. It loads scene 0 and
/// runs frames at 60 a second, taking the player's input as lines from standard input, until the
/// game quits or the input ends.
/// </summary>
public static class Program
{
	const float Step = 1f / 60;

	/// <summary>The argument <c>touch</c> builds the player as on a touch device.</summary>
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register(args.Contains("touch"));
		Host.Start(0);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
		Host.End();
	}

	/// <summary>
	/// One input line: wait S, click X Y, press X Y, move X Y, release, key NAME S, touch X Y S or
	/// show [TEXT]. Positions are screen pixels, y up.
	/// </summary>
	public static void Run(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word[0].StartsWith("#")) return;
		float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
		switch (word[0])
		{
			case "wait": Wait(Number(1)); break;
			case "click": Mouse(Number(1), Number(2), true); Mouse(Number(1), Number(2), false); break;
			case "press":
			case "move": Mouse(Number(1), Number(2), true); break;
			case "release": Mouse(Input.mousePosition.x, Input.mousePosition.y, false); break;
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(word[1]);
				Input.KeysHeld.Add(key);
				Wait(Number(2));
				Input.KeysHeld.Remove(key);
				break;
			case "touch":
				Input.touches = new[] { new Touch { position = new Vector2(Number(1), Number(2)) } };
				Wait(Number(3));
				Input.touches = new Touch[0];
				break;
			case "show":
				string text = line.Trim().Substring(4).Trim();
				foreach (GameObject g in Host.Live())
					if (g.name.Contains(text)) Show(g);
				break;
			default: Console.WriteLine("unknown input: " + line); break;
		}
	}

	static void Mouse(float x, float y, bool held)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.MouseHeld = held;
		Wait(Step);
	}

	/// <summary>Runs the frames of S seconds, at least one, stopping after a quit.</summary>
	static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Max(1, Math.Round(seconds / Step)) && !Host.QuitRequested; i++) Host.Frame(Step);
	}

	static void Show(GameObject g)
	{
		tk2dSprite sprite = g.GetComponent<tk2dSprite>();
		Console.WriteLine(g.name + " at " + g.transform.position + (sprite ? $" sprite {sprite.spriteId} alpha {sprite.color.a:0.##}" : ""));
	}
}
