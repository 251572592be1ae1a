/*
 * Stores Customer records in an SQLite table named Customers. Each public method reuses the base
 * Repository's shared connection when it is open; otherwise it opens a connection for that one
 * call and disposes it afterwards. The internal overloads take the connection explicitly. Get
 * builds SELECT * and maps columns by position, Save checks for the Id and then updates or
 * inserts, and Delete removes exactly one row by Id. The positional reads in Get depend on the
 * column order in CreateTable.
 */
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
	public class CustomerRepository : Repository
	{
		/// <summary>
		/// Inserted into every statement through string.Format, so changing it changes the table
		/// that all queries use.
		/// </summary>
		private const string TableName = "Customers";

		public CustomerRepository(string databasePath) : base(databasePath)
		{
		}

		internal void CreateTable(SQLiteConnection connection)
		{
			// There is no IF NOT EXISTS, so ExecuteNonQuery throws if the table already exists;
			// run this once per new database. AUTOINCREMENT makes SQLite assign ids starting at 1
			// and never reuse the id of a deleted row.
			var sql = string.Format(
				"CREATE TABLE {0} (" +
				"Id INTEGER PRIMARY KEY AUTOINCREMENT" +
				", Name TEXT" +
				", VatNumber TEXT" +
				", Note TEXT" +
				", FixedPhoneNumber TEXT" +
				", MobilePhoneNumber TEXT" +
				", FaxNumber TEXT" +
				", EMailAddress TEXT" +
				"\r\n, PostalAddressUnformatted TEXT" +
				", PostalAddressBuilding TEXT" +
				", PostalAddressStreet TEXT" +
				", PostalAddressPostalCode TEXT" +
				", PostalAddressCity TEXT" +
				", PostalAddressState TEXT" +
				", PostalAddressCountry TEXT" +
				"\r\n, Reference TEXT" +
				", BarcodeFrom TEXT" +
				", BarcodeTo TEXT" +
				")",
				TableName);
			using (var command = new SQLiteCommand(sql, connection))
			{
				command.ExecuteNonQuery();
			}
		}

		#region Get

		internal Customer[] Get(SQLiteConnection connection, string where, Term[] queryTerms)
		{
			// An empty or null where returns every row and discards any queryTerms.
			if (string.IsNullOrEmpty(where))
			{
				queryTerms = new Term[0];
			}
			var results = new List<Customer>();
			var sb = new System.Text.StringBuilder();
			sb.Append("SELECT * FROM ");
			sb.Append(TableName);
			if (!string.IsNullOrEmpty(where))
			{
				sb.Append(" WHERE ");
				sb.Append(where);
			}

			using (var command = new SQLiteCommand(sb.ToString(), connection))
			{
				// Each Term is bound by its Name, so the where text must use the same
				// placeholders, for example "Name = @Name" with a Term named "@Name".
				foreach (var term in queryTerms)
				{
					command.Parameters.AddWithValue(term.Name, term.Value);
				}

				using (var rdr = command.ExecuteReader())
				{
					while (rdr.Read())
					{
						var customer = new Customer();
						// Columns are read by position in CreateTable order, from 0 for Id through
						// 17 for BarcodeTo. Adding or moving a column there shifts every index
						// after it.
						customer.Id = rdr.GetInt64(0);
						// GetValue returns DBNull for a NULL cell, and "as string" turns that into
						// null.
						customer.Name = rdr.GetValue(1) as string;
						customer.VatNumber = rdr.GetValue(2) as string;
						customer.Note = rdr.GetValue(3) as string;
						customer.FixedPhoneNumber = rdr.GetValue(4) as string;
						customer.MobilePhoneNumber = rdr.GetValue(5) as string;
						customer.FaxNumber = rdr.GetValue(6) as string;
						customer.EMailAddress = rdr.GetValue(7) as string;
						customer.PostalAddressUnformatted = rdr.GetValue(8) as string;
						customer.PostalAddressBuilding = rdr.GetValue(9) as string;
						customer.PostalAddressStreet = rdr.GetValue(10) as string;
						customer.PostalAddressPostalCode = rdr.GetValue(11) as string;
						customer.PostalAddressCity = rdr.GetValue(12) as string;
						customer.PostalAddressState = rdr.GetValue(13) as string;
						customer.PostalAddressCountry = rdr.GetValue(14) as string;
						customer.Reference = rdr.GetValue(15) as string;
						customer.BarcodeFrom = rdr.GetValue(16) as string;
						customer.BarcodeTo = rdr.GetValue(17) as string;
						results.Add(customer);
					}
				}
			}

			return results.ToArray();
		}

		public Customer[] Get()
		{
			return Get(string.Empty, new Term[0]);
		}

		public Customer[] Get(string where, params Term[] queryTerms)
		{
			// If the shared connection is closed or was never set, a connection is opened for this
			// call and disposed on return, after the array is fully built.
			if (IsConnectionClosed)
			{
				using (var connection = CreateConnection().OpenAndReturn())
				{
					return Get(connection, where, queryTerms);
				}
			}
			else
			{
				// Runs on the shared connection, which stays open afterwards.
				return Get(repositoryConnection, where, queryTerms);
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// A new Customer's Id of 0 matches no row, since AUTOINCREMENT ids start at 1.
		/// </summary>
		private bool Exists(SQLiteConnection connection, long customerId)
		{
			var exists = false;
			string sql = string.Format("SELECT Id FROM {0} WHERE Id = @Id", TableName);
			using (var command = new SQLiteCommand(sql, connection))
			{
				command.Parameters.AddWithValue("@Id", customerId);
				using (var rdr = command.ExecuteReader())
				{
					if (rdr.Read())
					{
						exists = true;
					}
				}
			}
			return exists;
		}

		private void SetParameters(SQLiteCommand command, Customer customer)
		{
			// Shared by Insert and Update. @Id is bound only for a positive Id, and Insert's SQL
			// does not use it.
			if (customer.Id > 0)
			{
				command.Parameters.AddWithValue("@Id", customer.Id);
			}

			command.Parameters.AddWithValue("@Name", customer.Name);
			command.Parameters.AddWithValue("@VatNumber", customer.VatNumber);
			command.Parameters.AddWithValue("@Note", customer.Note);
			command.Parameters.AddWithValue("@FixedPhoneNumber", customer.FixedPhoneNumber);
			command.Parameters.AddWithValue("@MobilePhoneNumber", customer.MobilePhoneNumber);
			command.Parameters.AddWithValue("@FaxNumber", customer.FaxNumber);
			command.Parameters.AddWithValue("@EMailAddress", customer.EMailAddress);
			command.Parameters.AddWithValue("@PostalAddressUnformatted", customer.PostalAddressUnformatted);
			command.Parameters.AddWithValue("@PostalAddressBuilding", customer.PostalAddressBuilding);
			command.Parameters.AddWithValue("@PostalAddressStreet", customer.PostalAddressStreet);
			command.Parameters.AddWithValue("@PostalAddressPostalCode", customer.PostalAddressPostalCode);
			command.Parameters.AddWithValue("@PostalAddressCity", customer.PostalAddressCity);
			command.Parameters.AddWithValue("@PostalAddressState", customer.PostalAddressState);
			command.Parameters.AddWithValue("@PostalAddressCountry", customer.PostalAddressCountry);
			command.Parameters.AddWithValue("@Reference", customer.Reference);
			command.Parameters.AddWithValue("@BarcodeFrom", customer.BarcodeFrom);
			command.Parameters.AddWithValue("@BarcodeTo", customer.BarcodeTo);
		}

		internal long Insert(SQLiteConnection connection, Customer customer)
		{
			string sql = string.Format(
				"INSERT INTO {0} (" +
				"Name" +
				", VatNumber" +
				", Note" +
				", FixedPhoneNumber" +
				", MobilePhoneNumber" +
				", FaxNumber" +
				", EMailAddress" +
				"\r\n, PostalAddressUnformatted" +
				", PostalAddressBuilding" +
				", PostalAddressStreet" +
				", PostalAddressPostalCode" +
				", PostalAddressCity" +
				", PostalAddressState" +
				", PostalAddressCountry" +
				", Reference" +
				", BarcodeFrom" +
				", BarcodeTo" +
				") " +
				"\r\nVALUES (" +
				"@Name" +
				", @VatNumber" +
				", @Note" +
				", @FixedPhoneNumber" +
				", @MobilePhoneNumber" +
				", @FaxNumber" +
				", @EMailAddress" +
				"\r\n, @PostalAddressUnformatted" +
				", @PostalAddressBuilding" +
				", @PostalAddressStreet" +
				", @PostalAddressPostalCode" +
				", @PostalAddressCity" +
				", @PostalAddressState" +
				", @PostalAddressCountry" +
				", @Reference" +
				", @BarcodeFrom" +
				", @BarcodeTo);SELECT last_insert_rowid();",
				TableName);
			using (var command = new SQLiteCommand(sql, connection))
			{
				SetParameters(command, customer);

				// ExecuteScalar returns the value of the trailing SELECT last_insert_rowid() as a
				// long, and that value is written back to customer.Id. For example, the first row
				// of a new table gets 1.
				customer.Id = (long) command.ExecuteScalar();

				return customer.Id;
			}
		}

		internal void Update(SQLiteConnection connection, Customer customer)
		{
			// Overwrites every column except Id in the row with this Id; null properties become
			// NULL.
			string sql = string.Format(
				"UPDATE {0} SET " + "Name = @Name" + ", VatNumber = @VatNumber" + ", Note = @Note" +
				", FixedPhoneNumber = @FixedPhoneNumber" + ", MobilePhoneNumber = @MobilePhoneNumber" +
				", FaxNumber = @FaxNumber" + ", EMailAddress = @EMailAddress" + "\r\n, PostalAddressUnformatted = @PostalAddressUnformatted" +
				", PostalAddressBuilding = @PostalAddressBuilding" + ", PostalAddressStreet = @PostalAddressStreet" +
				", PostalAddressPostalCode = @PostalAddressPostalCode" + ", PostalAddressCity = @PostalAddressCity" +
				", PostalAddressState = @PostalAddressState" + ", PostalAddressCountry = @PostalAddressCountry" + "\r\n, Reference = @Reference" +
				", BarcodeFrom = @BarcodeFrom" + ", BarcodeTo = @BarcodeTo" + " WHERE Id = @Id", TableName);
			using (var command = new SQLiteCommand(sql, connection))
			{
				SetParameters(command, customer);

				command.ExecuteNonQuery();
			}
		}

		private void Save(SQLiteConnection connection, Customer customer)
		{
			// Exists and the write run as separate commands. A customer whose Id has no row, such
			// as 5 after row 5 was deleted, is inserted and receives a new id instead of 5.
			if (Exists(connection, customer.Id))
			{
				Update(connection, customer);
			}
			else
			{
				Insert(connection, customer);
			}
		}

		public void Save(Customer customer)
		{
			// Null input returns before any connection is opened.
			if (customer == null)
			{
				return;
			}

			if (IsConnectionClosed)
			{
				using (var connection = CreateConnection().OpenAndReturn())
				{
					Save(connection, customer);
				}
			}
			else
			{
				Save(repositoryConnection, customer);
			}
		}

		#endregion

		#region Delete

		internal void Delete(SQLiteConnection connection, long id)
		{
			// Negative ids return quietly. An id of 0, or an id with no row, reaches the DELETE,
			// and any result other than exactly one affected row throws InvalidOperationException.
			if (id < 0)
			{
				return;
			}

			string sql = string.Format("DELETE FROM {0} WHERE Id = @Id", TableName);
			using (var command = new SQLiteCommand(sql, connection))
			{
				command.Parameters.AddWithValue("@Id", id);

				int rowsAffected = command.ExecuteNonQuery();
				if (rowsAffected != 1)
				{
					throw new InvalidOperationException("Customer was not deleted.");
				}
			}
		}

		#endregion
	}
}
