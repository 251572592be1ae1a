// Stands in for the SOAP services the database plug-ins call, on 127.0.0.1, each answering from
// its data file: the Jobpac creditor service (WSGCRDABN.getcreditor, 002), the ABR search service
// (ABRSearchByABN, 005) and SharePoint's Lists.asmx (GetListCollection, GetList, GetListItems, 007).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace SoapServer
{
	public static class Program
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>
		/// SoapServer.exe [jobpac=PORT] [abr=PORT] [sharepoint=PORT] [data=DIR]; the data folder
		/// defaults to data/ beside the program.
		/// </summary>
		public static void Main(string[] args)
		{
			string dataDir = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "data");
			List<string[]> services = new List<string[]>();
			foreach (string arg in args)
			{
				string[] pair = arg.Split(new[] { '=' }, 2);
				if (pair.Length != 2)
				{
					Console.Error.WriteLine("usage: SoapServer.exe [jobpac=PORT] [abr=PORT] [sharepoint=PORT] [data=DIR]");
					Environment.Exit(2);
				}
				if (pair[0] == "data")
					dataDir = pair[1];
				else
					services.Add(pair);
			}
			foreach (string[] service in services)
			{
				Start(service[0], int.Parse(service[1]), dataDir);
				Console.WriteLine("{0}: http://127.0.0.1:{1}/", service[0], service[1]);
			}
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Serves one service on 127.0.0.1:port until the returned listener is stopped.
		/// </summary>
		public static HttpListener Start(string service, int port, string dataDir)
		{
			Func<HttpListenerRequest, XElement, XElement> answer;
			switch (service)
			{
				case "jobpac":
					answer = new Jobpac(XElement.Load(Path.Combine(dataDir, "creditors.xml"))).Answer;
					break;
				case "abr":
					answer = new Abr(XElement.Load(Path.Combine(dataDir, "abn.xml"))).Answer;
					break;
				case "sharepoint":
					answer = new Lists(XElement.Load(Path.Combine(dataDir, "sharepoint.xml"))).Answer;
					break;
				default:
					throw new ArgumentException("Unknown service " + service);
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", port));
			listener.Start();
			Thread thread = new Thread(() => Serve(listener, answer));
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		private static void Serve(HttpListener listener, Func<HttpListenerRequest, XElement, XElement> answer)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(state => Handle(context, answer));
			}
		}

		private static void Handle(HttpListenerContext context, Func<HttpListenerRequest, XElement, XElement> answer)
		{
			HttpListenerResponse response = context.Response;
			try
			{
				XElement body;
				try
				{
					XDocument request = XDocument.Load(context.Request.InputStream);
					XElement soapBody = request.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Body");
					XElement operation = soapBody == null ? null : soapBody.Elements().FirstOrDefault();
					body = answer(context.Request, operation);
				}
				catch (HttpStatus status)
				{
					response.StatusCode = status.Code;
					if (status.Code == 401)
						response.AddHeader("WWW-Authenticate", "Basic realm=\"127.0.0.1\"");
					response.Close();
					return;
				}
				catch (Exception ex)
				{
					response.StatusCode = 500;
					body = new XElement(Soap + "Fault",
						new XElement("faultcode", ex is SoapFault ? "soap:Client" : "soap:Server"),
						new XElement("faultstring", ex.Message));
				}
				XElement envelope = new XElement(Soap + "Envelope",
					new XAttribute(XNamespace.Xmlns + "soap", Soap),
					new XElement(Soap + "Body", body));
				byte[] data = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
				response.ContentType = "text/xml; charset=utf-8";
				response.ContentLength64 = data.Length;
				response.OutputStream.Write(data, 0, data.Length);
				response.Close();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				response.Abort();
			}
		}

		/// <summary>
		/// The text of the first child element with this local name, or null.
		/// </summary>
		internal static string Value(XElement parent, string name)
		{
			XElement child = Child(parent, name);
			return child == null ? null : child.Value;
		}

		internal static XElement Child(XElement parent, string name)
		{
			return parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
		}
	}

	/// <summary>
	/// Answered as a SOAP fault (HTTP 500, faultcode soap:Client).
	/// </summary>
	internal class SoapFault : Exception
	{
		public SoapFault(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Answered with this HTTP status and no body.
	/// </summary>
	internal class HttpStatus : Exception
	{
		public readonly int Code;

		public HttpStatus(int code)
		{
			Code = code;
		}
	}

	/// <summary>
	/// WSGCRDABN.getcreditor: creditors by ABN and/or client code, a fault for a bad log in. No
	/// criteria (the connector's log-in probe sends ABN 0 and no client) gives no creditor.
	/// </summary>
	internal class Jobpac
	{
		private static readonly XNamespace Ns = "http://wsgcrdabn.wsbeans.iseries/xsd";
		private readonly XElement m_Data;

		public Jobpac(XElement data)
		{
			m_Data = data;
		}

		public XElement Answer(HttpListenerRequest request, XElement operation)
		{
			if (operation == null || operation.Name.LocalName != "getcreditor")
				throw new SoapFault("Operation not supported.");
			XElement args = Program.Child(operation, "args0");
			if (args == null)
				throw new SoapFault("Missing args0.");
			string user = Program.Value(args, "USER");
			string password = Program.Value(args, "PASSWORD");
			if (!m_Data.Elements("login").Any(l => (string)l.Attribute("user") == user && (string)l.Attribute("password") == password))
				throw new SoapFault("Invalid user or password.");
			decimal abn = Decimal.Parse(Program.Value(args, "CREDABN") ?? "0", CultureInfo.InvariantCulture);
			string client = Program.Value(args, "CLIENTCODE");
			List<XElement> found = new List<XElement>();
			if (abn != 0 || !String.IsNullOrEmpty(client))
				found = m_Data.Elements("creditor").Where(c =>
					(abn == 0 || (decimal)c.Attribute("abn") == abn) &&
					(String.IsNullOrEmpty(client) || (string)c.Attribute("client") == client)).ToList();
			return new XElement(Ns + "getcreditorResponse",
				new XElement(Ns + "return",
					new XElement(Ns + "CREDCOUNT", found.Count),
					found.Select(c => new XElement(Ns + "CREDITOR",
						new XElement(Ns + "CCODE", (string)c.Attribute("code")),
						new XElement(Ns + "CNAME", (string)c.Attribute("name")),
						new XElement(Ns + "CTAXCODE", (string)c.Attribute("taxcode")),
						new XElement(Ns + "CWKID", (string)c.Attribute("wkid")))),
					new XElement(Ns + "ERROR", "")));
		}
	}

	/// <summary>
	/// ABRSearchByABN: the business entity of an ABN (spaces ignored), or an exception reply for an
	/// unknown authentication GUID or ABN, as the ABR service answers.
	/// </summary>
	internal class Abr
	{
		private static readonly XNamespace Ns = "http://abr.business.gov.au/ABRXMLSearch/";
		private readonly XElement m_Data;

		public Abr(XElement data)
		{
			m_Data = data;
		}

		public XElement Answer(HttpListenerRequest request, XElement operation)
		{
			if (operation == null || operation.Name.LocalName != "ABRSearchByABN")
				throw new SoapFault("Operation not supported.");
			string abn = (Program.Value(operation, "searchString") ?? "").Replace(" ", "");
			XElement entity = m_Data.Elements("entity").FirstOrDefault(e => (string)e.Attribute("abn") == abn);
			XElement item;
			if (!String.Equals(Program.Value(operation, "authenticationGuid"), (string)m_Data.Attribute("guid"), StringComparison.OrdinalIgnoreCase))
				item = Exception("The GUID entered is not recognised as a Registered Party");
			else if (entity == null)
				item = Exception("No records found");
			else
				item = BusinessEntity(entity);
			return new XElement(Ns + "ABRSearchByABNResponse",
				new XElement(Ns + "ABRPayloadSearchResults",
					new XElement(Ns + "response", item)));
		}

		private static XElement Exception(string description)
		{
			return new XElement(Ns + "exception", new XElement(Ns + "exceptionDescription", description));
		}

		private static XElement BusinessEntity(XElement e)
		{
			XElement name = e.Attribute("name") != null
				? new XElement(Ns + "mainName", new XElement(Ns + "organisationName", (string)e.Attribute("name")))
				: new XElement(Ns + "legalName",
					new XElement(Ns + "givenName", (string)e.Attribute("given")),
					new XElement(Ns + "otherGivenName", (string)e.Attribute("other")),
					new XElement(Ns + "familyName", (string)e.Attribute("family")));
			return new XElement(Ns + "businessEntity",
				new XElement(Ns + "ABN", new XElement(Ns + "identifierValue", (string)e.Attribute("abn"))),
				new XElement(Ns + "entityStatus",
					new XElement(Ns + "entityStatusCode", (string)e.Attribute("status")),
					new XElement(Ns + "effectiveFrom", (string)e.Attribute("from")),
					new XElement(Ns + "effectiveTo", (string)e.Attribute("to") ?? "0001-01-01")),
				name,
				new XElement(Ns + "entityType", new XElement(Ns + "entityDescription", (string)e.Attribute("type"))),
				e.Attribute("trading") == null ? null
					: new XElement(Ns + "mainTradingName", new XElement(Ns + "organisationName", (string)e.Attribute("trading"))),
				e.Elements("address").Select(a => new XElement(Ns + "mainBusinessPhysicalAddress",
					new XElement(Ns + "stateCode", (string)a.Attribute("state")),
					new XElement(Ns + "postcode", (string)a.Attribute("postcode")))));
		}
	}

	/// <summary>
	/// SharePoint's /_vti_bin/Lists.asmx under any site path: Basic log in (a 401 challenge, 403
	/// for a bad one), GetListCollection, GetList and GetListItems with a CAML Where of And, Eq and
	/// BeginsWith (text compared case-insensitively), ViewFields and a row limit (0 = all).
	/// </summary>
	internal class Lists
	{
		private static readonly XNamespace Ns = "http://schemas.microsoft.com/sharepoint/soap/";
		private static readonly XNamespace Rs = "urn:schemas-microsoft-com:rowset";
		private static readonly XNamespace Z = "#RowsetSchema";
		private readonly XElement m_Data;

		public Lists(XElement data)
		{
			m_Data = data;
		}

		public XElement Answer(HttpListenerRequest request, XElement operation)
		{
			if (!request.Url.AbsolutePath.EndsWith("/_vti_bin/Lists.asmx", StringComparison.OrdinalIgnoreCase))
				throw new HttpStatus(404);
			string authorization = request.Headers["Authorization"];
			if (authorization == null || !authorization.StartsWith("Basic "))
				throw new HttpStatus(401);
			string[] login = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
			if (login.Length != 2 || login[0] != (string)m_Data.Attribute("user") || login[1] != (string)m_Data.Attribute("password"))
				throw new HttpStatus(403);
			string op = operation == null ? "" : operation.Name.LocalName;
			XElement result;
			switch (op)
			{
				case "GetListCollection":
					result = new XElement(Ns + "Lists", m_Data.Elements("List").Select(l => new XElement(Ns + "List", l.Attributes())));
					break;
				case "GetList":
					XElement list = Find(Program.Value(operation, "listName"));
					result = new XElement(Ns + "List", list.Attributes(),
						new XElement(Ns + "Fields", list.Element("Fields").Elements().Select(f => new XElement(Ns + "Field", f.Attributes()))));
					break;
				case "GetListItems":
					result = Items(operation);
					break;
				default:
					throw new SoapFault("Operation not supported: " + op);
			}
			return new XElement(Ns + (op + "Response"), new XElement(Ns + (op + "Result"), result));
		}

		/// <summary>
		/// A list by its Name (id) or Title, as SharePoint accepts either.
		/// </summary>
		private XElement Find(string listName)
		{
			XElement list = m_Data.Elements("List").FirstOrDefault(l =>
				String.Equals((string)l.Attribute("Name"), listName, StringComparison.OrdinalIgnoreCase) ||
				String.Equals((string)l.Attribute("Title"), listName, StringComparison.OrdinalIgnoreCase));
			if (list == null)
				throw new SoapFault("List does not exist: " + listName);
			return list;
		}

		private XElement Items(XElement operation)
		{
			XElement list = Find(Program.Value(operation, "listName"));
			XElement query = Program.Child(operation, "query");
			XElement where = query == null ? null : query.Descendants().FirstOrDefault(e => e.Name.LocalName == "Where");
			XElement viewFields = Program.Child(operation, "viewFields");
			List<string> names = viewFields == null ? new List<string>()
				: viewFields.Descendants().Where(e => e.Name.LocalName == "FieldRef").Select(e => (string)e.Attribute("Name")).Distinct().ToList();
			if (names.Count == 0)
				names = list.Element("Fields").Elements().Select(f => (string)f.Attribute("Name")).ToList();
			int rowLimit;
			if (!Int32.TryParse(Program.Value(operation, "rowLimit"), out rowLimit) || rowLimit <= 0)
				rowLimit = Int32.MaxValue;
			List<XElement> rows = list.Element("Rows").Elements("Row")
				.Where(r => where == null || !where.Elements().Any() || Match(where.Elements().Single(), r))
				.Take(rowLimit)
				.Select(r => new XElement(Z + "row", names.Where(n => r.Attribute(n) != null).Select(n => new XAttribute("ows_" + n, (string)r.Attribute(n)))))
				.ToList();
			return new XElement(Ns + "listitems",
				new XAttribute(XNamespace.Xmlns + "rs", Rs),
				new XAttribute(XNamespace.Xmlns + "z", Z),
				new XElement(Rs + "data", new XAttribute("ItemCount", rows.Count), rows));
		}

		private static bool Match(XElement condition, XElement row)
		{
			switch (condition.Name.LocalName)
			{
				case "And":
					return condition.Elements().All(c => Match(c, row));
				case "Eq":
				case "BeginsWith":
					string field = (string)condition.Elements().First(e => e.Name.LocalName == "FieldRef").Attribute("Name");
					string value = condition.Elements().First(e => e.Name.LocalName == "Value").Value;
					string actual = (string)row.Attribute(field) ?? "";
					return condition.Name.LocalName == "Eq"
						? String.Equals(actual, value, StringComparison.OrdinalIgnoreCase)
						: actual.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				default:
					throw new SoapFault("CAML element not supported: " + condition.Name.LocalName);
			}
		}
	}
}
