/*
 * Runs the ODBC Database Lookup rule against a local PostgreSQL customers table, end to end
 * through a host release and through the validation dialog, and also checks the driver's error
 * text and the generic SQL formatter's output. Customers builds the rule that each test then
 * adjusts, and the static constructor registers a resource resolver before any test in the class
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MisaRo.Rules.Validate;
using MisaRo.Rules.Validate.Field.Database;
using MisaRo.Rules.Validate.Field.Database.Odbc;
using MisaRo.Rules.Validate.Field.Database.Odbc.Formatter;
using MisaRoLib;
using Xunit;

namespace MisaRo.Tests
{
	/// <summary>
	/// The ODBC database type against the local PostgreSQL that stubs/servers/postgres/setup.sh
	/// prepares (DSN MisaRoCustomers, user misaro, password misaro); .ci/run runs that script before
	/// the tests.
	/// </summary>
	public class OdbcTests
	{
		/// <summary>
		/// A static constructor runs once, before the class is first used. The handler answers only
		/// a request for the ODBC metadata resource, pointing it to this test assembly. It returns
		/// null for any other name.
		/// </summary>
		static OdbcTests()
		{
			// As the host stand-in does, for the lookups made in this process.
			AppDomain.CurrentDomain.ResourceResolve += (sender, e) => "System.Data.Odbc.OdbcMetaData.xml" == e.Name ? typeof(OdbcTests).Assembly : null;
		}

		/// <summary>A Database Lookup of the index field in the customers table of the local database.</summary>
		static VRuleDatabase Customers(string indexField, string lookupField)
		{
			// Each call returns a new rule, so the filters and mappings one test sets do not reach
			// another. The DSN, user and password are the ones the setup script creates.
			return new VRuleDatabase
			{
				IndexFieldName = indexField, Label = indexField, Dsn = "MisaRoCustomers", UserName = "misaro", Password = "misaro",
				Table = new TableName("customers", "public.customers", "public", true), LookupField = lookupField
			};
		}

		[Fact]
		public void ReleaseLooksUpKnownCustomersAndReportsAnUnknownOne()
		{
			VRuleDatabase rule = Customers("Customer", "number");
			// The test expects the placeholder to take the document's Country value, "AU" here.
			// Customer 2001 is in NZ, so Invoice 3 finds no row even though its number exists.
			rule.FilterTable = true;
			rule.FilterField = new[] { "country" };
			rule.FilterType = new[] { 0 };
			rule.FilterValue = new[] { "<IndexValue1>" };
			// A date column read with its time, which the date has none of.
			rule.AlsoTime = true;
			// Only these three index fields are filled from the found row. Error is left for the
			// rule's message.
			rule.IndexFieldMapping = new Dictionary<string, string> { { "Name", "name" }, { "City", "city" }, { "Since", "since" } };
			MetaToolSettings settings = HostRun.Settings();
			settings.ValidateRules = new IValidateRule[] { rule };
			// With invalid batches exported, the release still ends with exit code 0 and writes
			// each refusal into the Error field, where the assertions read it.
			settings.ValidateExportInvalidBatches = true;
			settings.InvalidErrorField = "Error";
			HostRun run = new HostRun("Country", "Customer", "Name", "City", "Error", "Since")
				.Document(new[] { "AU", "1001", "", "", "", "" }, "Invoice 1")
				.Document(new[] { "AU", "1009", "", "", "", "" }, "Invoice 2")
				.Document(new[] { "AU", "2001", "", "", "", "" }, "Invoice 3")	// a customer in NZ
				.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			// The since value 2019-03-01, read with AlsoTime, comes back as the short date
			// followed by " 00:00:00".
			Assert.Equal(new[] { "Abbott Hardware", "Sydney", "", new DateTime(2019, 3, 1).ToShortDateString() + " 00:00:00" }, new[] { run.Index(0)["Name"], run.Index(0)["City"], run.Index(0)["Error"], run.Index(0)["Since"] });
			// Number 1009 is not in the table, so the country filter is never what decides this
			// document.
			Assert.Equal("Customer: No matching record found in the database.", run.Index(1)["Error"]);
			Assert.Equal(new[] { "", "Customer: No matching record found in the database." }, new[] { run.Index(2)["Name"], run.Index(2)["Error"] });
		}

		// The operator corrects the refused number and clicks Export without Enter.
		[Fact]
		public void ExportFillsTheMappedFieldsOfTheCorrectedCurrentDocument()
		{
			VRuleDatabase rule = Customers("Customer", "number");
			rule.IndexFieldMapping = new Dictionary<string, string> { { "Name", "name" }, { "City", "city" } };
			using (ValidationDialog dialog = ValidateRuleTests.Validate(new DocumentBatch(new[] { "Customer", "Name", "City" }, new[] { "1009", "", "" }), false, rule))
			{
				// DoEvents lets the shown dialog handle its pending messages before the value is
				// changed under it.
				dialog.Show();
				Application.DoEvents();
				rule.Text = "1003";
				// The private click handler is invoked by reflection, as the Export button would
				// do, so the corrected 1003 is never confirmed with Enter first.
				typeof(ValidationDialog).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });

				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				// Document number 1 is the batch's only document.
				ICbDocument document = dialog.Batch.GetDocument(1);
				Assert.Equal(new[] { "1003", "Castle Print", "Brisbane" }, new[] { 0, 1, 2 }.Select(document.GetIndexDataValue));
			}
		}

		// An "is equal to" filter on the number column: the lookup value is a name.
		[Fact]
		public void AnExactFilterOnANumberColumnFindsTheRowOfThatNumber()
		{
			// The filter compares the number column with the document's Number value, and the name
			// is the value looked up. Invoice 3 pairs 1003 with Abbott Hardware, but 1003 is
			// Castle Print, so it is refused.
			VRuleDatabase rule = Customers("Name", "name");
			rule.FilterTable = true;
			rule.FilterField = new[] { "number" };
			rule.FilterType = new[] { 0 };
			rule.FilterValue = new[] { "<IndexValue1>" };
			MetaToolSettings settings = HostRun.Settings();
			settings.ValidateRules = new IValidateRule[] { rule };
			settings.ValidateExportInvalidBatches = true;
			settings.InvalidErrorField = "Error";
			HostRun run = new HostRun("Number", "Name", "Error")
				.Document(new[] { "1003", "Castle Print", "" }, "Invoice 1")
				.Document(new[] { "2001", "Fairview Farms", "" }, "Invoice 2")
				.Document(new[] { "1003", "Abbott Hardware", "" }, "Invoice 3")
				.Release(settings);

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(new[] { "", "", "Name: No matching record found in the database." }, new[] { run.Index(0)["Error"], run.Index(1)["Error"], run.Index(2)["Error"] });
		}

		[Fact]
		public void AWrongPasswordGivesTheDriversMessage()
		{
			List<object> connections = new List<object>();
			// The server name is empty and the DSN gives the connection. The message asserted
			// below is the PostgreSQL driver's own text.
			Exception ex = Assert.ThrowsAny<Exception>(() => new OdbcDb().Connect("", "MisaRoCustomers", "misaro", "wrong", 30, ref connections));
			Assert.Contains("password authentication failed for user \"misaro\"", ex.Message);
		}

		/// <summary>
		/// Filter type 0 gives "=" and type 1 gives LIKE with a trailing %. "d'u" is upper-cased
		/// and its quote doubled. Count format 0 puts LIMIT after ORDER BY, and count format 1 puts
		/// ROWNUM before it.
		/// </summary>
		[Theory]
		[InlineData(0, "UPPER(country) = 'D''U'", 0, "ORDER BY customers.name LIMIT 2")]
		[InlineData(1, "UPPER(country) LIKE 'D''U%'", 0, "ORDER BY customers.name LIMIT 2")]
		[InlineData(0, "UPPER(country) = 'D''U'", 1, "AND ROWNUM <= 2 ORDER BY customers.name")]
		public void FormatterFiltersByTypeAndLimitsTheRowCount(int filterType, string condition, int count, string end)
		{
			Field name = new Field("name", typeof(string), "varchar", 40, false);
			Field country = new Field("country", typeof(string), "varchar", 2, false);
			string sql = new OdbcGenericSqlFormatter().FindString(new SqlFormat(BracketFormat.None, CaseFormat.Upper, QualifyFormat.OrderByTable, TerminatorFormat.None, (CountFormat)count),
				new TableName("customers", "public.customers", "public", true), true, new[] { country, name, name }, new[] { filterType, 0, 0 }, new[] { "d'u", "", "" },
				name, null, "ab", 2, new[] { name, country });

			// The filters on name have empty values and do not appear in the WHERE clause. The
			// looked-up "ab" becomes UPPER(name) LIKE 'AB%'.
			Assert.Equal("SELECT name,country FROM customers WHERE (" + condition + ") AND (UPPER(name) LIKE 'AB%') " + end, sql);
		}
	}
}
