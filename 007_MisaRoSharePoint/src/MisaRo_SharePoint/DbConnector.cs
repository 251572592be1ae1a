/*
 * Reads SharePoint lists through the Lists web service and presents them to the host library as
 * tables, fields and records. The constructor either reuses a matching SharePointConnection from
 * the shared connections list, or signs in through OnlineHelper, builds the SiteData and Lists
 * proxies, loads the table list and caches everything. GetQueryFields and GetMapFields filter a
 * list's field schema. The three Find methods all lead into Find, which builds Where, ViewFields
 * and QueryOptions XML, calls GetListItems and turns each returned row into a string array.
 * InternalName keeps the field schema of the last table it used as shared state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using MisaRoLib;

namespace MisaRo_SharePoint
{
  public class DbConnector : IDbConnector
  {
    /// <summary>
    /// Numeric values of a list's BaseType attribute. LoadTables keeps only GenericList.
    /// </summary>
    private enum BaseType
    {
      None = -1,
      GenericList = 0,
      DocumentLibrary = 1,
      Unused = 2,
      DiscussionBoard = 3,
      Survey = 4,
      Issue = 5
    };

    private bool m_Connected;
    private readonly SP.SiteData.SiteData m_SiteData;
    private readonly SP.Lists.Lists m_Lists;
    public bool Connected { get { return m_Connected; } }
    public bool AllowFindRange() { return false; }

    /// <summary>
    /// The proxies and tables are either copied from a cache entry or created once in the
    /// constructor.
    /// </summary>
    private readonly TableName[] m_Tables = new TableName[] { };
    /// <summary>
    /// Cache key for InternalName: the table whose fields are held in m_InternalFields. An empty
    /// name forces a reload.
    /// </summary>
    private string m_InternalTable = string.Empty;
    private Field[] m_InternalFields = new Field[] { };

    internal DbConnector(string logDirectory, string url, string userName, string password, int timeout, ref List<object> connections)
    {
      if (string.IsNullOrEmpty(url)) { throw new Exception("Missing url."); }

      try
      {
        foreach (object item in connections)
        {
          // A cached entry is reused only when url, user name, password and timeout all match
          // exactly. The first match wins.
          if (item is SharePointConnection && ((SharePointConnection) item).Url == url && ((SharePointConnection) item).UserName == userName && ((SharePointConnection) item).Password == password && ((SharePointConnection)item).Timeout == timeout)
          {
            m_SiteData = ((SharePointConnection)item).SiteData;
            m_Lists = ((SharePointConnection)item).Lists;
            m_Tables = ((SharePointConnection)item).Tables;
            break;
          }
        }

        // No cached entry matched, so a fresh sign-in, proxies and table list are built.
        if (m_SiteData == null)
        {
          Uri uri = new Uri(url);

          NetworkCredential credential = new NetworkCredential(userName, password, string.Empty);

          CB_SharePoint.SharePoint.Online.OnlineHelper helper = new CB_SharePoint.SharePoint.Online.OnlineHelper(uri, userName, password);
          // The sign-in cookies are fetched once here and shared by both proxies.
          CookieContainer cookieContainer = helper.CookieContainer;

          m_SiteData = new SP.SiteData.SiteData();
          m_SiteData.Url = uri + "/_vti_bin/SiteData.asmx";
          m_SiteData.Credentials = credential;
          m_SiteData.CookieContainer = cookieContainer;
          // timeout is in seconds, so 30 becomes 30000 ms. Zero or less leaves the proxy's default
          // timeout.
          if (timeout > 0) { m_SiteData.Timeout = timeout * 1000; }

          m_Lists = new SP.Lists.Lists();
          m_Lists.Url = uri + "/_vti_bin/Lists.asmx";
          m_Lists.Credentials = credential;
          m_Lists.CookieContainer = cookieContainer;
          if (timeout > 0) { m_Lists.Timeout = timeout * 1000; }

          // m_Lists must be set first, because LoadTables calls GetListCollection on it.
          m_Tables = LoadTables();

          SharePointConnection connection = new SharePointConnection();

          connection.Url = url;
          connection.UserName = userName;
          connection.Password = password;
          connection.Timeout = timeout;
          connection.SiteData = m_SiteData;
          connection.Lists = m_Lists;
          connection.Tables = m_Tables;

          // Added to the caller's list so that later connectors with the same settings skip the
          // sign-in and the table load.
          connections.Add(connection);
        }

        m_Connected = true;
      }
      catch (WebException e)
      {
        // Only a 404 or a 403 response is turned into a readable message. Any other WebException,
        // including one with no response, is rethrown unchanged.
        if (e.Response != null)
        {
          switch (((HttpWebResponse)e.Response).StatusCode)
          {
            case HttpStatusCode.NotFound:
              throw new Exception("No SharePoint server found at this URL.");
            case HttpStatusCode.Forbidden:
              throw new Exception("Invalid user name or password.");
            default:
              break;
          }
        }

        throw;
      }
    }

    /// <summary>
    /// Clearing the cached table makes InternalName reload field names on next use. The proxies and
    /// the cache entry stay as they are.
    /// </summary>
    public void Disconnect()
    {
      m_InternalTable = string.Empty;

      m_Connected = false;
    }

    /// <summary>
    /// Returns the visible generic lists, ordered by display name.
    /// </summary>
    private TableName[] LoadTables()
    {
      // get list of tables
      SortedList<string, TableName> list = new SortedList<string, TableName>();

      foreach (XmlNode xmlNode in m_Lists.GetListCollection().ChildNodes)
      {
        // Lists with Hidden set to true are skipped. A list with no Hidden attribute counts as
        // visible.
        if(Attribute(xmlNode.Attributes, "Hidden", false)) { continue; }

        int baseType = Convert.ToInt32(xmlNode.Attributes["BaseType"].Value);// 0 = generic list, 1 = doc library, 2 = unused, 3 = disco, 4 = survey

        if (baseType == (int)BaseType.GenericList) // only generic lists
        {
          TableName table = new TableName(xmlNode.Attributes["Name"].Value, xmlNode.Attributes["Title"].Value, "", true);

          // Keyed by display name so the result comes out sorted. Two lists with the same display
          // name make Add throw.
          list.Add(table.DisplayName, table);
        }
      }

      TableName[] tables = new TableName[list.Count];

      for (int i = 0; i < tables.Length; i++)
      {
        tables[i] = list.Values[i];
      }

      return tables;
    }

    public TableName[] GetTables()
    {
      return m_Tables;
    }

    public Field[] GetQueryFields(TableName table)
    {
      return GetFields(true, table);
    }

    public Field[] GetMapFields(TableName table)
    {
      return GetFields(false, table);
    }

    /// <summary>
    /// Reads the list schema with GetList and keeps fields that are not hidden, not sealed and not
    /// in the _Hidden group. Boolean, DateTime, Number, Note and Text are mapped to .NET types, and
    /// every other type is dropped. Query fields are further limited to strings. Results are keyed
    /// and sorted by Name, and a repeated Name keeps its first occurrence.
    /// </summary>
    private Field[] GetFields(bool queryFieldsOnly, TableName table)
    {
      SortedList<string, Field> list = new SortedList<string, Field>();

      // A table with an empty display name gives no fields, and the service is not called.
      if (!string.IsNullOrEmpty(table.DisplayName))
      {
        XmlNode node = m_Lists.GetList(table.Name);

        // Field definitions are read from the first child of the returned list node.
        foreach (XmlNode fieldsNode in node.ChildNodes[0].ChildNodes)
        {
          XmlAttributeCollection attributes = fieldsNode.Attributes;

          // Child nodes with no attribute collection, such as text nodes, are skipped.
          if (attributes == null) { continue; }
          if (Attribute(attributes, "Hidden", false)) { continue; }
          if (Attribute(attributes, "Sealed", false)) { continue; } // Sealed means internal name don't match display name.
          if (Attribute(attributes, "Group", "_Hidden", "")) { continue; }

          Type dataType = null;

          switch (attributes["Type"].Value)
          {
            case "Boolean":
              dataType = typeof(bool);
              break;
            case "DateTime":
              dataType = typeof(DateTime);
              break;
            case "Number":
              dataType = typeof(decimal);
              break;
            case "Note":
              dataType = typeof(string);
              break;
            case "Text":
              dataType = typeof(string);
              break;
          }

          // For example, a Number field maps to decimal but is dropped here when only query fields
          // are wanted.
          if (queryFieldsOnly && typeof(string) != dataType) { dataType = null; }

          if (dataType != null)
          {
            Field field = new Field(attributes["DisplayName"].Value, attributes["Name"].Value, dataType);

            if (!list.ContainsKey(field.Name)) { list.Add(field.Name, field); }
          }
        }
      }

      Field[] fields = new Field[list.Count];

      for (int i = 0; i < fields.Length; i++)
      {
        fields[i] = list.Values[i];
      }

      return fields;
    }

    /// <summary>
    /// A missing attribute gives defaultValue. A present one is parsed with Convert.ToBoolean, so
    /// TRUE or false both parse and any other text throws.
    /// </summary>
    private static bool Attribute(XmlAttributeCollection attributes, string name, bool defaultValue)
    {
      XmlAttribute attribute = attributes[name];

      return (null == attribute) ? defaultValue : Convert.ToBoolean(attribute.Value);
    }

    /// <summary>
    /// True when the attribute value, or defaultValue if the attribute is absent, equals
    /// expectedValue, ignoring case under the current culture.
    /// </summary>
    private static bool Attribute(XmlAttributeCollection attributes, string name, string expectedValue, string defaultValue)
    {
      XmlAttribute attribute = attributes[name];
      string actualValue = (null == attribute) ? defaultValue : attribute.Value;

      return 0 == string.Compare(actualValue, expectedValue, StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Chooses the row limit in Find: Multiple asks for 2 rows, Maxi for MaxiRecords rows, and All
    /// sets no limit.
    /// </summary>
    public enum FindCount
    {
      Multiple,
      Maxi,
      All,
    }

    public Records FindMultiple(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime)
    {
      // When no fields are requested, only recordField is returned.
      return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, FindCount.Multiple, fields.Length == 0 ? new Field[] { recordField } : fields);
    }

    /// <summary>
    /// Row limit that Find passes to GetListItems for FindMaxi.
    /// </summary>
    internal const int MaxiRecords = 1001;

    public Records FindMaxi(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, Field[] fields, bool alsoTime)
    {
      return Find(table, filter, filterFields, filterTypes, filterValues, recordField, recordToField, recordValue, FindCount.Maxi, fields.Length == 0 ? new Field[] { recordField } : fields);
    }

    public Records FindAll(TableName table, Field[] fields, bool alsoTime)
    {
      // No filter and no starting value: the row limit is 0, so Find leaves the Query element
      // empty.
      return Find(table, false, null, new int[] { }, null, null, null, null, FindCount.All, fields);
    }

    private Records Find(TableName table, bool filter, Field[] filterFields, int[] filterTypes, string[] filterValues, Field recordField, Field recordToField, string recordValue, FindCount count, Field[] fields)
    {
      XmlDocument doc = new XmlDocument();

      XmlElement queryElement = doc.CreateElement("Query");

      int rowLimit = FindCount.Multiple == count ? 2 : FindCount.Maxi == count ? MaxiRecords : 0;

      // Only limited finds get a Where clause. It holds the filter conditions when filter is true,
      // plus a begins-with test of recordField against recordValue.
      if (0 < rowLimit)
      {
        queryElement.InnerXml = WhereFilter(table, filter ? filterFields : null, filterTypes, filterValues, WhereStarts(table, recordField, recordValue));
      }

      XmlElement viewFields = doc.CreateElement("ViewFields");

      foreach (Field field in fields)
      {
        // Each requested field becomes a FieldRef by internal name. An unknown field makes
        // InternalName throw before the service is called.
        viewFields.InnerXml += string.Format("<FieldRef Name='{0}' />\r\n", InternalName(table, field));
      }

      XmlElement queryOptions = doc.CreateElement("QueryOptions");
      // Asks for only the listed columns and for dates in UTC.
      queryOptions.InnerXml = "<IncludeMandatoryColumns>FALSE</IncludeMandatoryColumns>\r\n<DateInUtc>TRUE</DateInUtc>\r\n";

      XmlNode items = m_Lists.GetListItems(table.Name, null, queryElement, viewFields, Convert.ToString(rowLimit), queryOptions, null);

      List<string[]> records = new List<string[]>();

      // Rows are the z:row children of the rs:data node in the service reply.
      foreach (XmlNode node in items)
      {
        if ("rs:data" == node.Name)
        {
          foreach (XmlNode rowNode in node.ChildNodes)
          {
            if ("z:row" == rowNode.Name)
            {
              string[] record = new string[fields.Length];

              for (int fieldIndex = 0; fieldIndex < fields.Length; fieldIndex++)
              {
                // Each row value is an attribute named ows_ plus the field's internal name. A
                // missing attribute gives an empty string.
                XmlAttribute xmlAttribute = rowNode.Attributes["ows_" + InternalName(table, fields[fieldIndex])];
                // Line breaks are made uniform: \r\n and a lone \r first become \n, then every \n
                // becomes \r\n, so a\rb\r\nc ends up as a\r\nb\r\nc.
                record[fieldIndex] = (null == xmlAttribute) ? string.Empty : xmlAttribute.Value.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
              }

              records.Add(record);
            }
          }
        }
      }

      return new Records(fields, records.ToArray());
    }

    /// <summary>
    /// Reloads the field schema only when the table differs from the last one used. The field must
    /// be found by Name among that table's map fields, and the value returned is the field's own
    /// InternalName.
    /// </summary>
    private string InternalName(TableName table, Field field)
    {
      if (m_InternalTable != table.Name)
      {
        m_InternalFields = GetFields(false, table);
        m_InternalTable = table.Name; // <Field  Type="URL" Name="Hyperlink" ID="{0f2faf52-153a-4eb1-97be-b7cd91d9e12e}" SourceID="{928cc460-9ea8-4ebe-9fa8-bd94406caad2}" StaticName="Hyperlink" DisplayName="Hyperlink" Description="" Indexed="FALSE" EnforceUniqueValues="FALSE" CanToggleHidden="TRUE" Group="_Hidden" Format="Hyperlink" FromBaseType="TRUE" />
                                          // <Field  Type="URL" Name="Hyperlink_x0020_of_x0020_Image_x0020_Repository" ID="{d452ad07-f1fd-4c32-900b-a66d4324b374}" SourceID="{928cc460-9ea8-4ebe-9fa8-bd94406caad2}" StaticName="Hyperlink_x0020_of_x0020_Image_x0020_Repository" DisplayName="Hyperlink of Image Repository" Description="" Format="Hyperlink" Indexed="TRUE" EnforceUniqueValues="FALSE" CanToggleHidden="TRUE" FromBaseType="FALSE" NoCrawl="TRUE" />
      }

      foreach (Field tmp in m_InternalFields)
      {
        if (tmp.Name == field.Name) { return field.InternalName; }
      }

      // Reached when the field is not among the table's map fields, for example because it is
      // hidden or has a type GetFields drops.
      throw new Exception(string.Format("Field {1} does not exist in table {0}", table.DisplayName, field.Name));
    }

    /// <summary>
    /// Builds a Where clause from each filter that has a non-empty value, plus the optional where
    /// condition. A filterTypes value of 0 means exact match; any other value means begins-with.
    /// Conditions nest as binary And elements: for A, B and C it writes two And openings, A, B, a
    /// closing And, C and a closing And, giving And(And(A,B),C). With no conditions it returns an
    /// empty string.
    /// </summary>
    private string WhereFilter(TableName table, Field[] filterFields, int[] filterTypes, string[] filterValues, string where)
    {
      List<string> whereList = new List<string>();

      if (filterFields != null)
      {
        // The whole loop is skipped when the first filter field is null. filterTypes and
        // filterValues are indexed in step with filterFields.
        for (int f = 0; f < filterFields.Length && filterFields[0] != null; f++)
        {
          if (!string.IsNullOrEmpty(filterValues[f]))
          {
            string filterValue = filterTypes[f] == 0 ? WhereExact(table, filterFields[f], filterValues[f]) : WhereStarts(table, filterFields[f], filterValues[f]);

            if (!string.IsNullOrEmpty(filterValue)) { whereList.Add(filterValue); }
          }
        }
      }

      if (!string.IsNullOrEmpty(where)) { whereList.Add(where); }

      string filter = "";

      if (0 < whereList.Count)
      {
        filter = "<Where>\r\n";

        for (int i = 1; i < whereList.Count; i++)
        {
          filter += "<And>\r\n";
        }

        for (int i = 0; i < whereList.Count; i++)
        {
          filter += whereList[i];

          if (0 < i) { filter += "</And>\r\n"; }
        }

        filter += "</Where>\r\n";
      }

      return filter;
    }

    /// <summary>
    /// Supports only string fields; any other type throws. The value is XML-escaped before it goes
    /// into the Value element.
    /// </summary>
    private string WhereExact(TableName table, Field field, string value)
    {
      if (null == field || string.IsNullOrEmpty(value)) { return string.Empty; }

      switch(field.DataType.ToString())
      {
        case "System.String":
          return string.Format("<Eq>\r\n<FieldRef Name='{0}' />\r\n<Value Type='Text'>{1}</Value>\r\n</Eq>\r\n",
            InternalName(table, field), EscapeValue(value));
        default:
          throw new Exception(string.Format("{0} Formatter does not handle field type {1}", "SharePoint", field.DataType));
      }
    }

    private string WhereStarts(TableName table, Field field, string value)
    {
      // A null field or an empty value gives an empty string, which WhereFilter then leaves out.
      if (null == field || string.IsNullOrEmpty(value)) { return string.Empty; }

      switch (field.DataType.ToString())
      {
        case "System.String":
          return string.Format("<BeginsWith>\r\n<FieldRef Name='{0}' />\r\n<Value Type='Text'>{1}</Value>\r\n</BeginsWith>\r\n",
            InternalName(table, field), EscapeValue(value));
        default:
          throw new Exception(string.Format("{0} Formatter does not handle field type {1}", "SharePoint", field.DataType));
      }
    }

    /// <summary>
    /// The ampersand is replaced first so that the entities added afterwards are not escaped again:
    /// a&lt;b becomes a&amp;lt;b, not a&amp;amp;lt;b.
    /// </summary>
    private static string EscapeValue(string value)
    {
      string[][] replace = new string[][] { 
        new string[] { @"&", @"&amp;" },
        new string[] { @"<", @"&lt;" },
        new string[] { @">", @"&gt;" },
        new string[] { "\"", @"&quot;" },
        new string[] { "'", @"&apos;" },
      };

      foreach (string[] replaced in replace)
      {
        value = value.Replace(replaced[0], replaced[1]);
      }

      return value;
    }
  }
}
