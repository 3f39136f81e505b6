using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game at level 0 and reads commands from standard input, one a line: frames N,
/// tap X Y, key escape, axis V, tilt V, screen. End of input, or the game quitting, ends it.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "frames")
				for (int n = int.Parse(words[1]); n > 0 && !Engine.quit; n--)
					Scenes.Frame();
			else if (words[0] == "tap")
				Engine.tap = new Vector2(Number(words[1]), Number(words[2]));
			else if (words[0] == "key")
				Engine.keyDown = words[1];
			else if (words[0] == "axis")
				Engine.axis = Number(words[1]);
			else if (words[0] == "tilt")
				Engine.tilt = new Vector3(Number(words[1]), 0, 0);
			else if (words[0] == "screen")
				Scenes.Print();
			else
				Console.WriteLine("commands: frames N, tap X Y, key escape, axis V, tilt V, screen");
		}
		if (Engine.quit)
			Console.WriteLine("quit");
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
