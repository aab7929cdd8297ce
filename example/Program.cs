// The player: does Unity's part for the game's scripts. See README.md.
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Host host = new Host(Console.Out);
			string error = host.Start(args);
			if (error != null) { Console.Error.WriteLine(error); return 2; }
			string line;
			while ((line = Console.ReadLine()) != null) host.Command(line);
			return 0;
		}
	}
}
