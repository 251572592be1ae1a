/*
 * Wraps a SQL formatter picked from an ODBC driver name and forwards schema-row conversion and
 * query building to it. The constructor stores the name and driver and asks GetConnector for a
 * formatter, which IsSupported then reports on. FindString turns the FindCount choice into the row
 * cap the formatter expects before forwarding every other argument unchanged.
 */
using System.Collections.Generic;
using System.Data;
using MisaRo.Rules.Validate.Field.Database.Odbc.Formatter;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    using Field = MisaRoLib.Field;
    internal class DataSource
    {
        /// <summary>
        /// Row cap handed to the formatter when FindCount.Maxi is requested.
        /// </summary>
        internal const int MaxiRecords = 1001;
        internal readonly string Name;
        internal readonly string DriverName;

        /// <summary>
        /// Stays null when GetConnector finds no formatter for the driver; TableName, Field and
        /// FindString call it without a null check.
        /// </summary>
        private readonly IOdbcFormatter m_Connector;                            // Formatter
        internal bool IsSupported { get { return null != m_Connector; } }       // Found a formatter

        internal DataSource(string name, string driverName)
        {
            Name = name;
            DriverName = driverName;
            m_Connector = GetConnector(driverName);
        }

        internal static string[] SupportedConnectors()
        {
            List<string> connectors = new List<string>();
            // The generic formatter is the only source of names here, so the list holds its single
            // description.
            connectors.AddRange(OdbcGenericSqlFormatter.Description());

            // Sort result lines
            connectors.Sort();
            return connectors.ToArray();
        }

        private static IOdbcFormatter GetConnector(string driverName)
        {
            // The generic formatter's IsSupported returns true for any driver name, so this branch
            // is always taken and the null return below is not reached with the shown formatter.
            if (OdbcGenericSqlFormatter.IsSupported(driverName))
                return new OdbcGenericSqlFormatter();
            return null;
        }

        internal TableName TableName(DataRow row)
        {
            return m_Connector.TableName(row);
        }

        internal Field Field(DataType[] dataTypes, DataRow row)
        {
            return m_Connector.Field(dataTypes, row);
        }

        /// <summary>
        /// Selects how many rows FindString asks for; the cap itself is worked out in FindString.
        /// </summary>
        public enum FindCount
        {
            Multiple,
            Maxi,                   // Return MaxiRecords
            All,                    // No limit on number of records returned
        };
        internal string FindString(SqlFormat sqlFormat,         // How to format the str
            TableName table,                                    // Table name
            bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,                    // Filter
            Field recordField, Field recordToField, string recordValue,         // Key fields
            FindCount count,
            Field[] fields)
        {
            // Multiple becomes 2, Maxi becomes MaxiRecords and All becomes 0; the formatter treats
            // 0 as no row limit and also as a request to drop every WHERE condition.
            return m_Connector.FindString(sqlFormat, table, 
                filter, filterFields, filterTypes, filterValues,                                            // Filter
                recordField, recordToField, recordValue,                                                    // Key fields
                FindCount.Multiple == count ? 2 : (FindCount.Maxi == count ? MaxiRecords : 0), fields);     // Max
        }
    }
}
