/*
 * Holds the options for a database lookup: the database type id, DSN, credentials, timeout, table,
 * filter arrays, lookup field and preload flag. The parameterless constructor builds the default
 * values. The Deserializer constructor reads the version-0 layout, and if anything fails it copies
 * every field from a freshly built default instance. Serialize writes the same fields in the same
 * order, with version 0 first, so its output can be read back by that constructor.
 */
using System;
using GALRANIA.Common;
using MisaRo.Rules.Validate.Field.Database.Odbc;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Find.WordMask
{
    public class DatabaseSettings
    {
        internal Guid DbTypeId;
        internal string Dsn;
        internal bool Connected;
        internal string UserName;
        internal string Password;
        internal int Timeout;
        internal bool Log;
        internal TableName Table;
        internal bool FilterTable;
        internal string[] FilterField;
        internal int[] FilterType;
        internal string[] FilterValue;
        internal string LookupField;
        internal bool Preload;

        internal DatabaseSettings()
        {
            // The default database type is whatever Id a new OdbcDb instance reports.
            DbTypeId = new OdbcDb().Id;
            Dsn = String.Empty;
            Connected = false;
            UserName = String.Empty;
            Password = String.Empty;
            Timeout = 30;
            Log = false;
            Table = new TableName();
            FilterTable = false;
            // The filter arrays start empty rather than null, so a default instance has arrays for
            // Serialize to write.
            FilterField = new string[] { };
            FilterType = new int[] { };
            FilterValue = new string[] { };
            LookupField = String.Empty;
            Preload = true;
        }

        internal DatabaseSettings(Deserializer reader)
        {
            DatabaseSettings defaults;

            try
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    DbTypeId = reader.ReadGuid();
                    Dsn = reader.ReadString();
                    Connected = reader.ReadBoolean();
                    UserName = reader.ReadString();
                    Password = reader.ReadString();
                    Timeout = reader.ReadInt32();
                    Log = reader.ReadBoolean();
                    // TableName reads its own part of the stream here. Table.Serialize writes that
                    // part at the matching position.
                    Table = new TableName(reader);
                    FilterTable = reader.ReadBoolean();
                    // The three filter arrays are read as separate arrays in a fixed order: field
                    // names, then types, then values.
                    FilterField = reader.ReadArrayString();
                    FilterType = reader.ReadArrayInt32();
                    FilterValue = reader.ReadArrayString();
                    LookupField = reader.ReadString();
                    Preload = reader.ReadBoolean();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // Every field is reassigned here, so if reading fails partway through, values that
                // were already read are discarded. The result is never a mix of stored and default
                // values.
                defaults = new DatabaseSettings();
                DbTypeId = defaults.DbTypeId;
                Dsn = defaults.Dsn;
                Connected = defaults.Connected;
                UserName = defaults.UserName;
                Password = defaults.Password;
                Timeout = defaults.Timeout;
                Log = defaults.Log;
                // The TableName object is taken from the temporary defaults instance itself rather
                // than built anew.
                Table = defaults.Table;
                FilterTable = defaults.FilterTable;
                FilterField = defaults.FilterField;
                FilterType = defaults.FilterType;
                FilterValue = defaults.FilterValue;
                LookupField = defaults.LookupField;
                Preload = defaults.Preload;
            }
        }

        /// <summary>
        /// The field order mirrors the version-0 branch of the reading constructor exactly.
        /// Reordering or inserting fields without matching that branch would make the reader
        /// misread values or fall back to defaults.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(0);    // Version

            writer.Write(DbTypeId);
            writer.Write(Dsn);
            writer.Write(Connected);
            writer.Write(UserName);
            writer.Write(Password);
            writer.Write(Timeout);
            writer.Write(Log);
            Table.Serialize(writer);
            writer.Write(FilterTable);
            writer.Write(FilterField);
            writer.Write(FilterType);
            writer.Write(FilterValue);
            writer.Write(LookupField);
            writer.Write(Preload);
        }
    }
}
