// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 and answers TDS over a SQLite database file.
// Usage: SqlServer [--port 14330] [--db SolleFen.db] [--script schema.sql]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer {
	static class Program {
		static int Main(string[] args) {
			int port = 14330;
			string databasePath = "SolleFen.db", scriptPath = null;
			for (int i = 0; i < args.Length; i += 2) {
				string value = i + 1 < args.Length ? args[i + 1] : null;
				if (value != null && args[i] == "--port") port = int.Parse(value);
				else if (value != null && args[i] == "--db") databasePath = value;
				else if (value != null && args[i] == "--script") scriptPath = value;
				else {
					Console.Error.WriteLine("Usage: SqlServer [--port 14330] [--db SolleFen.db] [--script schema.sql]");
					return 2;
				}
			}
			// A new database file gets the script's tables; a failed script leaves no file behind.
			if (!File.Exists(databasePath) && scriptPath != null) {
				try {
					using var database = new Database(databasePath);
					database.RunScript(File.ReadAllText(scriptPath));
				} catch (Exception e) {
					File.Delete(databasePath);
					Console.Error.WriteLine("SqlServer: " + scriptPath + ": " + e.Message);
					return 1;
				}
			}
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SqlServer listening on 127.0.0.1," + port + " with " + Path.GetFullPath(databasePath));
			while (true) {
				var client = listener.AcceptTcpClient();
				new Thread(() => {
					try {
						new TdsConnection(client, databasePath).Run();
					} catch (Exception e) when (!(e is IOException || e is SocketException)) {
						Console.Error.WriteLine("SqlServer: connection ended: " + e);
					} catch (Exception) {
						// The client went away.
					}
				}) { IsBackground = true }.Start();
			}
		}
	}
}
