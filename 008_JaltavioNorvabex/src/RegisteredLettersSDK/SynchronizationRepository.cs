/*
 * Stores the SDK's activation and last-sync state as one row in a Synchronizations table, always
 * through a connection the caller supplies. Get reads only the row with Id 1, while Insert and
 * Update write the Id held by the object. The subscription id is written as text and read back as
 * a Guid.
 */
using System.Data;
using System.Data.SQLite;
using System.Text;
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;

namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
    internal class SynchronizationRepository : Repository
    {
        private const string TableName = "Synchronizations";

        internal SynchronizationRepository(string databasePath)
            : base(databasePath)
        {
        }

        internal void CreateTable(SQLiteConnection connection)
        {
            // Plain CREATE TABLE, so it fails if the table already exists; the column order here
            // fixes the ordinals that Get reads.
            string sql = "CREATE TABLE " + TableName + " (Id INTEGER NOT NULL PRIMARY KEY, SubscriptionId TEXT, Token TEXT, UpdatedOn DATETIME)";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        internal Synchronization Get(SQLiteConnection connection)
        {
            // Reads columns by position from SELECT *: 0 Id, 1 SubscriptionId, 2 Token, 3
            // UpdatedOn. Returns null when no row with Id 1 exists.
            string sql = "SELECT * FROM " + TableName + " WHERE Id = 1";
            using (var command = new SQLiteCommand(sql, connection))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // UpdatedOn is converted to UTC on read, matching the DateTime.UtcNow
                        // value that Sync stores.
                        var crm = new Synchronization
                        {
                            Id = reader.GetInt64(0),
                            SubscriptionId = reader.GetGuid(1),
                            Token = reader.GetString(2),
                            UpdatedOn = reader.GetDateTime(3).ToUniversalTime()
                        };

                        return crm;
                    }
                }
            }
            
            return null;
        }

        internal void Insert(SQLiteConnection connection, Synchronization synchronization)
        {
            string sql = "INSERT INTO " + TableName + " (Id, SubscriptionId, Token, UpdatedOn) VALUES (@Id, @SubscriptionId, @Token, @UpdatedOn)";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@Id", synchronization.Id);
                command.Parameters.AddWithValue("@SubscriptionId", synchronization.SubscriptionId.ToString());
                command.Parameters.AddWithValue("@Token", synchronization.Token);
                command.Parameters.AddWithValue("@UpdatedOn", synchronization.UpdatedOn);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Matches on Id; when no row has that Id the command changes nothing and raises no error.
        /// </summary>
        internal void Update(SQLiteConnection connection, Synchronization synchronization)
        {
            string sql = "UPDATE " + TableName + " SET SubscriptionId = @SubscriptionId, Token = @Token, UpdatedOn = @UpdatedOn WHERE Id = @Id";
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@Id", synchronization.Id);
                command.Parameters.AddWithValue("@SubscriptionId", synchronization.SubscriptionId.ToString());
                command.Parameters.AddWithValue("@Token", synchronization.Token);
                command.Parameters.AddWithValue("@UpdatedOn", synchronization.UpdatedOn);
                command.ExecuteNonQuery();
            }
        }
    }
}
