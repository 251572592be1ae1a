/*
 * Serves customer record lookups from a local store through the host's lookup interface. The
 * constructor opens a store folder named by the database id, syncs it, and keeps both the context
 * and its open connection. The host reads the single table and its query and map fields, then
 * calls FindMultiple or FindMaxi. Both go through Find, which turns the filter values and the
 * searched value into conditions with named terms, queries the context's customers, and returns
 * the requested fields for each match. Errors during a search are shown in a message box and give
 * an empty result.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using GALRANIA.Common;
using MisaRoLib;
using Jaltavio.Norvabex.RegisteredLettersSDK;
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;
using DevExpress.XtraEditors;

namespace MisaRo_PostAssist
{
	internal class DbConnector : IDbConnector
	{
		internal static string StringId { get { return "PostAssist"; } }

		#region Private fields ///////////////////////////////////////////////////

		/// <summary>
		/// Used by Find to query customers; set once in the constructor.
		/// </summary>
		private readonly SdkContext m_Context;
		/// <summary>
		/// Opened in the constructor and closed by Disconnect.
		/// </summary>
		private readonly DbConnection m_Connection;

		#endregion

		public bool AllowFindRange() { return false; }

		#region Tables

		/// <summary>
		/// The only table offered; Find rejects any other table name.
		/// </summary>
		private const string MailTableName = "Customer";

		#endregion

		#region Query Fields

		/// <summary>
		/// Find's switch matches only these three names. Any other name used as a filter or
		/// searched field makes the search fail.
		/// </summary>
		private const string MailQueryFieldBarcode = "Barcode";
		private const string MailQueryFieldReference = "Reference";
		private const string MailQueryFieldName = "Name";

		#endregion

		#region Map Fields

		/// <summary>
		/// The Reference, Name, BarcodeFrom and BarcodeTo values are also written into the query
		/// text as column names, so they must match the store's columns.
		/// </summary>
		private const string MailMapFieldPostalAddressUnformatted = "Address Unformatted";
		private const string MailMapFieldBarcodeFrom = "BarcodeFrom";
		private const string MailMapFieldBarcodeTo = "BarcodeTo";
		private const string MailMapFieldPostalAddressBuilding = "Building";
		private const string MailMapFieldPostalAddressCity = "City";
		private const string MailMapFieldPostalAddressCountry = "Country";
		private const string MailMapFieldEMailAddress = "Email";
		private const string MailMapFieldFaxNumber = "Fax";
		private const string MailMapFieldId = "Id";
		private const string MailMapFieldMobilePhoneNumber = "Mobile";
		private const string MailMapFieldName = "Name";
		private const string MailMapFieldNote = "Note";
		private const string MailMapFieldFixedPhoneNumber = "Phone";
		private const string MailMapFieldReference = "Reference";
		private const string MailMapFieldPostalAddressState = "State";
		private const string MailMapFieldPostalAddressStreet = "Street";
		private const string MailMapFieldVatNumber = "Vat";
		private const string MailMapFieldPostalAddressPostalCode = "Zip Code";

		#endregion

		#region Public methods ///////////////////////////////////////////////////

		#region Connection-related methods /////////////////

		internal DbConnector(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections) {
			// A null or empty id is rejected before any folder is touched.
			if(string.IsNullOrEmpty(database)) {
				throw new Exception("Please provide a database id.");
			}

			// Uses the same layout that GetDatabases scans: id "Main" gives
			// ...\PostAssist\Databases\Main. The folder is created if missing, so any non-empty id
			// has a folder to open.
			var postAssistDatabaseFolder = Path.Combine(Path.Combine(Utilities.GetSpecialName
				(Utilities.SpecialName.ConnectorDataDirectory, StringId), "Databases"), database);

			Directory.CreateDirectory(postAssistDatabaseFolder);

			// The context is synced before its connection is opened, and it is stored in the field
			// only after both calls have returned.
			var context = new SdkContext(postAssistDatabaseFolder);
			context.Sync();
			m_Connection = context.Open();
			m_Context = context;
		}

		public void Disconnect() {
			if (m_Context != null) {
				m_Connection.Close();
			}
		}

		#endregion /////////////////////////////////////////

		public TableName[] GetTables() {
			return new[] { new TableName(MailTableName, MailTableName, string.Empty, false) };
		}

		public Field[] GetQueryFields(TableName table) {
			return new[] {
				new Field(MailQueryFieldName, typeof(string)),
				new Field(MailQueryFieldReference, typeof(string)),
				new Field(MailQueryFieldBarcode, typeof(decimal)),
			};
		}

		public Field[] GetMapFields(TableName table) {
			return new[] {
				new Field(MailMapFieldPostalAddressUnformatted, typeof(string)),
				new Field(MailMapFieldBarcodeFrom, typeof(string)),
				new Field(MailMapFieldBarcodeTo, typeof(string)),
				new Field(MailMapFieldPostalAddressBuilding, typeof(string)),
				new Field(MailMapFieldPostalAddressCity, typeof(string)),
				new Field(MailMapFieldPostalAddressCountry, typeof(string)),
				new Field(MailMapFieldEMailAddress, typeof(string)),
				new Field(MailMapFieldFaxNumber, typeof(string)),
				new Field(MailMapFieldId, typeof(long)),
				new Field(MailMapFieldMobilePhoneNumber, typeof(string)),
				new Field(MailMapFieldName, typeof(string)),
				new Field(MailMapFieldNote, typeof(string)),
				new Field(MailMapFieldFixedPhoneNumber, typeof(string)),
				new Field(MailMapFieldReference, typeof(string)),
				new Field(MailMapFieldPostalAddressState, typeof(string)),
				new Field(MailMapFieldPostalAddressStreet, typeof(string)),
				new Field(MailMapFieldVatNumber, typeof(string)),
				new Field(MailMapFieldPostalAddressPostalCode, typeof(string))
			};
		}

		/// <summary>
		/// Both public searches delegate to Find and differ only in the count they pass.
		/// </summary>
		public Records FindMultiple(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
			Field recordField, Field recordToField, String recordValue, Field[] fields, bool alsoTime) {
			return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, 2, fields);
		}

		public Records FindMaxi(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
			Field recordField, Field recordToField, String recordValue, Field[] fields, bool alsoTime) {
			return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, 1001, fields);
		}

		/// <summary>
		/// Returns an empty record set with the requested fields, whatever the store holds.
		/// </summary>
		public Records FindAll(TableName table, Field[] fields, bool alsoTime) {
			return new Records(fields, new string[0][]);
		}

		#endregion

		#region Private methods ///////////////////////////////////////////////////

		private Records Find(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
			Field recordField, Field recordToField, String recordValue, int count, Field[] fields)
		{
			// When no fields are requested, each match returns only the searched field.
			if (fields.Length == 0)
			{
				fields = new[] { recordField };
			}

			try
			{
				if (MailTableName != table.Name)
				{
					throw new Exception(string.Format("Table {0} not found", table.DisplayName));
				}

				var f = new List<string[]>();

				// Only non-empty filter values are used. filterFields is read at the same index as
				// filterValues, so it must be at least as long.
				if (filter)
				{
					for (var i = 0; i < filterValues.Length; i++)
					{
						if (!string.IsNullOrEmpty(filterValues[i]))
						{
							f.Add(new[] { filterFields[i].Name, filterValues[i] });
						}
					}
				}

				// The searched field and value are added last in every case, even when the value
				// is empty; an empty Name or Reference value becomes the pattern "%".
				f.Add(new[] { recordField.Name, recordValue });

				var conditions = new List<string>();
				var values = new List<Term>();
				var Barcode = string.Empty;

				foreach (string[] f1 in f)
				{
					switch (f1[0])
					{
						case MailQueryFieldReference:
							// Reference and Name searches are prefix matches. ù is the escape
							// character: ù is doubled, % and _ get a ù in front, then % is
							// appended. For "50%_A" the term is "50ù%ù_A%" with ESCAPE 'ù'. A
							// value without those characters gets no ESCAPE clause, only the
							// trailing %.
							var escape1 = (-1 == f1[1].IndexOfAny(new[] { 'ù', '%', '_' })) ? "" : " ESCAPE 'ù'";
							var arg1 = f1[1].Replace("ù", "ùù").Replace("%", "ù%").Replace("_", "ù_") + '%';
							conditions.Add(MailMapFieldReference + " LIKE @Reference" + escape1);
							values.Add(new Term("@Reference", arg1));
							continue;

						case MailQueryFieldName :
							var escape2 = (-1 == f1[1].IndexOfAny(new[] {'ù', '%', '_'})) ? "" : " ESCAPE 'ù'";
							var arg2 = f1[1].Replace("ù", "ùù").Replace("%", "ù%").Replace("_", "ù_") + '%';
							conditions.Add(MailMapFieldName + " LIKE @Name" + escape2);
							values.Add(new Term("@Name", arg2));
							continue;

						case MailQueryFieldBarcode :
							// A barcode matches a customer whose BarcodeFrom to BarcodeTo range
							// contains it. The value is kept to fill the Barcode column of each
							// result and for the length check below.
							conditions.Add(MailMapFieldBarcodeFrom + " <= @Barcode AND " + MailMapFieldBarcodeTo + " >= @Barcode");
							values.Add(new Term("@Barcode", f1[1]));
							Barcode = f1[1];
							continue;
					}
					// Reached only when no case matched, because each case ends in continue.
					throw new Exception(string.Format("Field {1} does not exist in table {0}", table.DisplayName, f1[0]));
				}
				// Conditions are joined with AND, so every filter must hold; the terms supply the
				// named values.
				var customers = m_Context.Customers.Get(string.Join(" AND ", conditions.ToArray()), values.ToArray());

				var items = new List<string[]>();

				for (var i = 0; i < customers.Length; i++)
				{
					var item = customers[i];
					// Name and Reference appear twice, once as query fields and once as map
					// fields, with the same value. Barcode holds the searched value, not a stored
					// one.
					string[][] record = {
						new[] { MailQueryFieldBarcode,          Barcode },
						new[] { MailQueryFieldReference,        item.Reference },
						new[] { MailQueryFieldName,             item.Name },
						new[] { MailMapFieldPostalAddressUnformatted, item.PostalAddressUnformatted },
						new[] { MailMapFieldBarcodeFrom,                  item.BarcodeFrom },
						new[] { MailMapFieldBarcodeTo,                    item.BarcodeTo },
						new[] { MailMapFieldPostalAddressBuilding,        item.PostalAddressBuilding },
						new[] { MailMapFieldPostalAddressCity,            item.PostalAddressCity },
						new[] { MailMapFieldPostalAddressCountry,         item.PostalAddressCountry },
						new[] { MailMapFieldEMailAddress,                 item.EMailAddress },
						new[] { MailMapFieldFaxNumber,                    item.FaxNumber },
						new[] { MailMapFieldId,                           Str(item.Id) },
						new[] { MailMapFieldMobilePhoneNumber,            item.MobilePhoneNumber },
						new[] { MailMapFieldNote,                         item.Note },
						new[] { MailMapFieldName,                         item.Name },
						new[] { MailMapFieldFixedPhoneNumber,             item.FixedPhoneNumber },
						new[] { MailMapFieldReference,                    item.Reference },
						new[] { MailMapFieldPostalAddressState,           item.PostalAddressState },
						new[] { MailMapFieldPostalAddressStreet,          item.PostalAddressStreet },
						new[] { MailMapFieldVatNumber,                    item.VatNumber },
						new[] { MailMapFieldPostalAddressPostalCode,      item.PostalAddressPostalCode }
					};

					// In a barcode search, only customers whose BarcodeFrom has the same length as
					// the searched barcode are kept. For example, searching "0123" keeps a
					// customer with BarcodeFrom "0100" but drops one with "100".
					if (string.IsNullOrEmpty(Barcode) || Barcode.Length == item.BarcodeFrom.Length)
					{
						var f3 = new string[fields.Length];
						for (var j = 0; j < fields.Length; j++)
						{
							var name = fields[j].Name;
							var exists = false;
							// Each requested field takes the first record entry with its name. A
							// name missing from the record throws, and the catch below turns that
							// into a message and an empty result.
							foreach (var item1 in record.Where(item1 => item1[0] == name))
							{
								f3[j] = item1[1];
								exists = true;
								break;
							}

							if (!exists)
							{
								throw new Exception(string.Format("Field {1} does not exist in table {0}", table.DisplayName, name));
							}
						}

						items.Add(f3);
					}
				}

				return new Records(fields, items.ToArray());
			}
			catch (Exception e) {
				XtraMessageBox.Show(e.Message, "Courrier");
				return new Records(fields, new string[0][]);
			}
		}

		private static string Str(long value) {
			return Convert.ToString(value);
		}

		#endregion
	}
}
