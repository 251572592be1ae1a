// Stands in for the WS-Trust client types of Microsoft.IdentityModel (WIF 3.5) that 007's
// CB_SharePoint/SharePoint/Online/OnlineHelper.cs and RequestBodyWriter use to ask a security
// token service for a sign-in token. A plain client: it posts the request message to the endpoint
// over HTTP with the user name and password in a WS-Security UsernameToken header and hands back
// the reply; the binding's security settings are not applied.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace Microsoft.IdentityModel.Protocols.WSTrust
{
	public class RequestSecurityToken
	{
		public string RequestType { get; set; }
		public EndpointAddress AppliesTo { get; set; }
		public string KeyType { get; set; }
		public string TokenType { get; set; }
	}

	public class WSTrustSerializationContext
	{
	}

	public abstract class WSTrustRequestSerializer
	{
		public abstract void WriteXml(RequestSecurityToken requestSecurityToken, XmlWriter writer, WSTrustSerializationContext context);
	}

	/// <summary>
	/// Writes a RequestSecurityToken in the WS-Trust February 2005 form.
	/// </summary>
	public class WSTrustFeb2005RequestSerializer : WSTrustRequestSerializer
	{
		private const string Trust = "http://schemas.xmlsoap.org/ws/2005/02/trust";
		private const string Policy = "http://schemas.xmlsoap.org/ws/2004/09/policy";
		private const string Addressing = "http://www.w3.org/2005/08/addressing";

		public override void WriteXml(RequestSecurityToken requestSecurityToken, XmlWriter writer, WSTrustSerializationContext context)
		{
			writer.WriteStartElement("t", "RequestSecurityToken", Trust);
			if (requestSecurityToken.AppliesTo != null)
			{
				writer.WriteStartElement("wsp", "AppliesTo", Policy);
				writer.WriteStartElement("a", "EndpointReference", Addressing);
				writer.WriteElementString("a", "Address", Addressing, requestSecurityToken.AppliesTo.Uri.AbsoluteUri);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			if (requestSecurityToken.KeyType != null)
				writer.WriteElementString("t", "KeyType", Trust, requestSecurityToken.KeyType);
			if (requestSecurityToken.RequestType != null)
				writer.WriteElementString("t", "RequestType", Trust, requestSecurityToken.RequestType);
			if (requestSecurityToken.TokenType != null)
				writer.WriteElementString("t", "TokenType", Trust, requestSecurityToken.TokenType);
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Sends an Issue request to the token service at the address it was made with.
	/// </summary>
	public class WSTrustFeb2005ContractClient : IDisposable
	{
		private readonly EndpointAddress m_Address;
		private readonly ClientCredentials m_ClientCredentials = new ClientCredentials();

		public WSTrustFeb2005ContractClient(Binding binding, EndpointAddress remoteAddress)
		{
			m_Address = remoteAddress;
		}

		public ClientCredentials ClientCredentials
		{
			get { return m_ClientCredentials; }
		}

		public IAsyncResult BeginIssue(Message request, AsyncCallback callback, object asyncState)
		{
			Task<Message> task = Task.Factory.StartNew(state => Issue(request), asyncState);
			if (callback != null)
				task.ContinueWith(t => callback(t));
			return task;
		}

		/// <summary>
		/// The reply, or the error of the exchange (a WebException for an HTTP error).
		/// </summary>
		public Message EndIssue(IAsyncResult asyncResult)
		{
			return ((Task<Message>)asyncResult).GetAwaiter().GetResult();
		}

		public void Close()
		{
		}

		public void Dispose()
		{
			Close();
		}

		private Message Issue(Message request)
		{
			request.Headers.To = m_Address.Uri;
			request.Headers.Add(new UsernameTokenHeader(m_ClientCredentials.UserName.UserName, m_ClientCredentials.UserName.Password));
			HttpWebRequest web = (HttpWebRequest)WebRequest.Create(m_Address.Uri);
			web.Method = "POST";
			web.ContentType = String.Format("application/soap+xml; charset=utf-8; action=\"{0}\"", request.Headers.Action);
			using (Stream stream = web.GetRequestStream())
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				request.WriteMessage(writer);
			}
			using (WebResponse response = web.GetResponse())
			using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
			{
				return Message.CreateMessage(reader, Int32.MaxValue, request.Version).CreateBufferedCopy(Int32.MaxValue).CreateMessage();
			}
		}

		private class UsernameTokenHeader : MessageHeader
		{
			private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
			private readonly string m_UserName;
			private readonly string m_Password;

			public UsernameTokenHeader(string userName, string password)
			{
				m_UserName = userName;
				m_Password = password;
			}

			public override string Name
			{
				get { return "Security"; }
			}

			public override string Namespace
			{
				get { return Wsse; }
			}

			protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
			{
				writer.WriteStartElement("o", "UsernameToken", Wsse);
				writer.WriteElementString("o", "Username", Wsse, m_UserName);
				writer.WriteElementString("o", "Password", Wsse, m_Password);
				writer.WriteEndElement();
			}
		}
	}
}
