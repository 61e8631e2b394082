// Starts the stand-in for the game's web servers: dotnet run --project stubs/Server -- <port> <folder>
using System;
using System.Threading;

namespace Server
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("usage: dotnet run --project stubs/Server -- <port> <folder>");
				return;
			}

			using (new StandInServer(int.Parse(args[0]), args[1]))
			{
				Console.WriteLine($"serving {args[1]} on http://127.0.0.1:{args[0]}/");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
