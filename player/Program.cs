// The start: builds the app's scene (1080 x 1920, or the width and height given) and plays the
// finger script read on standard input, printing the scene's state after each line.
using System;
using System.Globalization;

public static class Program {
	public static void Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		AppScene scene = args.Length == 2 ? new AppScene(int.Parse(args[0]), int.Parse(args[1])) : new AppScene(1080, 1920);
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0) continue;
			Console.WriteLine(scene.Apply(line) ? scene.Describe(line) : line + " | not understood, skipped");
		}
	}
}
