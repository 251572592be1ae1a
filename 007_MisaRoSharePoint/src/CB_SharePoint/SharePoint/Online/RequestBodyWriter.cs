using System.ServiceModel.Channels;
using System.Xml;
using Microsoft.IdentityModel.Protocols.WSTrust;

namespace CB_SharePoint.SharePoint.Online
{
  /// <summary>
  /// Body of the WS-Trust Issue message that OnlineHelper sends: the RequestSecurityToken as the
  /// serializer writes it.
  /// </summary>
  class RequestBodyWriter : BodyWriter
  {
    private readonly WSTrustRequestSerializer m_Serializer;
    private readonly RequestSecurityToken m_RequestSecurityToken;

    public RequestBodyWriter(WSTrustRequestSerializer serializer, RequestSecurityToken requestSecurityToken)
      : base(false)
    {
      m_Serializer = serializer;
      m_RequestSecurityToken = requestSecurityToken;
    }

    protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
    {
      m_Serializer.WriteXml(m_RequestSecurityToken, writer, new WSTrustSerializationContext());
    }
  }
}
