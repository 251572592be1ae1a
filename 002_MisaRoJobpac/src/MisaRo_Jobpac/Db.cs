/*
 * Describes the Jobpac database type: it supplies the fixed identifier and display name, the
 * labels for the login fields, and a Connect method that builds a DbConnector. The value entered
 * under the "Url" label is passed on as the web service address.
 */
using System;
using System.Collections.Generic;

namespace MisaRo_Jobpac
{

    public class Db
        : MisaRoLib.IDbType
    {
        public string StringId
        {
            get { return "Jobpac"; }
        }

        public Guid Id
        {
            get { return new Guid("{FD533AC8-2D37-4334-AE58-72B8BD520253}"); }
        }

        public override string ToString()
        {
            return StringId;
        }

        public string DatabaseLabel
        {
            get { return "Url"; }
        }

        public string DatabaseToolTip
        {
            get { return String.Empty; }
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
            return null;
        }

        /// <summary>
        /// DbConnector's constructor makes one test call to the service with these credentials, so
        /// any exception from that call comes out of Connect and no connector is returned.
        /// </summary>
        public MisaRoLib.IDbConnector Connect(
            string logDirectory,
            string database, string userName, string password,
            int timeout, ref List<object> connections)
        {
            return new DbConnector(
                logDirectory, database, userName, password,
                timeout, ref connections);
        }

    }

}
