// Stand-in for the EvteVia update web site (the host named in
// 001_Engine/src/ApplicationUpdate/WebAccess/WebContact.cs, which does not exist here).
// Starts the server: mono bin/UpdateServer.exe <folder> <port>
using System;
using System.IO;
using System.Threading;

namespace UpdateServer
{
	/// <summary>
	/// Console entry: serves the release folder given on the command line on 127.0.0.1:port
	/// until the process is ended (Ctrl+C).
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port;
			if (args.Length != 2 || !Directory.Exists(args[0]) || !int.TryParse(args[1], out port))
			{
				Console.Error.WriteLine("usage: mono UpdateServer.exe <folder> <port>");
				Console.Error.WriteLine("  <folder>/<channel id>/channel.txt          optional: title=<channel title>");
				Console.Error.WriteLine("  <folder>/<channel id>/<item id>/item.txt  version=1.2.3.4, optional title=, date=yyyy-MM-dd, tags=a;b, file=");
				Console.Error.WriteLine("  <folder>/<channel id>/<item id>/<installer file>");
				return 2;
			}

			WebServer server = new WebServer(args[0], port);
			server.Start();
			Console.WriteLine("Update server for {0} listening on {1}", Path.GetFullPath(args[0]), server.BaseAddress);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
