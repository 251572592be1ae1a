/*
 * Tests the PostAssist database connector against a Norvabex server process started for each test.
 * The constructor picks a free loopback port, starts the server on it and waits until it accepts
 * connections. It then points the SDK's settings at the server and creates the test database with
 * the setup program. Dispose stops the server and deletes the database folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MisaRoLib;
using MisaRo_PostAssist;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The PostAssist plug-in against the local Norvabex server (stubs/servers/norvabex, its data
	/// in norvabex.json): each test starts the server on a free loopback port, points the SDK
	/// settings at it and activates a fresh database with the PostAssist setup stand-in (stubs/PostAssist).
	/// </summary>
	public class PostAssistTests : IDisposable
	{
		private readonly Process server;
		private readonly string database = "test-" + Guid.NewGuid().ToString("N");
		private readonly string folder;
		private readonly Db db = new Db();

		public PostAssistTests()
		{
			// Binding port 0 lets the system choose a free port, which is released again so the
			// server can take it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var start = new ProcessStartInfo("mono", "NorvabexServer.exe " + port) { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
			server = Process.Start(start);
			// Reading the redirected output keeps the server from blocking once the pipe fills.
			server.BeginOutputReadLine();
			// Polls up to 100 times, 100 ms apart, so the server gets about ten seconds to start.
			for (var i = 0; !Listening(port); i++)
			{
				Assert.True(i < 100, "the Norvabex server did not start");
				Thread.Sleep(100);
			}

			var settings = (SettingsBase)typeof(Jaltavio.Norvabex.ClientSDK.Resource).Assembly
				.GetType("Jaltavio.Norvabex.RegisteredLettersSDK.Properties.Settings").GetProperty("Default").GetValue(null);
			foreach (var resource in new[] { "RegisteredLetters", "Organizations", "Products" })
			{
				settings[resource + "Uri"] = string.Format("http://127.0.0.1:{0}/{1}/", port, resource);
			}

			// Dispose deletes this folder, so each test leaves no database behind.
			folder = PostAssistSetup.Program.DatabaseFolder(database);
			Assert.Equal(0, PostAssistSetup.Program.Main(new[] { database, "5c1d7e0a-3f5b-4c61-9a0e-7d2b8f4e6a13" }));
		}

		public void Dispose()
		{
			server.Kill();
			server.WaitForExit();
			Directory.Delete(folder, true);
		}

		private static bool Listening(int port)
		{
			try
			{
				using (new TcpClient("127.0.0.1", port))
				{
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}

		private IDbConnector Connect()
		{
			var connections = new List<object>();
			return db.Connect(string.Empty, database, string.Empty, string.Empty, 30, ref connections);
		}

		/// <summary>
		/// Expects exactly one table and exactly one query field of the given name. The wanted
		/// fields are mapped in the order given, so each returned line holds their values in that
		/// order.
		/// </summary>
		private static string[][] Find(IDbConnector connector, string queryField, string value, params string[] fields)
		{
			var table = connector.GetTables().Single();
			var query = connector.GetQueryFields(table).Single(f => f.Name == queryField);
			var map = fields.Select(name => connector.GetMapFields(table).Single(f => f.Name == name)).ToArray();
			return connector.FindMultiple(table, false, new Field[0], new int[0], new string[0], query, null, value, map, false).Lines;
		}

		[Fact]
		public void ConnectSyncsTheOrganizationsAndLooksUpByName()
		{
			Assert.Contains(database, db.GetDatabases());
			for (var i = 0; i < 2; i++)
			{
				// The second connect syncs again: the processed batch is not handed out twice.
				var connector = Connect();
				var lines = Find(connector, "Name", "Martin", "Name", "Zip Code", "City", "Building");
				connector.Disconnect();
				// Lines are sorted because the order of matches is not asserted. An empty value
				// comes back as an empty column.
				Assert.Equal(new[] { "Martin et Fils|69007|Lyon|Bâtiment B", "Martineau SARL|44000|Nantes|" }, lines.Select(l => string.Join("|", l)).OrderBy(l => l));
			}
		}

		[Fact]
		public void BarcodeLookupTakesOnlyRangesOfTheBarcodesLength()
		{
			var connector = Connect();
			Assert.Equal("Imprimerie Dupont", Find(connector, "Barcode", "150000", "Name").Single()[0]);
			// "150" lies between "100000" and "199999" as text, but has another length.
			Assert.Empty(Find(connector, "Barcode", "150", "Name"));
			connector.Disconnect();
		}

		[Fact]
		public void ConnectFailsWhenTheServiceRefusesTheToken()
		{
			// Every Synchronizations row gets the token "expired", and the connect below then
			// fails with the server's 401 as a WebException.
			using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, "NorvabexRegisteredLetters.sqlite") + ";Version=3;").OpenAndReturn())
			using (var command = new SQLiteCommand("UPDATE Synchronizations SET Token = @Token", connection))
			{
				command.Parameters.AddWithValue("@Token", "expired");
				command.ExecuteNonQuery();
			}
			var error = Assert.Throws<WebException>(() => Connect());
			Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)error.Response).StatusCode);
		}
	}
}
