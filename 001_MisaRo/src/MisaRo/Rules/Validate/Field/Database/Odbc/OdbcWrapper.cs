/*
 * Enumerates ODBC data sources through platform calls into odbc32.dll. GetDataSources allocates an
 * environment handle and then fetches one name and description at a time into reused buffers. It
 * stops on an error, on end of data, or on a name and driver pair it has already collected. It
 * frees the handle once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    internal class OdbcWrapper
    {
        /// <summary>
        /// Only Error and NoData are named; any other return code, including success, lets the loop
        /// continue.
        /// </summary>
        enum SqlReturn
        {
            Error = -1,
            NoData = 100,
        }

        enum SqlFetch
        {
            Next = 1,
        }

        [DllImport("odbc32.dll", EntryPoint = "SQLAllocEnv")]
        private static extern SqlReturn SqlAllocEnv(ref IntPtr envHandle);

        [DllImport("odbc32.dll", EntryPoint = "SQLFreeEnv")]
        private static extern SqlReturn SqlFreeEnv(IntPtr envHandle);

        [DllImport("odbc32.dll", EntryPoint = "SQLDataSources")]
        private static extern SqlReturn SqlDataSources(IntPtr envHandle, SqlFetch direction,
                    StringBuilder serverName, Int32 serverNameBufferLengthIn, ref Int32 serverNameBufferLengthOut,
                    StringBuilder description, Int32 descriptionBufferLengthIn, ref Int32 descriptionBufferLengthOut);

        internal static DataSource[] GetDataSources()
        {
            List<DataSource> dataSources = new List<DataSource>();

            IntPtr envHandle = IntPtr.Zero;

            if (SqlReturn.Error != SqlAllocEnv(ref envHandle))
            {
                // The buffers are reused on every fetch, and their Capacity is passed as the
                // length, so ODBC cuts longer names or descriptions to fit.
                StringBuilder serverName = new StringBuilder(32 + 1);
                int serverNameBufferLengthOut = 0;
                StringBuilder description = new StringBuilder(300);
                int descriptionBufferLengthOut = 0;

                for (; ; )
                {
                    // Fetching with Next returns the entry after the previous one, so the first
                    // call in a fresh environment yields the first source.
                    var result = SqlDataSources(envHandle, SqlFetch.Next, serverName, serverName.Capacity, ref serverNameBufferLengthOut
                                      , description, description.Capacity, ref descriptionBufferLengthOut);
                    if (SqlReturn.Error == result || SqlReturn.NoData == result)
                        break;
                    var dataSourceName = serverName.ToString();
                    var driverName = description.ToString();
                    // A repeated pair ends the whole enumeration instead of skipping that entry,
                    // so no later sources are read.
                    if (AlreadyListed(dataSources, dataSourceName, driverName))
                    {
                        break;
                    }

                    dataSources.Add(new DataSource(dataSourceName, driverName));
                }

                // The handle is freed only in this branch, because nothing was allocated when
                // SqlAllocEnv reported Error.
                SqlFreeEnv(envHandle);
            }

            // An empty array results when allocation fails or when the first fetch returns NoData.
            return dataSources.ToArray();
        }

        private static bool AlreadyListed(IEnumerable<DataSource> dataSources, string dataSourceName, string driverName)
        {
            // An entry counts as listed only when both its name and its driver match exactly,
            // using ordinal string equality.
            return dataSources.Any(dataSource => dataSource.Name == dataSourceName && dataSource.DriverName == driverName);
        }
    }
}
