// The start: builds the Splash scene, runs one frame, then reads host commands from standard input,
// one a line, until end of input or quit.
using System;

public static class Program
{
	public static void Main()
	{
		GameHost host = new GameHost(Console.WriteLine);
		host.Start();
		for (string line; !host.Quit && (line = Console.ReadLine()) != null;)
			host.Run(line);
	}
}
