/*
 * Calls three operations of SharePoint's Lists service through SoapHttpClientProtocol. Each method
 * hands its arguments, in its own parameter order, to Invoke under the operation's name. Invoke
 * looks up the proxy method of that name, builds the SOAP request from its SoapDocumentMethod
 * attribute, posts it to Url and returns the reply's values; the first of these is the result
 * node. A method's name and the string it passes to Invoke must therefore stay alike.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;

namespace MisaRo_SharePoint.SP.Lists
{
  /// <summary>
  /// Web-service proxy for SharePoint's Lists.asmx (SOAP 1.1, document/literal wrapped): the
  /// operations DbConnector calls. The XmlNode parameters go inside their parameter element, and
  /// each reply gives the node inside its ...Result element.
  /// </summary>
  [WebServiceBinding(Name = "ListsSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
  public partial class Lists : SoapHttpClientProtocol
  {
    public Lists()
    {
      // Url starts at an application setting. Setting Url on an instance afterwards sends only
      // that instance's calls elsewhere.
      this.Url = global::MisaRo_SharePoint.Properties.Settings.Default.MisaRo_SharePoint_SP_Lists_Lists;
    }

    [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListCollection", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public XmlNode GetListCollection()
    {
      object[] results = this.Invoke("GetListCollection", new object[0]);
      return ((XmlNode)(results[0]));
    }

    [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetList", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public XmlNode GetList(string listName)
    {
      object[] results = this.Invoke("GetList", new object[] { listName });
      return ((XmlNode)(results[0]));
    }

    [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListItems", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public XmlNode GetListItems(string listName, string viewName, XmlNode query, XmlNode viewFields, string rowLimit, XmlNode queryOptions, string webID)
    {
      // rowLimit travels as text, e.g. "100". The values must keep the order of this method's
      // parameters, since Invoke matches them by position.
      object[] results = this.Invoke("GetListItems", new object[] { listName, viewName, query, viewFields, rowLimit, queryOptions, webID });
      return ((XmlNode)(results[0]));
    }
  }
}
