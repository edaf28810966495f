// The start: builds the scene named on the command line and reads host commands from standard input.
using System;

public static class Program {
	public static int Main (string[] args) {
		if (args.Length != 1) {
			Console.WriteLine ("usage: dotnet run --project example -- SCENE   (commands on standard input)");
			Console.WriteLine ("scenes: " + string.Join (", ", Scenes.Names));
			return 2;
		}
		Host host = new Host ();
		host.Start (args [0]);
		host.Run (Console.In);
		return 0;
	}
}
