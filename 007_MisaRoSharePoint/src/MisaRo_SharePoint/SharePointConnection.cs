/*
 * Cache entry that lets DbConnector reuse the web service proxies and the loaded table list for
 * one url, user name, password and timeout.
 */
using MisaRoLib;

namespace MisaRo_SharePoint
{
  class SharePointConnection
  {
    internal string Url;
    internal string UserName;
    internal string Password;
    internal int Timeout;
    internal SP.SiteData.SiteData SiteData;
    internal SP.Lists.Lists Lists;
    internal TableName[] Tables = new TableName[] { };
  }
}
