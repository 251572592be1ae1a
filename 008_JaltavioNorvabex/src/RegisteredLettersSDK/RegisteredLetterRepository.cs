/*
 * Stores registered letters in a SQLite table and maps its rows to model objects. Each public
 * method runs on the base class's repositoryConnection when it is open, or else opens a connection
 * just for that call and disposes it afterwards. Save stamps UpdatedOn and checks by Id whether
 * the row exists, then updates it or inserts it and writes the generated Id back into the object.
 * Get reads columns by position, so it depends on the column order fixed in CreateTable.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;

namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
    public class RegisteredLetterRepository : Repository
	{
        const string TableName = "RegisteredLetters";

        public RegisteredLetterRepository(string databasePath) : base(databasePath) { }

        #region Create
        /// <summary>
        /// The statement has no IF NOT EXISTS, so running it against a database that already has
        /// the table fails. Column order here defines the ordinals used in Get: Id 0, Number 1,
        /// DateTime 2, and so on up to UpdatedOn 15.
        /// </summary>
        internal void CreateTable(SQLiteConnection connection)
        {
            var sql = "CREATE TABLE " + TableName + " (Id INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT NOT NULL, DateTime DATETIME, Sender TEXT, Receiver TEXT, ReceiverStreet TEXT, ReceiverPostalCode TEXT, ReceiverCity TEXT, ReceiverCountry TEXT, Status TEXT, FilePath TEXT, DeliveryCompany TEXT, ReceiveNotification BOOLEAN, Insurance TEXT, IsDeleted BOOLEAN, UpdatedOn DATETIME)";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }
        #endregion

        #region Get
        internal RegisteredLetter[] Get(SQLiteConnection connection, string where, params Term[] queryTerms)
        {
            // Without a filter, any terms passed are discarded, so no parameters are bound to a
            // statement that has no WHERE clause.
            if (string.IsNullOrEmpty(where))
            {
                queryTerms = new Term[0];
            }

            var results = new List<RegisteredLetter>();
            var sql = "SELECT * FROM " + TableName;
            if (!string.IsNullOrEmpty(where))
            {
                // The where text is appended verbatim and its placeholders are filled from
                // queryTerms, e.g. Status = @Status with a term whose Name is @Status.
                sql += " WHERE " + where;
            }

            using (var command = new SQLiteCommand(sql, connection))
            {
                foreach (var term in queryTerms)
                {
                    command.Parameters.AddWithValue(term.Name, term.Value);
                }
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var registeredLetter = new RegisteredLetter();
                        // The fixed ordinals follow the CREATE TABLE column order that SELECT *
                        // returns, so adding or reordering columns means updating these indexes.
                        registeredLetter.Id = reader.GetInt64(0);
                        registeredLetter.Number = reader.GetString(1);
                        registeredLetter.DateTime = reader.GetDateTime(2);
                        // GetValue returns DBNull for a NULL column, which the as cast turns into
                        // null; the Number read and the typed GetDateTime and GetBoolean reads
                        // have no such fallback.
                        registeredLetter.Sender = reader.GetValue(3) as string;
                        registeredLetter.Receiver = reader.GetValue(4) as string;
                        registeredLetter.ReceiverStreet = reader.GetValue(5) as string;
                        registeredLetter.ReceiverPostalCode = reader.GetValue(6) as string;
                        registeredLetter.ReceiverCity = reader.GetValue(7) as string;
                        registeredLetter.ReceiverCountry = reader.GetValue(8) as string;
                        registeredLetter.Status = reader.GetValue(9) as string;
                        registeredLetter.FilePath = reader.GetValue(10) as string;
                        registeredLetter.DeliveryCompany = reader.GetValue(11) as string;
                        registeredLetter.ReceiveNotification = reader.GetBoolean(12);
                        registeredLetter.Insurance = reader.GetValue(13) as string;
                        registeredLetter.IsDeleted = reader.GetBoolean(14);
                        registeredLetter.UpdatedOn = reader.GetDateTime(15);

                        results.Add(registeredLetter);
                    }
                }

            }

            return results.ToArray();
        }

        /// <summary>
        /// Passes an empty filter, so every row is returned.
        /// </summary>
        public RegisteredLetter[] Get()
		{
            return this.Get(string.Empty, new Term[0]);
		}

        /// <summary>
        /// The temporary connection is disposed only after the array is fully built, so callers
        /// never hold an open reader.
        /// </summary>
        public RegisteredLetter[] Get(string where, params Term[] queryTerms)
        {
            if (this.IsConnectionClosed)
            {
                using (var conn = this.CreateConnection().OpenAndReturn())
                {
                    return this.Get(conn, where, queryTerms);
                }
            }
            else
            {
                return this.Get(this.repositoryConnection, where, queryTerms);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Only whether a row comes back matters; e.g. Id 0 on a new letter finds nothing because
        /// AUTOINCREMENT ids start at 1, which sends Save down the insert path.
        /// </summary>
        bool Exists(SQLiteConnection connection, Int64 registeredLetterId)
        {
            bool result = false;
            var sql = "SELECT Id FROM " + TableName + " WHERE Id = @Id";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@Id", registeredLetterId);
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        void SetParameters(SQLiteCommand command, RegisteredLetter registeredLetter)
        {
            // @Id is bound only for positive ids: Insert never references it and lets SQLite
            // assign the key, while Update needs it for its WHERE clause.
            if (registeredLetter.Id > 0)
            {
                command.Parameters.AddWithValue("@Id", registeredLetter.Id);
            }

            command.Parameters.AddWithValue("@Number", registeredLetter.Number);
            command.Parameters.AddWithValue("@DateTime", registeredLetter.DateTime);
            command.Parameters.AddWithValue("@Sender", registeredLetter.Sender);
            command.Parameters.AddWithValue("@Receiver", registeredLetter.Receiver);
            command.Parameters.AddWithValue("@ReceiverStreet", registeredLetter.ReceiverStreet);
            command.Parameters.AddWithValue("@ReceiverPostalCode", registeredLetter.ReceiverPostalCode);
            command.Parameters.AddWithValue("@ReceiverCity", registeredLetter.ReceiverCity);
            command.Parameters.AddWithValue("@ReceiverCountry", registeredLetter.ReceiverCountry);
            command.Parameters.AddWithValue("@Status", registeredLetter.Status);
            command.Parameters.AddWithValue("@FilePath", registeredLetter.FilePath);
            command.Parameters.AddWithValue("@DeliveryCompany", registeredLetter.DeliveryCompany);
            command.Parameters.AddWithValue("@ReceiveNotification", registeredLetter.ReceiveNotification);
            command.Parameters.AddWithValue("@Insurance", registeredLetter.Insurance);
            command.Parameters.AddWithValue("@IsDeleted", registeredLetter.IsDeleted);
            command.Parameters.AddWithValue("@UpdatedOn", registeredLetter.UpdatedOn);
        }

        Int64 Insert(SQLiteConnection connection, RegisteredLetter registeredLetter)
        {
            // Both statements run in one command, and ExecuteScalar returns the first value
            // produced, which is the last_insert_rowid() result of the SELECT.
            var sql = "INSERT INTO " + TableName + " (Number, DateTime, Sender, Receiver, ReceiverStreet, ReceiverPostalCode, ReceiverCity, ReceiverCountry, Status, FilePath, DeliveryCompany, ReceiveNotification, Insurance, IsDeleted, UpdatedOn) VALUES (@Number, @DateTime, @Sender, @Receiver, @ReceiverStreet, @ReceiverPostalCode, @ReceiverCity, @ReceiverCountry, @Status, @FilePath, @DeliveryCompany, @ReceiveNotification, @Insurance, @IsDeleted, @UpdatedOn);SELECT last_insert_rowid();";
            using (var command = new SQLiteCommand(sql, connection))
            {
                this.SetParameters(command, registeredLetter);

                // The new key is written back into the passed object, so a later Save of the same
                // instance updates the row instead of inserting another.
                registeredLetter.Id = (Int64)command.ExecuteScalar();

                return registeredLetter.Id;
            }
        }

        internal void Update(SQLiteConnection connection, RegisteredLetter registeredLetter)
        {
            var sql = "UPDATE " + TableName + " SET Number = @Number, DateTime = @DateTime, Sender = @Sender, Receiver = @Receiver, ReceiverStreet = @ReceiverStreet, ReceiverPostalCode = @ReceiverPostalCode, ReceiverCity = @ReceiverCity, ReceiverCountry = @ReceiverCountry, Status = @Status, FilePath = @FilePath, DeliveryCompany = @DeliveryCompany, ReceiveNotification = @ReceiveNotification, Insurance = @Insurance, IsDeleted = @IsDeleted, UpdatedOn = @UpdatedOn WHERE Id = @Id";
            using (var command = new SQLiteCommand(sql, connection))
            {
                this.SetParameters(command, registeredLetter);

                command.ExecuteNonQuery();
            }
        }

        void Save(SQLiteConnection connection, RegisteredLetter registeredLetter)
        {
            // UpdatedOn is set on the object before the row is written, so the caller's instance
            // carries the same timestamp as the stored row.
            registeredLetter.UpdatedOn = DateTime.UtcNow;

            if (this.Exists(connection, registeredLetter.Id))
            {
                this.Update(connection, registeredLetter);
            }
            else
            {
                this.Insert(connection, registeredLetter);
            }
        }

        public void Save(RegisteredLetter registeredLetter)
        {
            // A null letter is ignored without error, while a missing Number throws, in line with
            // the NOT NULL column.
            if (registeredLetter == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(registeredLetter.Number))
            {
                throw new ArgumentNullException("RegisteredLetter.Number");
            }

            if (this.IsConnectionClosed)
            {
                using (var conn = this.CreateConnection().OpenAndReturn())
                {
                    this.Save(conn, registeredLetter);
                }
            }
            else
            {
                this.Save(this.repositoryConnection, registeredLetter);
            }
        }
        #endregion

        #region Delete
        internal void Delete(SQLiteConnection connection, Int64 registeredLetterId)
        {
            var sql = "DELETE FROM " + TableName + " WHERE Id = @Id";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@Id", registeredLetterId);

                // Exactly one row must be affected: an unknown Id gives 0 and throws
                // InvalidOperationException.
                if (command.ExecuteNonQuery() != 1)
                {
                    throw new InvalidOperationException("Registered Letter was not deleted.");
                }
            }
        }
        #endregion
	}
}
