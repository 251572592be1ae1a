/*
 * Describes the SharePoint connection type to the host library: a fixed id and name, labels for
 * the login form, and a Connect method that builds a DbConnector.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo_SharePoint
{
  public class Db : IDbType
  {
    public string StringId { get { return "SharePoint"; } } //the database name used by MetaTool
    public Guid Id { get { return new Guid("{B5A09503-DD20-48ed-8EF2-6CD877B8EF9A}"); } }

    public override string ToString() { return StringId; }

    public string DatabaseLabel { get { return "Url"; } }
    public string DatabaseToolTip { get { return string.Empty; } }
    public string UserNameLabel { get { return "User name"; } }
    public string PasswordLabel { get { return "Password"; } }

    /// <summary>
    /// Returns null because there is nothing to pick from. The Url field asks for the site address.
    /// </summary>
    public string[] GetDatabases() { return null; }

    /// <summary>
    /// The shared connections list is passed on so that DbConnector can reuse a cached
    /// SharePointConnection or add a new one.
    /// </summary>
    public IDbConnector Connect(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections)
    {
      return new DbConnector(logDirectory, database, userName, password, timeout, ref connections);
    }
  }
}
