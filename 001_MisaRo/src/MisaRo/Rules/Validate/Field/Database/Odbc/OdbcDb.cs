/*
 * Supplies the ODBC database type: fixed labels and identifiers for a connection form, and a list
 * of data source names taken from OdbcWrapper, keeping only entries whose IsSupported is true and
 * sorting them. Connect hands the chosen source, credentials, timeout and the caller's connection
 * list straight to a new OdbcConnector.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Database.Odbc
{
    class OdbcDb : MisaRoLib.IDbType
    {
        #region IDbType Members

        public string StringId
        {
            get { return "ODBC"; }
        }

        public Guid Id
        {
            // A new Guid is parsed from the same literal on every read, so Id values compare equal
            // across calls and instances.
            get { return new Guid("{C5F041A3-33A0-4658-AFD4-8ED565AFE44D}"); }
        }

        public override string ToString()
        {
            return StringId;
        }

        public string DatabaseLabel
        {
            get { return "Data source"; }
        }

        public string DatabaseToolTip
        {
            get { return string.Empty; }
        }

        public string UserNameLabel
        {
            get { return "User name"; }
        }

        public string PasswordLabel
        {
            get { return "Password"; }
        }

        public string[] GetDatabases()
        {
            // Two sources with the same name but different drivers both pass through, so a name
            // can appear twice in the result.
            List<string> dsns = new List<string>();
            foreach (DataSource dataSource in OdbcWrapper.GetDataSources())
            {
                if (dataSource.IsSupported)
                {
                    dsns.Add(dataSource.Name);
                }
            }
            // Sorting with the default string comparer makes the order independent of the order in
            // which ODBC reported the sources.
            dsns.Sort();
            return dsns.ToArray();
        }

        public IDbConnector Connect(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections)
        {
            // The ref list is passed unchanged to the OdbcConnector constructor, so whatever it
            // does to that list is visible to the caller.
            return new OdbcConnector(logDirectory, database, userName, password, timeout, ref connections);
        }

        #endregion IDbType Members
    }
}
