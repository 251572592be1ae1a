using System;
using System.Collections.Generic;
using MisaRoLib;

namespace CyviTra {
  /// <summary>
  /// Database type of the ABN lookup: table ABN, looked up through the ABR XML search web service
  /// at the url entered under the Url label, with the ABR authentication GUID as the password. No
  /// user name is used, so its box is hidden.
  /// </summary>
  public class Db : IDbType {
    public string StringId { get { return "ABN Lookup"; } }

    /// <summary>
    /// Fixed identifier of this database type.
    /// </summary>
    public Guid Id { get { return new Guid("{F6756C32-931C-43D0-8E12-4CDD1F40278D}"); } }

    public override string ToString() { return StringId; }

    public string DatabaseLabel { get { return "Url"; } }
    public string DatabaseToolTip { get { return string.Empty; } }
    public string UserNameLabel { get { return string.Empty; } }
    public string PasswordLabel { get { return "Authentication GUID"; } }

    public string[] GetDatabases() { return null; }

    public IDbConnector Connect(string logDirectory, string database, string userName, string password, int timeout, ref List<object> connections) {
      return new DbConnector(logDirectory, database, userName, password, timeout, ref connections);
    }
  }
}
