/*
 * Looks up ABN details through the ABR XML search web service and hands them back as Records in
 * the host's table and field model. It offers a single table, ABN, which is searched by its ABN
 * field. GetQueryFields and GetMapFields name the fields a caller may search on and read back.
 * FindMultiple and FindMaxi both go through Find, which checks the value, calls ABRSearchByABN
 * with the stored URL and password, and turns a business entity reply into rows. Errors are shown
 * in a message box, and an empty or partly filled result is returned instead of throwing.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using DevExpress.XtraEditors;
using CyviTra.ABRSearchService;

namespace CyviTra {
  class DbConnector : IDbConnector {

    /// <summary>
    /// Pairs of state code and full name. State scans them in order to turn a reply's state code
    /// into a display name.
    /// </summary>
    private readonly string[][] States = {
      new[] { "NSW", "New South Wales" },
      new[] { "QLD", "Queensland" },
      new[] { "SA", "South Australia" },
      new[] { "TAS", "Tasmania" },
      new[] { "VIC", "Victoria" },
      new[] { "WA", "Western Australia" },
      new[] { "ACT", "Australian Capital Territory" },
      new[] { "NT", "Northern Territory" }
    };

    private const string AbnTableName = "ABN";

    private const string AbnQueryFieldAbn = "ABN";

    /// <summary>
    /// These names also serve as keys in Find's per-row source pairs, so a requested field must
    /// match one of them exactly, or be "ABN".
    /// </summary>
    private const string AbnMapFieldAbnStatus = "ABN status";
    private const string AbnMapFieldEntityName = "Entity name";
    private const string AbnMapFieldEntityType = "Entity type";
    private const string AbnMapFieldMainBusinessPostcode = "Postcode";
    private const string AbnMapFieldMainBusinessState = "State";
    private const string AbnMapFieldMainBusinessStateCode = "State code";
    private const string AbnMapFieldTradingName = "Trading name";

    private readonly string m_Url;
    private readonly string m_Password;
    private string m_TableName;
    private string m_RecordFieldName;
    private string m_RecordValue;
    private string m_AllFieldNames;
    /// <summary>
    /// Last result built by Find, which Find returns as it stands whenever SomethingChanged reports
    /// no change.
    /// </summary>
    private Records m_Records;

    /// <summary>
    /// Only the URL and password are kept, and every web service call made by Find uses them.
    /// </summary>
    internal DbConnector(
      string logDirectory, string url, string userName, string password, int timeout, ref List<object> connections) {

      m_Password = string.Empty;
      m_Password = password;
      m_Url = url;
    }

    public bool AllowFindRange() {
      return false;
    }

    public void Disconnect() { }

    public TableName[] GetTables() {
      return new[] {
        new TableName(AbnTableName, AbnTableName, string.Empty, false)
      };
    }

    public Field[] GetQueryFields(TableName table) {
      var name = table.Name;
      switch (name) {
        case AbnTableName:
          // The ABN is declared as decimal, but Find still receives the searched value as the
          // string recordValue.
          return new[] {
            new Field(AbnQueryFieldAbn, typeof(decimal)),
          };
        default:
          throw new Exception(string.Format("Unexpected table {0}", table.Name));
      }
    }

    public Field[] GetMapFields(TableName table) {
      var name = table.Name;
      switch (name) {
        case AbnTableName:
          // Postcode is declared as int, though Find fills every column, this one included, with
          // strings.
          return new[] {
            new Field(AbnMapFieldAbnStatus, typeof(string)),
            new Field(AbnMapFieldEntityName, typeof(string)),
            new Field(AbnMapFieldEntityType, typeof(string)),
            new Field(AbnMapFieldTradingName, typeof(string)),
            new Field(AbnMapFieldMainBusinessStateCode, typeof(string)),
            new Field(AbnMapFieldMainBusinessState, typeof(string)),
            new Field(AbnMapFieldMainBusinessPostcode, typeof(int)),
          };
        default:
          throw new Exception(string.Format("Unexpected table {0}", table.Name));
      }
    }

    public Records FindMultiple(
      TableName table,
      bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
      Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime) {
      // alsoTime is not passed on, so FindMultiple and FindMaxi behave the same.
      return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, fields);
    }

    public Records FindMaxi(
      TableName table,
      bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
      Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime) {
      return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, fields);
    }

    public Records FindAll(TableName table, Field[] fields, bool alsoTime) {
      // Returns the requested columns with no rows, so listing the whole table yields nothing.
      return new Records(fields, new string[0][]);
    }

    private bool SomethingChanged(TableName table, Field recordField, string recordValue, Field[] fields) {
      // Returns true for every input, so Find always goes on to query the service rather than
      // reuse m_Records.
      var result = true;
      return result;
    }

    private Records Find(
      TableName table,
      bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues,
      Field recordField, Field recordToField, string recordValue, Field[] fields) {
      // With no requested fields, the row holds just the query field. This works because the
      // source pairs include an "ABN" entry that matches AbnQueryFieldAbn.
      if (fields.Length == 0) {
        fields = new[] { recordField };
      }

      if (!SomethingChanged(table, recordField, recordValue, fields)) {
        return m_Records;
      }

      var data = new string[0][];
      try {
        if (AbnTableName != table.Name) {
          throw new Exception(string.Format("Table {0} not found", table.DisplayName));
        }

        Payload payload = null;
        // A value that TextTypeAbn rejects skips the call, so payload stays null and an empty
        // record set is returned.
        if (TextTypeAbn.IsValid(recordValue)) {
          var abn = new ABRXMLSearch();
          abn.Url = m_Url;
          switch (recordField.Name) {
            case AbnQueryFieldAbn:
              payload = abn.ABRSearchByABN(recordValue, "N", m_Password);
              break;

            default:
              throw new Exception(string.Format("Field {0} not found", recordField.Name));
          }
        }

        if (null != payload) {
          // Exception, ABN list and search result replies all leave data empty and give zero rows.
          if (payload.response.Item is ResponseException) { }
          else if (payload.response.Item is ResponseABNList) { }
          else if (payload.response.Item is ResponseBusinessEntity) {
            var entity = (ResponseBusinessEntity)(payload.response.Item);
            // Each main business physical address gives one row. For example, two addresses give
            // two rows whose entity columns match and whose state and postcode columns differ.
            data = new string[entity.mainBusinessPhysicalAddress.Length][];
            for (var i = 0; i < data.Length; i++) {
              var address = entity.mainBusinessPhysicalAddress[i];
              // Name and value pairs for this row. Each requested column is filled by finding its
              // name in this list.
              var source = new[] {
                                   new[] { "ABN", Str(entity.ABN[0].identifierValue) },
                                   new[] { AbnMapFieldAbnStatus, Status(entity.entityStatus[0]) },
                                   new[] { AbnMapFieldEntityName, EntityName(entity.Items) },
                                   new[] { AbnMapFieldEntityType, Str(entity.entityType.entityDescription) },
                                   new[] { AbnMapFieldTradingName, EntityName(entity.mainTradingName) },
                                   new[] { AbnMapFieldMainBusinessStateCode, Str(address.stateCode) },
                                   new[] { AbnMapFieldMainBusinessState, Str(State(address.stateCode)) },
                                   new[] { AbnMapFieldMainBusinessPostcode, Str(address.postcode) },
                                 };
              data[i] = new string[fields.Length];
              for (var j = 0; j < fields.Length; j++) {
                var fieldName = fields[j].Name;
                var found = false;
                foreach (var item in source) {
                  if (item[0] == fieldName) {
                    data[i][j] = item[1];
                    found = true;
                    break;
                  }
                }
                // An unknown field name throws. The catch below keeps any rows already filled and
                // leaves the remaining rows null.
                if (!found) {
                  throw new Exception(string.Format("Field {1} does not exist in table {0}", table.DisplayName, fieldName));
                }
              }
            }
          }
          else if (payload.response.Item is ResponseSearchResultsList) { }
          else {
            //Not expecting type.
            throw new Exception("Web service reply is of an unexpected type.");
          }
        }
      }
      catch (Exception ex) {
        // After the message box, control falls through and returns whatever data holds at that
        // point.
        XtraMessageBox.Show(ex.Message, "ABN Lookup");
      }

      // Stored so that a later call can return it when SomethingChanged reports no change.
      m_Records = new Records(fields, data);
      return m_Records;
    }

    private static string Str(decimal value) {
      return value.ToString();
    }

    private static string Str(string value) {
      return value ?? string.Empty;
    }

    private string Status(EntityStatus status) {
      // A default effectiveTo means there is no end, giving "Code from D1". Otherwise the result
      // is "Code from D1 to D2", with both dates in the current culture's short date pattern.
      return string.Format("{0} from {1}{2}",
        status.entityStatusCode,
        status.effectiveFrom.ToShortDateString(),
        (default(DateTime) != status.effectiveTo)
          ? string.Format(" to {0}", status.effectiveTo.ToShortDateString())
          : string.Empty);
    }

    /// <summary>
    /// Only the first element is used. An IndividualName becomes "family, given other", an
    /// OrganisationName gives its organisation name, and anything else, or an empty or null array,
    /// gives an empty string.
    /// </summary>
    private static string EntityName(object[] entityNames) {
      if (null != entityNames && 0 < entityNames.Length) {
        var entityName = entityNames[0];
        if (entityName is IndividualName) {
          var person = entityName as IndividualName;
          var surname = (null != person.familyName) ? person.familyName : string.Empty;
          var firstNames = (null != person.givenName) ? person.givenName : string.Empty;
          var otherName = (null != person.otherGivenName) ? person.otherGivenName : string.Empty;
          // For example, family "Fam", given "Giv" and other "Oth" give "Fam, Giv Oth". If the
          // family name is empty, the given name is dropped and only " Oth" remains.
          if (!string.IsNullOrEmpty(surname) && !string.IsNullOrEmpty(firstNames)) {
            surname = surname + ", " + firstNames;
          }
          if (!string.IsNullOrEmpty(otherName)) {
            surname = surname + " " + otherName;
          }
          return surname;
        }
        if (entityName is OrganisationName) {
          return (entityName as OrganisationName).organisationName;
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// A code not found in States, null included, is returned unchanged, and Str later turns null
    /// into an empty string.
    /// </summary>
    private string State(string stateCode) {
      foreach (var pair in States) {
        if (pair[0] == stateCode) {
          return pair[1];
        }
      }
      return stateCode;
    }

  }
}
