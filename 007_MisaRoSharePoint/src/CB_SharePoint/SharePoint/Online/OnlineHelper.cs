/*
 * Gets sign-in cookies for a SharePoint Online site and caches them until they expire. The
 * CookieContainer property is the entry point. It calls GetCookieContainer, which calls
 * GetSamlToken. GetSamlToken asks a WS-Trust token service for a SAML token through GetResponse,
 * posts the token's text to the site's sign-in page using a request from CreateRequest, and hands
 * the returned FedAuth and rtFa cookie values back in an MsoCookies. Between calls, the only state
 * kept is the cookie container and its expiry time.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System.Collections.Generic;


namespace CB_SharePoint.SharePoint.Online
{
  class OnlineHelper
  {
    private const string Office365Sts = "https://login.microsoftonline.com/extSTS.srf";
    private const string Office365Login = "https://login.microsoftonline.com/login.srf";
    private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
    private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
    /// <summary>
    /// Sent as the user agent on every sign-in post made through CreateRequest.
    /// </summary>
    private const string UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; WOW64; Trident/5.0)";

    private readonly Uri m_Host;
    private readonly string m_UserName;
    private readonly string m_Password;
    private CookieContainer m_CookieContainer;
    /// <summary>
    /// MinValue makes the first read of CookieContainer fetch a token. The value only moves forward
    /// when a sign-in succeeds.
    /// </summary>
    private DateTime m_Expires = DateTime.MinValue;

    public OnlineHelper(Uri host, string userName, string password)
    {
      m_Host = host;
      m_UserName = userName;
      m_Password = password;
    }

    public CookieContainer CookieContainer
    {
      get
      {
        // Refreshes when nothing is cached yet or the token's expiry has passed. A failed sign-in
        // leaves m_Expires unchanged, so the next read tries again instead of keeping the empty
        // container.
        if (null == m_CookieContainer || m_Expires < DateTime.Now) { m_CookieContainer = GetCookieContainer(); }
        return m_CookieContainer;
      }
    }

    private CookieContainer GetCookieContainer()
    {
      MsoCookies msoCookies = GetSamlToken();

      // An empty FedAuth means GetSamlToken hit an exception, so an empty container is returned
      // and no expiry is recorded.
      if (string.IsNullOrEmpty(msoCookies.FedAuth)) { return new CookieContainer(); }

      m_Expires = msoCookies.Expires;

      Cookie fedAuth = new Cookie("FedAuth", msoCookies.FedAuth);
      fedAuth.Expires = msoCookies.Expires;
      fedAuth.Path = "/";
      fedAuth.Secure = msoCookies.Host.Scheme == "https";
      fedAuth.HttpOnly = true;
      // Domain and Secure come from the URI that actually answered, which after a 301 is the
      // redirect target, so the cookies go back to that host.
      fedAuth.Domain = msoCookies.Host.Host;

      Cookie rtFa = new Cookie("rtFA", msoCookies.RtFa);
      rtFa.Expires = msoCookies.Expires;
      rtFa.Path = "/";
      rtFa.Secure = msoCookies.Host.Scheme == "https";
      rtFa.HttpOnly = true;
      rtFa.Domain = msoCookies.Host.Host;

      CookieContainer cookieContainer = new CookieContainer();
      cookieContainer.Add(fedAuth);
      cookieContainer.Add(rtFa);
      return cookieContainer;
    }

    private MsoCookies GetSamlToken()
    {
      try
      {
        // Only the scheme, host and port of m_Host are kept, so every site on the same host shares
        // this realm and sign-in page.
        string realm = m_Host.GetLeftPart(UriPartial.Authority) + "/_forms/default.aspx?wa=wsignin1.0";

        // Sets TLS 1.2 for the token request and every later request in the process.
        System.Net.ServicePointManager.SecurityProtocol =
                    System.Net.SecurityProtocolType.Tls12;

        string xml = GetResponse(MisaRo_SharePoint.Properties.Settings.Default.Office365Sts, realm);
        XDocument xDoc = XDocument.Parse(xml);

        List<XElement> expires = new List<XElement>();

        // The first wsu:Expires element in document order later supplies the expiry for both
        // cookies.
        foreach (XElement x in xDoc.Descendants())
        {
          if (x.Name == XName.Get("Expires", Wsu)) { expires.Add(x); }
        }

        List<XElement> securityToken = new List<XElement>();

        foreach (XElement x in xDoc.Descendants())
        {
          if (x.Name == XName.Get("BinarySecurityToken", Wsse)) { securityToken.Add(x); }
        }

        // Only the first BinarySecurityToken's text is posted, as UTF-8 bytes. If there is none,
        // the index throws and the catch below returns empty cookies.
        byte[] data = Encoding.UTF8.GetBytes(securityToken[0].Value);

        HttpWebRequest request = CreateRequest(realm);

        using (Stream requestStream = request.GetRequestStream())
        {
          requestStream.Write(data, 0, data.Length);
        }

        using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
        {
          // CreateRequest turns automatic redirects off, so a 301 arrives here. The token is then
          // posted again to the Location header, and only one redirect is followed.
          if (HttpStatusCode.MovedPermanently != response.StatusCode)
          {
            // Cookie values are read from this response. A missing FedAuth or rtFa cookie throws
            // and ends in the empty result.
            return new MsoCookies { Expires = Convert.ToDateTime(expires[0].Value), FedAuth = response.Cookies["FedAuth"].Value, RtFa = response.Cookies["rtFa"].Value, Host = request.RequestUri };
          }
          else
          {
            HttpWebRequest redirectRequest = CreateRequest(response.Headers["Location"]);

            using (Stream requestStream = redirectRequest.GetRequestStream())
            {
              requestStream.Write(@data, 0, @data.Length);
            }

            using (HttpWebResponse redirectResponse = (HttpWebResponse) redirectRequest.GetResponse())
            {
              return new MsoCookies { Expires = Convert.ToDateTime(expires[0].Value), FedAuth = redirectResponse.Cookies["FedAuth"].Value, RtFa = redirectResponse.Cookies["rtFa"].Value, Host = redirectRequest.RequestUri };
            }
          }
        }
      }
      catch (Exception) { }

      // Reached only when a step above threw. The null FedAuth tells GetCookieContainer that the
      // sign-in failed.
      return new MsoCookies();
    }

    /// <summary>
    /// Each request gets its own CookieContainer so that HttpWebResponse.Cookies is filled in, and
    /// redirects are handled by the caller.
    /// </summary>
    private static HttpWebRequest CreateRequest(string url)
    {
      HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
      request.Method = "POST";
      request.ContentType = "application/x-www-form-urlencoded";
      request.CookieContainer = new CookieContainer();
      request.AllowAutoRedirect = false;
      request.UserAgent = UserAgent;
      return request;
    }

    /// <summary>
    /// Carries the sign-in result from GetSamlToken to GetCookieContainer. A default instance has a
    /// null FedAuth, which marks failure.
    /// </summary>
    private class MsoCookies
    {
      public string FedAuth;
      public string RtFa;
      public DateTime Expires;
      public Uri Host;
    }

    /// <summary>
    /// Sends one WS-Trust Feb 2005 Issue request, with the stored user name and password carried in
    /// the message over a secure transport, and returns the response body as raw XML for
    /// GetSamlToken to parse.
    /// </summary>
    private string GetResponse(string stsUrl, string realm)
    {
      WSHttpBinding binding = new WSHttpBinding();

      binding.Security.Mode = SecurityMode.TransportWithMessageCredential;
      binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
      // With both of these off, the token is requested in a single exchange without first setting
      // up a security session.
      binding.Security.Message.EstablishSecurityContext = false;
      binding.Security.Message.NegotiateServiceCredential = false;
      binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

      EndpointAddress endpointAddress = new EndpointAddress(stsUrl);

      using (WSTrustFeb2005ContractClient trustClient = new WSTrustFeb2005ContractClient(binding, endpointAddress))
      {
        trustClient.ClientCredentials.UserName.UserName = m_UserName;
        trustClient.ClientCredentials.UserName.Password = m_Password;

        WSTrustFeb2005RequestSerializer trustReqSerializer = new WSTrustFeb2005RequestSerializer();
        RequestSecurityToken rst = new RequestSecurityToken();
        rst.RequestType = "http://schemas.xmlsoap.org/ws/2005/02/trust/Issue";
        rst.AppliesTo = new EndpointAddress(realm);
        // Asks for a SAML 1.0 assertion with no proof key, scoped to the realm built in
        // GetSamlToken.
        rst.KeyType = "http://schemas.xmlsoap.org/ws/2005/05/identity/NoProofKey";
        rst.TokenType = "urn:oasis:names:tc:SAML:1.0:assertion";

        Message resp = Message.CreateMessage(MessageVersion.Default,
                                        "http://schemas.xmlsoap.org/ws/2005/02/trust/RST/Issue",
                                        new RequestBodyWriter(trustReqSerializer, rst));

        // Begin and End are called back to back, so this blocks until the reply arrives.
        Message respMessage = trustClient.EndIssue(trustClient.BeginIssue(resp, null, null));

        trustClient.Close();

        using (XmlDictionaryReader xmlReader = respMessage.GetReaderAtBodyContents())
        {
          return xmlReader.ReadOuterXml();
        }
      }
    }
  }
}
