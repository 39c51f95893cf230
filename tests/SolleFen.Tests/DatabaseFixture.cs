using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>
	/// A private database for tests: starts stubs/SqlServer (the SQL Server stand-in) on a free port with a new
	/// temporary database file made from db/schema.sql, and stops it afterwards. Use it as
	/// IClassFixture&lt;DatabaseFixture&gt; or through [Collection("Database")]; a fixture for another script
	/// derives from it and passes that script's path.
	/// </summary>
	public class DatabaseFixture : IDisposable {
		public static readonly string RepositoryRoot = FindRepositoryRoot();
		private readonly Process server;
		private readonly StringBuilder serverOutput = new StringBuilder();
		private readonly string databasePath = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + ".db");

		public string ConnectionString { get; }

		public DatabaseFixture() : this(Path.Combine(RepositoryRoot, "db", "schema.sql")) {
		}

		protected DatabaseFixture(string scriptPath) {
			int port = FreePort();
			// The test build builds the stand-in (ProjectReference in SolleFen.Tests.csproj); take its newest build.
			string program = Directory.GetFiles(Path.Combine(RepositoryRoot, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
				.OrderByDescending(File.GetLastWriteTimeUtc).First();
			var start = new ProcessStartInfo("dotnet", $"\"{program}\" --port {port} --db \"{databasePath}\" --script \"{scriptPath}\"") {
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			server = Process.Start(start);
			server.OutputDataReceived += (sender, e) => { lock (serverOutput) serverOutput.AppendLine(e.Data); };
			server.ErrorDataReceived += (sender, e) => { lock (serverOutput) serverOutput.AppendLine(e.Data); };
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			ConnectionString = $"Data Source=127.0.0.1,{port};Initial Catalog=SolleFen;User ID=report;Password=report";
			WaitUntilListening(port);
		}

		/// <summary>What the stand-in wrote so far: its start line and each failed statement.</summary>
		public string ServerOutput {
			get { lock (serverOutput) return serverOutput.ToString(); }
		}

		/// <summary>Runs one statement with its parameters ("@Name", value) and returns the count of rows it changed.</summary>
		public int Execute(string sql, params (string Name, object Value)[] parameters) {
			using (var connection = new SqlConnection(ConnectionString))
			using (var command = new SqlCommand(sql, connection)) {
				foreach (var parameter in parameters)
					command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
				connection.Open();
				return command.ExecuteNonQuery();
			}
		}

		public void Dispose() {
			if (!server.HasExited) {
				server.Kill();
				server.WaitForExit();
			}
			server.Dispose();
			File.Delete(databasePath);
		}

		private void WaitUntilListening(int port) {
			for (var waited = Stopwatch.StartNew(); waited.Elapsed < TimeSpan.FromSeconds(60); Thread.Sleep(100)) {
				if (server.HasExited) {
					server.WaitForExit();
					throw new InvalidOperationException("The SQL Server stand-in stopped: " + ServerOutput);
				}
				try {
					using (var client = new TcpClient())
						client.Connect(IPAddress.Loopback, port);
					return;
				} catch (SocketException) {
				}
			}
			Dispose();
			throw new TimeoutException("The SQL Server stand-in did not listen within 60 s: " + ServerOutput);
		}

		private static int FreePort() {
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string FindRepositoryRoot() {
			var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (directory != null && !File.Exists(Path.Combine(directory.FullName, "stubs", "SqlServer", "SqlServer.csproj")))
				directory = directory.Parent;
			return directory?.FullName ?? throw new DirectoryNotFoundException("No stubs/SqlServer above " + AppDomain.CurrentDomain.BaseDirectory);
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture> {
	}
}
