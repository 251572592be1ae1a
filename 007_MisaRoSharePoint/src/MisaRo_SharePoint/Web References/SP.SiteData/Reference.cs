using System.Web.Services;
using System.Web.Services.Protocols;

namespace MisaRo_SharePoint.SP.SiteData
{
  /// <summary>
  /// Web-service proxy for SharePoint's SiteData.asmx. DbConnector sets it up (Url, Credentials,
  /// CookieContainer) but calls none of its operations, so it declares none.
  /// </summary>
  [WebServiceBinding(Name = "SiteDataSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
  public partial class SiteData : SoapHttpClientProtocol
  {
    public SiteData()
    {
      this.Url = global::MisaRo_SharePoint.Properties.Settings.Default.MisaRo_SharePoint_SP_SiteData_SiteData;
    }
  }
}
