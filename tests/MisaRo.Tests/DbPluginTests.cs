/*
 * Runs each SOAP database plug-in against a stub server started inside the test on a loopback
 * port, connects through that plug-in's Db.Connect, and checks the rows or the sign-in error that
 * come back. The constructor fixes the port and base URL once per test instance. Each test opens
 * the server in a using block before connecting, so every call is answered before the server is
 * disposed. One connections list is shared by every Connect call and passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The SOAP database plug-ins (Jobpac, ABN Lookup, SharePoint) through their Db.Connect against
	/// the local servers of stubs/servers/soap, started in this process on a free loopback port and
	/// answering from its data files.
	/// </summary>
	public class DbPluginTests
	{
		private readonly int port;
		private readonly string url;
		/// <summary>
		/// Handed by ref to every Connect in the instance, so whatever the plug-ins put in it stays
		/// across calls within one test.
		/// </summary>
		private List<object> connections = new List<object>();

		public DbPluginTests()
		{
			// Binding to port 0 makes the operating system pick a free port. Stopping the listener
			// releases that port for the stub server to bind next.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			url = "http://127.0.0.1:" + port;
		}

		private IDisposable Start(string service)
		{
			var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			// The stub answers from the data folder copied next to the test binaries. The caller's
			// using block disposes the returned handle after its calls.
			return SoapServer.Program.Start(service, port, data);
		}

		[Fact]
		public void JobpacFindsTheCreditorOfAnAbnAndClient()
		{
			using (Start("jobpac"))
			{
				var connector = new MisaRo_Jobpac.Db().Connect("", url + "/web/services/WSGCRDABN/", "misaro", "jobpac", 30, ref connections);
				var table = connector.GetTables()[0];
				// One where condition (Client with operator 0, value "C002") plus the lookup value
				// on the ABN field. The connection's map fields give the columns of each returned
				// line.
				var records = connector.FindMultiple(table, true, new[] { new Field("Client", typeof(string)) }, new[] { 0 }, new[] { "C002" },
					new Field("ABN", typeof(decimal)), null, "51824753556", connector.GetMapFields(table), false);
				Assert.Equal(new[] { "ACME02", "Acme Supplies (Perth)", "GST", "14" }, records.Lines.Single());
			}
		}

		[Fact]
		public void JobpacRefusesABadLogIn()
		{
			using (Start("jobpac"))
			{
				// Only the password differs from the successful log-in, so the thrown message must
				// come from the server's refusal.
				var ex = Assert.ThrowsAny<Exception>(() => new MisaRo_Jobpac.Db().Connect("", url + "/", "misaro", "wrong", 30, ref connections));
				Assert.Contains("Invalid user or password", ex.Message);
			}
		}

		[Fact]
		public void AbnLookupGivesARowPerBusinessAddressAndNoneForAnUnknownAbn()
		{
			using (Start("abr"))
			{
				var connector = new CyviTra.Db().Connect("", url + "/AbrXmlSearch/AbrXmlSearch.asmx", "", "6d1e3a52-4c1b-4a8e-9f3e-2b7c0d5e8a10", 30, ref connections);
				var table = connector.GetTables()[0];
				// No where conditions, so only the ABN passed to the first query field selects the
				// rows.
				Func<string, string[][]> find = abn => connector.FindMultiple(table, false, new Field[0], new int[0], new string[0],
					connector.GetQueryFields(table)[0], null, abn, connector.GetMapFields(table), false).Lines;
				var lines = find("53004085616");
				Assert.Equal(2, lines.Length);
				// The first row's first column holds a cancellation period, and the remaining
				// columns hold the entity and address data.
				Assert.Matches("^Cancelled from .+ to .+$", lines[0][0]);
				Assert.Equal(new[] { "Smith, Jane Anne", "Individual/Sole Trader", "", "VIC", "Victoria", "3000" }, lines[0].Skip(1));
				Assert.Equal("Queensland", lines[1][5]);
				// An ABN the stub has no record for gives an empty result, not an exception.
				Assert.Empty(find("12004123880"));
			}
		}

		[Fact]
		public void SharePointFindsListItemsByTheirWhereWithinTheRowLimit()
		{
			using (Start("sharepoint"))
			{
				var connector = ConnectSharePoint("sharepoint");
				Assert.Equal(new[] { "Customers", "Suppliers" }, connector.GetTables().Select(t => t.DisplayName));
				var table = connector.GetTables()[0];
				var query = connector.GetQueryFields(table);
				var map = connector.GetMapFields(table);
				Field customer = query.Single(f => f.Name == "Customer"), city = query.Single(f => f.Name == "City");
				// Only these three columns come back, in this order, which the expected lines
				// below follow.
				var fields = new[] { customer, map.Single(f => f.Name == "Customer No"), map.Single(f => f.Name == "Balance") };

				// Filters on City "perth" and looks up "Acme" in the Customer field, leaving a
				// single matching item.
				var lines = connector.FindMaxi(table, true, new[] { city }, new[] { 0 }, new[] { "perth" }, customer, null, "Acme", fields, false).Lines;
				Assert.Equal(new[] { "Acme Retail", "C1002", "0" }, lines.Single());
				// An empty lookup value with null where arrays still returns rows: two of them
				// here.
				Assert.Equal(2, connector.FindMultiple(table, false, null, new int[0], null, customer, null, "", fields, false).Lines.Length);
				// The rule's preload asks for a field twice when it is both the lookup field and mapped.
				Assert.Equal(3, connector.FindAll(table, fields.Concat(fields).ToArray(), false).Lines.Length);
			}
		}

		[Fact]
		public void SharePointRefusesABadLogIn()
		{
			using (Start("sharepoint"))
			{
				var ex = Assert.ThrowsAny<Exception>(() => ConnectSharePoint("wrong"));
				Assert.Equal("Invalid user name or password.", ex.Message);
			}
		}

		/// <summary>
		/// Points the online sign-in (the Office365Sts setting) at the local server, which has no
		/// token service, so the connector goes on with the user name and password.
		/// </summary>
		private IDbConnector ConnectSharePoint(string password)
		{
			// The settings class is reached by reflection through its Default property, and the
			// value is changed in memory for this process only.
			var settings = (SettingsBase)typeof(MisaRo_SharePoint.Db).Assembly
				.GetType("MisaRo_SharePoint.Properties.Settings").GetProperty("Default").GetValue(null);
			// Sends the sign-in to a path on the stub, which has no token service there.
			settings["Office365Sts"] = url + "/extSTS.srf";
			return new MisaRo_SharePoint.Db().Connect("", url + "/sites/test", "misaro", password, 30, ref connections);
		}
	}
}
