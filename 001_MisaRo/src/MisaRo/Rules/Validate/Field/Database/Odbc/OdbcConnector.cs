/*
 * Connects to an ODBC data source chosen by DSN name, reads its type, table and column catalogs,
 * and runs generated SELECT queries whose rows come back as display-formatted strings. The
 * constructor opens the connection and calls LoadDataTypes, which fills the two type lists that
 * GetQueryFields and GetMapFields pass to GetFields. The first Find call runs DetectSqlFormat,
 * which probes the driver's SQL dialect, caches the result in m_SqlFormat and writes it to an XML
 * settings file; later finds reuse the cached value. Schema replies and probe commands go to the
 * Log. Errors while building or running a find query are shown in a message box and produce no
 * rows.
 */
using GALRANIA;
using GALRANIA.Common;
using MisaRoLib;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    using Field = MisaRoLib.Field;

    /// <summary>
    /// Implements MisaRoLib.IDbConnector over System.Data.Odbc; each instance owns one
    /// OdbcConnection, opened in the constructor and kept open until Disconnect.
    /// </summary>
    internal class OdbcConnector : MisaRoLib.IDbConnector
    {
        #region members

        /// <summary>
        /// Receives schema replies and probe outcomes, plus error details for failed queries and
        /// catalog rows.
        /// </summary>
        private readonly Log m_Log;
        /// <summary>
        /// Set only after Open has left the connection in the Open state; Disconnect clears it.
        /// </summary>
        private bool m_Connected;
        /// <summary>
        /// Catalog entry matched by DSN name; it turns schema rows into TableName and Field objects
        /// and builds the find SQL.
        /// </summary>
        private readonly DataSource m_DataSource;
        private readonly OdbcConnection m_Connection;
        /// <summary>
        /// Passed as CommandTimeout to every command, so it is in seconds.
        /// </summary>
        private readonly int m_Timeout;
        /// <summary>
        /// Types allowed for query fields: text, boolean and numeric types, but not DateTime.
        /// </summary>
        private DataType[] m_QueryFieldTypes;
        /// <summary>
        /// Same as m_QueryFieldTypes plus DateTime; used for map fields.
        /// </summary>
        private DataType[] m_DataFieldTypes;
        /// <summary>
        /// Null until the first Find; then holds the dialect probed with that call's table and
        /// fields, reused for every later call.
        /// </summary>
        private SqlFormat m_SqlFormat;

        #endregion members

        #region IDbConnector Members

        public bool Connected
        {
            get { return m_Connected; }
        }

        public bool AllowFindRange()
        {
            return true;
        }

        #endregion IDbConnector Members

        #region helpers

        /// <summary>
        /// Provides a connection to the specified ODBC data source.
        /// </summary>
        /// <param name="dsn">name of a DSN defined on this computer.</param>
        /// <param name="userName">optional, may be null.</param>
        /// <param name="password">optional, may be null.</param>
        internal OdbcConnector(string logDirectory, string dsn, string userName, string password, int timeout, ref List<object> connections)
        {
            // m_Connected is still false at this point, so this call closes nothing.
            Disconnect();

            // A null or empty DSN is rejected before any logging or driver lookup.
            if (string.IsNullOrEmpty(dsn))
            {
                throw new Exception("No data source selected.");
            }

            m_Log = new Log(logDirectory);
            // Only the DSN and user name are logged.
            m_Log.Write("Connect", dsn + "\r\n" + userName);

            // GetDataSource throws when the DSN is unknown or its driver unsupported, so no
            // connection is created in either case.
            m_DataSource = GetDataSource(dsn);
            // string.Format writes null arguments as empty text, so dsn "Sales" with no
            // credentials gives "DSN=Sales;UID=;PWD=".
            m_Connection = new OdbcConnection(string.Format("DSN={0};UID={1};PWD={2}", dsn, userName, password));
            m_Timeout = timeout;
            // Open throws on failure; the state check below covers a call that returns without an
            // open connection.
            m_Connection.Open();
            if (ConnectionState.Open != m_Connection.State)
            {
                throw new Exception(string.Format("Unable to connect to {0}", dsn));
            }
            // LoadDataTypes reads the schema through the connection, so it can run only after Open
            // succeeds.
            m_Connected = true;
            LoadDataTypes();
        }

        /// <summary>
        /// Closes only while m_Connected is set, so repeated calls do nothing after the first.
        /// </summary>
        public void Disconnect()
        {
            if (m_Connected)
            {
                m_Connection.Close();
                m_Connected = false;
            }
        }

        /// <summary>
        /// Returns a DataSource instance defined by the DSN name.
        /// </summary>
        /// <param name="dsn">exact DSN name.</param>
        /// <returns>DataSource object; never null.</returns>
        private static DataSource GetDataSource(string dsn)
        {
            // The name match ignores case, so "sales" finds "Sales". The first match decides: an
            // unsupported driver throws instead of the search going on.
            foreach (DataSource dataSource in OdbcWrapper.GetDataSources())
            {
                if (0 == string.Compare(dataSource.Name, dsn, StringComparison.OrdinalIgnoreCase))
                {
                    if (dataSource.IsSupported)
                    {
                        return dataSource;
                    }
                    throw new Exception(string.Format("This driver is not supported: {0}", dataSource.DriverName));
                }
            }
            throw new Exception(string.Format("Data source not found: {0}", dsn));
        }

        /// <summary>
        /// Reads the driver's "DataTypes" schema collection, maps each row to a .NET Type and sorts
        /// it into the query and data lists. The reply log holds the row count, then one
        /// tab-separated line per type, ending in the type name with "^" (both lists), "*" (data
        /// only) or "?" (neither).
        /// </summary>
        internal void LoadDataTypes()
        {
            List<DataType> queryFieldTypes = new List<DataType>();
            List<DataType> dataFieldTypes = new List<DataType>();
            m_Log.Write("GetSchema DataType", "DataTypes");
            List<string> lines = new List<string>();
            using (DataTable schemaTable = m_Connection.GetSchema("DataTypes"))
            {
                lines.Add(schemaTable.Rows.Count.ToString());
                int index = 0;
                foreach (DataRow dataRow in schemaTable.Rows)
                {
                    string sqlType = string.Empty;
                    string dataType = string.Empty;
                    long size = 0;
                    string csType = string.Empty;
                    try
                    {
                        // ColumnSize only feeds the log; a missing or non-numeric value leaves it
                        // at 0.
                        size = Convert.ToInt64(dataRow["ColumnSize"].ToString());
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // A null TypeName throws here; the catch below logs that row and skips it.
                        sqlType = (dataRow["TypeName"] as string).ToLower();
                        Type type;
                        // "varchar" is mapped to string directly, without reading the DataType
                        // column.
                        if ("varchar" == sqlType)
                        {
                            type = typeof(string);
                        }
                        else
                        {
                            dataType = dataRow["DataType"] as string;
                            // Type.GetType needs a resolvable name such as "System.Int32"; if it
                            // returns null, type.ToString() throws and the row is logged and
                            // skipped.
                            type = Type.GetType(dataType);
                        }
                        csType = type.ToString();
                        DataType newDataType = new DataType(sqlType, type);

                        switch (csType)
                        {
                            case "System.String":
                            case "System.Boolean":
                            case "System.Byte":
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.UInt16":
                            case "System.UInt32":
                            case "System.UInt64":
                            case "System.Decimal":
                            case "System.Single":
                            case "System.Double":
                                queryFieldTypes.Add(newDataType);
                                dataFieldTypes.Add(newDataType);
                                csType += "^";
                                break;

                            // DateTime is offered for map fields only, never for query fields.
                            case "System.DateTime":
                                dataFieldTypes.Add(newDataType);
                                csType += "*";
                                break;

                            // Any other type is only logged, with the "?" marker.
                            default:
                                csType += "?";
                                break;
                        }

                        lines.Add(sqlType + "\t" + dataType + "\t" + size + "\t" + csType);
                    }
                    catch (Exception ex)
                    {
                        // Error keys are 1-based, so the third schema row logs as
                        // "GetSchema_Error_3".
                        m_Log.Write("GetSchema_Error_" + (index + 1), string.Join("\r\n", new[] { sqlType, size.ToString(), dataType, csType, ex.Message, ex.StackTrace }));
                    }
                    // Incremented for failed rows too, so error keys keep matching row positions.
                    index++;
                }
            }
            m_Log.Write("GetSchema_Reply", lines);
            // Both arrays are replaced, so calling LoadDataTypes again discards earlier results.
            m_QueryFieldTypes = queryFieldTypes.ToArray();
            m_DataFieldTypes = dataFieldTypes.ToArray();
        }

        #endregion helpers

        #region public interface

        /// <summary>
        /// Reads the Tables collection, then Views, and converts each row through
        /// m_DataSource.TableName; rows for which it returns null are left out. Results are keyed
        /// by DisplayName, so the array comes back sorted by that name with the default string
        /// comparer. On a repeated name the first entry wins, so a view sharing a table's display
        /// name is logged and dropped.
        /// </summary>
        public TableName[] GetTables()
        {
            SortedList<string, TableName> tables = new SortedList<string, TableName>();
            foreach (string collection in new[] { OdbcMetaDataCollectionNames.Tables, OdbcMetaDataCollectionNames.Views })
            {
                m_Log.Write("GetSchema " + collection, collection);
                List<string> lines = new List<string>();
                var schemaTable = m_Connection.GetSchema(collection);
                try
                {
                    lines.Add(schemaTable.Rows.Count.ToString());
                    int index = 0;
                    foreach (DataRow dataRow in schemaTable.Rows)
                    {
                        // Column names ::   TABLE_CAT   TABLE_SCHEM    TABLE_NAME    TABLE_TYPE    REMARKS

                        TableName table = m_DataSource.TableName(dataRow);
                        if (null != table)
                        {
                            if (tables.ContainsKey(table.DisplayName))
                            {
                                m_Log.Write("GetSchema_Error_" + (index + 1), string.Join("\r\n", new[] { table.DisplayName, table.Name }));
                            }
                            else
                            {
                                tables.Add(table.DisplayName, table);
                            }
                        }

                        // TABLE_NAME and TABLE_TYPE are read only for the log; a missing column
                        // leaves them empty.
                        string tableName = string.Empty;
                        string tabletype = string.Empty;
                        try
                        {
                            tableName = dataRow["TABLE_NAME"] as string;
                            tabletype = dataRow["TABLE_TYPE"] as string;
                        }
                        catch (Exception)
                        {
                        }

                        lines.Add(string.Format("{0}, {1}", tableName, tabletype));
                    }
                }
                finally
                {
                    // Runs even when a row throws, so the schema table is disposed before the
                    // exception leaves the method.
                    if (schemaTable != null)
                    {
                        schemaTable.Dispose();
                    }
                }
                m_Log.Write("GetSchema_Reply", lines);
            }
            // Copies values in key order, keeping the SortedList ordering.
            TableName[] result = new TableName[tables.Count];
            for (int index = 0; index < result.Length; index++)
            {
                result[index] = tables.Values[index];
            }
            return result;
        }

        /// <summary>
        /// Limited to m_QueryFieldTypes, so DateTime columns are not returned.
        /// </summary>
        public Field[] GetQueryFields(TableName table)
        {
            return GetFields(m_QueryFieldTypes, table);
        }

        /// <summary>
        /// Uses m_DataFieldTypes, which also admits DateTime columns.
        /// </summary>
        public Field[] GetMapFields(TableName table)
        {
            return GetFields(m_DataFieldTypes, table);
        }

        /// <summary>
        /// Lists the columns of one table as Field objects, keeping only those m_DataSource.Field
        /// accepts for the allowed types. The restriction array follows the ODBC order catalog,
        /// schema, table, column, so only the table name filters. An empty DisplayName returns an
        /// empty array without querying.
        /// </summary>
        private Field[] GetFields(DataType[] allowedFieldTypes, TableName table)
        {
            SortedList<string, Field> fields = new SortedList<string, Field>();
            m_Log.Write("GetSchema Columns", string.Format("{0}, {1}", table.Name, table.DisplayName));
            if (!string.IsNullOrEmpty(table.DisplayName))
            {
                List<string> lines = new List<string>();
                using (var schemaTable = m_Connection.GetSchema(OdbcMetaDataCollectionNames.Columns, new[] { null, null, table.Name, null }))
                {
                    lines.Add(schemaTable.Rows.Count.ToString());
                    int index = 0;
                    foreach (DataRow dataRow in schemaTable.Rows)
                    {
                        // Column names ::   TABLE_CAT	   TABLE_SCHEM	TABLE_NAME 	COLUMN_NAME	DATA_TYPE	TYPE_NAME     ...

                        try
                        {
                            // Incremented first, so row keys in the log start at 1.
                            index++;
                            try
                            {
                                // Each column is read in its own try, so a missing column doesn't
                                // stop the row from being processed.
                                m_Log.Write("GetSchema_Reply Row " + index + " 1", dataRow["COLUMN_NAME"] as string);
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                m_Log.Write("GetSchema_Reply Row " + index + " 2", dataRow["TYPE_NAME"] as string);
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                m_Log.Write("GetSchema_Reply Row " + index + " 3", dataRow["DATA_TYPE"] as string);
                            }
                            catch (Exception)
                            {
                            }

                            // Null means m_DataSource rejected the column, for example for a type
                            // not in allowedFieldTypes.
                            var field = m_DataSource.Field(allowedFieldTypes, dataRow);
                            if (null != field)
                            {
                                // No duplicates
                                bool exists = false;
                                // The duplicate test ignores case while SortedList keys don't, so
                                // of "Name" and "NAME" only the first seen is kept. The scan is
                                // linear over the fields found so far.
                                foreach (KeyValuePair<string, Field> keyValue in fields)
                                {
                                    if (0 == string.Compare(keyValue.Key, field.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        exists = true;
                                        break;
                                    }
                                }
                                if (!exists)
                                {
                                    fields.Add(field.Name, field);
                                    // Only accepted columns are added to the reply log.
                                    lines.Add(dataRow["COLUMN_NAME"] + "\t"
                                              + dataRow["DATA_TYPE"] + "\t" + dataRow["TYPE_NAME"]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing row is reported and skipped; the loop continues with the
                            // next row.
                            XtraMessageBox.Show(ex.Message, "ODBC");
                        }
                    }
                }
                m_Log.Write("GetSchema_Reply", lines);
            }
            // Fields come back ordered by their SortedList keys.
            Field[] result = new Field[fields.Count];
            for (int index = 0; index < result.Length; index++)
            {
                result[index] = fields.Values[index];
            }
            return result;
        }

        /// <summary>
        /// When fields is empty, recordField becomes the single returned column.
        /// </summary>
        public Records FindMultiple(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
            Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime)
        {
            return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, DataSource.FindCount.Multiple, fields.Length == 0 ? new[] { recordField } : fields, alsoTime);
        }

        /// <summary>
        /// Same fallback as FindMultiple, but asks m_DataSource for a Maxi query.
        /// </summary>
        public Records FindMaxi(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField,
            Field recordToField, string recordValue, Field[] fields, bool alsoTime)
        {
            return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, DataSource.FindCount.Maxi, fields.Length == 0 ? new[] { recordField } : fields, alsoTime);
        }

        /// <summary>
        /// No filter and no record field or value; fields are passed through unchanged.
        /// </summary>
        public Records FindAll(TableName table, Field[] fields, bool alsoTime)
        {
            return Find(table, false, null, new int[0], null, null, null, null, DataSource.FindCount.All, fields, alsoTime);
        }

        /// <summary>
        /// Detects the SQL dialect on first use. DetectSqlFormat sits outside the try, so its
        /// failure reaches the caller, while errors building or running the query show a message
        /// box and yield Records with zero rows.
        /// </summary>
        private Records Find(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField,
            Field recordToField, string recordValue, DataSource.FindCount count, Field[] fields, bool alsoTime)
        {
            if (null == m_SqlFormat)
            {
                m_SqlFormat = DetectSqlFormat(table, fields);
            }

            string[][] values;
            try
            {
                string findString = m_DataSource.FindString(m_SqlFormat, table, filter, filterFields, filterTypes, filterValues,
                    recordField, recordToField, recordValue, count, fields);
                values = SqlRequest(findString, fields, alsoTime);
            }
            catch (Exception ex)
            {
                values = new string[0][];
                XtraMessageBox.Show(ex.Message, "ODBC");
            }
            return new Records(fields, values);
        }

        /// <summary>
        /// Sorts rows in place by their first column, using the first filter field's type, or
        /// string when there is none. Text, dates and booleans compare as current-culture strings
        /// ignoring case; numeric types go through Convert.ToDecimal, so "9" sorts before "10"
        /// where a text compare would put "10" first. Types not listed, such as System.Byte, leave
        /// the array unchanged.
        /// </summary>
        internal static void Sort(string[][] values, Field[] filterFields)
        {
            string dataType = (null != filterFields && 0 < filterFields.Length) ? filterFields[0].DataType.ToString() : typeof(string).ToString();
            switch (dataType)
            {
                case "System.String":
                case "System.DateTime":
                case "System.Boolean":
                    {
                        Array.Sort(values, delegate(string[] value1, string[] value2)
                                    {
                                        return string.Compare(value1[0], value2[0], StringComparison.CurrentCultureIgnoreCase);

                                    });
                        break;
                    }
                case "System.Decimal":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Single":
                case "System.Double":
                    {
                        Array.Sort(values, delegate(string[] value1, string[] value2)
                                    {
                                        return decimal.Compare(Convert.ToDecimal(value1[0]), Convert.ToDecimal(value2[0]));
                                    });
                        break;
                    }
            }
        }

        /// <summary>
        /// Both null counts as equal. Otherwise lengths must match and elements must be equal by
        /// ordinal Equals, and a null element in list1 always gives false, so {"a", null} against
        /// itself returns false.
        /// </summary>
        internal static bool StringEquals(string[] list1, string[] list2)
        {
            if (null == list1 && null == list2)
            {
                return true;
            }

            if (null == list1 || null == list2 || list1.Length != list2.Length)
            {
                return false;
            }
            for (int index = 0; index < list1.Length; index++)
            {
                if (null == list1[index] || !list1[index].Equals(list2[index]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion public interface

        /// <summary>
        /// Finds the SQL form the driver accepts by running probe queries against the given table,
        /// in three stages: brackets, qualification and terminator, then the case function, then
        /// the row-limit syntax. Template slots: {0} table, {1} first field, {2} condition, {3}
        /// text after SELECT, {4} text after ORDER BY, {5} schema. Access and Excel drivers try
        /// square brackets first; others try plain names first. Schema-qualified forms are offered
        /// only when the table has a schema.
        /// </summary>
        private SqlFormat DetectSqlFormat(TableName table, Field[] fields)
        {
            bool isMicrosoftDb = m_DataSource.DriverName.Contains("Microsoft Access") || m_DataSource.DriverName.Contains("Microsoft Excel");


            #region define format options

            BracketFormat bracketIndex = BracketFormat.None;
            QualifyFormat qualifyIndexx = QualifyFormat.Default;
            TerminatorFormat terminatorIndex = TerminatorFormat.None;
            CaseFormat caseIndex = CaseFormat.NotApplicable;
            CountFormat countIndex = CountFormat.Limit;

            List<string[]> sqlFormats = new List<string[]>();

            if (isMicrosoftDb)
            {
                sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{0}] WHERE {2} ORDER BY [{0}].[{1}]{4}" });
                sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{0}] WHERE {2} ORDER BY [{1}]{4}" });
                if (!string.IsNullOrEmpty(table.Schema))
                {
                    sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{5}].[{0}] WHERE {2} ORDER BY [{5}].[{0}].[{1}]{4}" });
                }
                sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {0} WHERE {2} ORDER BY {0}.{1}{4}" });
                sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {0} WHERE {2} ORDER BY {1}{4}" });
                if (!string.IsNullOrEmpty(table.Schema))
                {
                    sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {5}.{0} WHERE {2} ORDER BY {5}.{0}.{1}{4}" });
                }
            }
            else
            {
                sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {0} WHERE {2} ORDER BY {0}.{1}{4}" });
                sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {0} WHERE {2} ORDER BY {1}{4}" });
                if (!string.IsNullOrEmpty(table.Schema))
                {
                    sqlFormats.Add(new[] { BracketFormat.None.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} {1} FROM {5}.{0} WHERE {2} ORDER BY {5}.{0}.{1}{4}" });
                }
                sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.OrderByTable.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{0}] WHERE {2} ORDER BY [{0}].[{1}]{4}" });
                sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.Default.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{0}] WHERE {2} ORDER BY [{1}]{4}" });
                if (!string.IsNullOrEmpty(table.Schema))
                {
                    sqlFormats.Add(new[] { BracketFormat.Square.ToString(), QualifyFormat.OrderBySchema.ToString(), TerminatorFormat.None.ToString(), "SELECT{3} [{1}] FROM [{5}].[{0}] WHERE {2} ORDER BY [{5}].[{0}].[{1}]{4}" });
                }
            }

            // Taken before the loop so that only the original templates get a semicolon copy; six
            // templates become twelve, and semicolon forms are tried after all plain ones.
            int count = sqlFormats.Count;
            // Also try semicolons, just in case.
            for (int index = 0; index < count; index++)
            {
                sqlFormats.Add(new[] { sqlFormats[index][0], sqlFormats[index][1], TerminatorFormat.Semicolon.ToString(), sqlFormats[index][3] + ';' });
            }

            #endregion define format options

            #region bracket, qualify and semicolon option

            int index0;
            for (index0 = 0; index0 < sqlFormats.Count; index0++)
            {
                // The condition "1=0" returns no rows. For table Contact and field Name, the first
                // non-Microsoft template yields "SELECT Name FROM Contact WHERE 1=0 ORDER BY
                // Contact.Name". fields must hold at least one element.
                string command = string.Format(sqlFormats[index0][3], table.Name, fields[0], "1=0", "", "", table.Schema);
                if (IsSqlRequestValid(command, fields))
                {
                    // The row stores enum names as strings, so they are parsed back into the enum
                    // values.
                    bracketIndex = (BracketFormat)Enum.Parse(typeof(BracketFormat), sqlFormats[index0][0]);
                    qualifyIndexx = (QualifyFormat)Enum.Parse(typeof(QualifyFormat), sqlFormats[index0][1]);
                    terminatorIndex = (TerminatorFormat)Enum.Parse(typeof(TerminatorFormat), sqlFormats[index0][2]);
                    break;
                }
            }
            // Nothing was accepted; m_SqlFormat stays null, so the next Find probes again.
            if (index0 >= sqlFormats.Count)
            {
                throw new Exception("Unable to talk to this DB.");
            }

            #endregion bracket, qualify and semicolon option

            #region case option

            // Each entry pairs a case option with a constant, always-false comparison that uses
            // its function; the first the driver accepts wins.
            string[][] caseFormats = new[]{
                new[]{ CaseFormat.Upper.ToString(), "UPPER('1')='0'" }
                , new[]{ CaseFormat.UCase.ToString(), "UCASE('1')='0'" }
                };
            int index1;
            for (index1 = 0; index1 < caseFormats.Length; index1++)
            {
                string command = string.Format(sqlFormats[index0][3], table.Name, fields[0], caseFormats[index1][1], "", "", table.Schema);
                if (IsSqlRequestValid(command, fields))
                {
                    caseIndex = (CaseFormat)Enum.Parse(typeof(CaseFormat), caseFormats[index1][0]);
                    break;
                }
            }
            if (index1 >= caseFormats.Length)
            {
                throw new Exception("Unable to talk to this DB.");
            }

            #endregion case option

            #region count option

            // Columns: option name, text placed after SELECT, text placed after ORDER BY, and a
            // condition appended to the case condition. The Fetch row adds no text, so its probe
            // matches the accepted case probe.
            string[][] countFormats = new[]{
                new[]{CountFormat.Limit.ToString(), "", " LIMIT 1", ""}   //  SELECT [Name] FROM [Contact] WHERE Name LIKE UCASE('%e%') ORDER BY [Contact].[Name] LIMIT 1  
                , new[]{CountFormat.RowNum.ToString(), "", "", " AND ROWNUM <= 1"} //  SELECT "Name" FROM "Contact" WHERE UPPER(Name) LIKE '%OU%' AND ROWNUM <= 1 ORDER BY "Contact"."Name"
                , new[]{CountFormat.Top.ToString(), " TOP 1", "", ""}
                , new[]{CountFormat.Fetch.ToString(), "", "", ""}   // FETCH FIRST 1 ROW ONLY
            };
            // ORDER::  TOP, WHERE ROWNUM <= 1, LIMIT
            int index2;
            for (index2 = 0; index2 < countFormats.Length; index2++)
            {
                // With Limit, Upper and the plain default template this sends "SELECT Name FROM
                // Contact WHERE UPPER('1')='0' ORDER BY Name LIMIT 1".
                string command = string.Format(sqlFormats[index0][3], table.Name, fields[0], caseFormats[index1][1] + countFormats[index2][3], countFormats[index2][1], countFormats[index2][2], table.Schema);
                if (IsSqlRequestValid(command, fields))
                {
                    countIndex = (CountFormat)Enum.Parse(typeof(CountFormat), countFormats[index2][0]);
                    break;
                }
            }

            #endregion count option

            // If no count probe passes, countIndex keeps its default Limit.
            SqlFormat sqlFormat = new SqlFormat(bracketIndex, caseIndex, qualifyIndexx, terminatorIndex, countIndex);

            // The settings file is only written here; each detection overwrites the previous one.
            // CreateDirectory does nothing if the folder exists.
            string reuseFolder = Path.GetDirectoryName(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataFileName, "MetaTool"));
            string filePath = Path.Combine(reuseFolder, "OdbcConnectionSettings.xml");
            Directory.CreateDirectory(reuseFolder);
            XmlDocument odbcXmlDocument = new XmlDocument();
            odbcXmlDocument.AppendChild(odbcXmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode serializedRoot = odbcXmlDocument.AppendChild(odbcXmlDocument.CreateElement("SerializedRoot"));
            XmlNode odbcSettingsNode = serializedRoot.AppendChild(odbcXmlDocument.CreateElement("OdbcConnectionSettings"));
            // Records version "1", the source and driver names, and each chosen option as its enum
            // name.
            odbcSettingsNode.AppendChild(odbcXmlDocument.CreateElement("Version")).InnerText = "1";
            XmlNode odbcMembersNode = odbcSettingsNode.AppendChild(odbcXmlDocument.CreateElement("Members"));
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Source")).InnerText = m_DataSource.Name;
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Driver")).InnerText = m_DataSource.DriverName;

            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Brackets")).InnerText = sqlFormat.BracketFormat.ToString();
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Case")).InnerText = sqlFormat.CaseFormat.ToString();
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Qualify")).InnerText = sqlFormat.QualifyFormat.ToString();
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Terminator")).InnerText = sqlFormat.TerminatorFormat.ToString();
            odbcMembersNode.AppendChild(odbcXmlDocument.CreateElement("Count")).InnerText = sqlFormat.CountFormat.ToString();
            odbcXmlDocument.Save(filePath);

            return sqlFormat;
        }


        /// <summary>
        /// Runs the command in full and reads every row; any exception counts as rejection. Each
        /// probe is logged with its outcome.
        /// </summary>
        private bool IsSqlRequestValid(string command, Field[] fields)
        {
            bool result = false;
            try
            {
                SendSqlRequest(command, fields, false);
                result = true;
            }
            catch (Exception)
            {
            }

            m_Log.Write("SqlRequest_" + (result ? "Valid" : "Invalid"), string.Join("\r\n", new[] { command }));
            return result;
        }

        /// <summary>
        /// Logs the command, message and stack trace, then rethrows with "throw;" so the caller
        /// sees the original exception and stack.
        /// </summary>
        private string[][] SqlRequest(string command, Field[] fields, bool alsoTime)
        {
            try
            {
                return SendSqlRequest(command, fields, alsoTime);
            }
            catch (Exception ex)
            {
                m_Log.Write("SqlRequest_Error", string.Join("\r\n", new[] { command, ex.Message, ex.StackTrace }));
                throw;
            }
        }

        /// <summary>
        /// Builds one string per requested field for each row, read by column position, so the
        /// SELECT column order must match fields. A column raising InvalidCastException becomes an
        /// empty string; other exceptions, including parse errors from Format, propagate to the
        /// caller.
        /// </summary>
        private string[][] SendSqlRequest(string findCommand, Field[] fields, bool alsoTime)
        {
            List<string[]> rows = new List<string[]>();
            using (OdbcCommand command = new OdbcCommand(findCommand, m_Connection) { CommandTimeout = m_Timeout })
            {
                using (OdbcDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] values = new string[fields.Length];
                        for (int index = 0; index < values.Length; index++)
                        {
                            try
                            {
                                values[index] = Format(fields[index], reader.GetString(index), alsoTime);
                            }
                            catch (InvalidCastException)
                            {
                                values[index] = string.Empty;
                            }
                        }
                        rows.Add(values);
                    }
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Combines too many important qualities into this method.
        /// </summary>
        private string Format(Field field, string strValue, bool alsoTime)
        {
            // Chooses the output form from the name of the field's .NET type.
            switch (field.DataType.ToString())
            {
                case "System.String":
                    {
                        return strValue;
                    }
                case "System.DateTime":
                    {
                        // With alsoTime and at least 19 characters, the first 19 are parsed as
                        // date and time; otherwise the first 10 as a date only. Shorter values
                        // make Substring throw.
                        string dateFormat = (alsoTime && strValue.Length >= "yyyy-MM-dd HH:mm:ss".Length) ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
                        DateTime dateValue = DateTime.ParseExact(strValue.Substring(0, dateFormat.Length), dateFormat, null);
                        // The date uses the current culture's short pattern; with alsoTime a
                        // date-only value prints its time as 00:00:00.
                        string dateResult = dateValue.ToShortDateString();
                        if (alsoTime)
                        {
                            dateResult += " " + dateValue.ToString("HH:mm:ss");
                        }
                        return dateResult;
                    }
                case "System.Boolean":
                    {
                        // Only the exact text "1" is TRUE; "true", "-1" or anything else gives
                        // FALSE.
                        if ("1" == strValue)
                        {
                            return "TRUE";
                        }
                        return "FALSE";
                    }
                case "System.Byte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                    {
                        return strValue;
                    }
                case "System.Decimal":
                case "System.Single":
                case "System.Double":
                    {
                        // Parsed with the invariant culture, so the source must use "." as the
                        // decimal point.
                        decimal decimalValue = Convert.ToDecimal(strValue, CultureInfo.InvariantCulture);
                        // Values below 10 use "0", others "0,0"; the group separator is blanked
                        // below, so no grouping appears.
                        string format = (10 > decimalValue) ? "0" : "0,0";   // Using comma as a thousands separator
                        // A new CultureInfo from the current name gives a writable copy, so
                        // blanking its group separator leaves CurrentCulture untouched.
                        CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        var numberFormat = culture.NumberFormat;
                        int decimals = numberFormat.NumberDecimalDigits;
                        numberFormat.NumberGroupSeparator = string.Empty;
                        if (0 < decimals)
                        {
                            // Adds as many zero places as the culture's decimal digits: 2 gives
                            // ".00", so 1234.5 prints as "1234.50" in en-US. At most nine digits
                            // fit the literal.
                            format += ".000000000".Substring(0, decimals + 1);
                        }
                        return decimalValue.ToString(format, culture);
                    }
                default:
                    {
                        // This exception is not an InvalidCastException, so SendSqlRequest lets it
                        // propagate; SqlRequest logs it and Find shows it in a message box.
                        throw new Exception(string.Format("ODBC Formatter does not handle field type {0}", field.DataType));
                    }
            }
        }
    }
}
