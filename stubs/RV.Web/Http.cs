// Stand-in for RV.Web (HttpRequestFactory, HttpRequest and the content (de)serializer contracts),
// the HTTP helper library the Norvabex SDK calls, written on HttpWebRequest from its callers.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace RV.Web
{
	public interface IHttpContentSerializer
	{
		void Execute<T>(StreamWriter writer, string contentType, T content);
		void Execute<T>(HttpWebRequest request, T content);
	}

	public interface IHttpContentDeserializer
	{
		T Execute<T>(HttpWebResponse response);
	}

	/// <summary>
	/// Builds requests on a base uri; the relative path is appended to it as it is.
	/// </summary>
	public class HttpRequestFactory
	{
		private readonly string baseUri;
		internal readonly string ContentType;
		internal readonly IHttpContentDeserializer Deserializer;
		internal readonly IHttpContentSerializer Serializer;

		public HttpRequestFactory(string baseUri, string contentType, IHttpContentDeserializer deserializer, IHttpContentSerializer serializer)
		{
			this.baseUri = baseUri;
			ContentType = contentType;
			Deserializer = deserializer;
			Serializer = serializer;
		}

		public virtual HttpRequest Create(string pathAndQuery)
		{
			return new HttpRequest(this, baseUri + pathAndQuery);
		}

		public virtual HttpRequest CreateWith(string fullUri)
		{
			return new HttpRequest(this, fullUri);
		}
	}

	/// <summary>
	/// One request. Any answer but 200-299 with a body to read ends in a WebException whose
	/// Response is the server's answer; a 204 to a Get is one too, as it has nothing to read.
	/// </summary>
	public class HttpRequest
	{
		private readonly HttpRequestFactory factory;

		internal HttpRequest(HttpRequestFactory factory, string uri)
		{
			this.factory = factory;
			Raw = (HttpWebRequest)WebRequest.Create(uri);
		}

		public HttpWebRequest Raw { get; private set; }

		public T Get<T>()
		{
			Raw.Method = "GET";
			Raw.Accept = factory.ContentType;
			var response = (HttpWebResponse)Raw.GetResponse();
			if (response.StatusCode == HttpStatusCode.NoContent)
			{
				throw new WebException(response.StatusDescription, null, WebExceptionStatus.ProtocolError, response);
			}
			using (response)
			{
				return factory.Deserializer.Execute<T>(response);
			}
		}

		public void Get<T>(Action<T> successCallback, Action<Exception> errorCallback)
		{
			Async(() => successCallback(Get<T>()), errorCallback);
		}

		public void Put<T>(T data)
		{
			Send("PUT", data);
		}

		public void Put<T>(T data, Action<object> successCallback, Action<Exception> errorCallback)
		{
			Async(() => { Send("PUT", data); successCallback(null); }, errorCallback);
		}

		public void Post<T>(T data)
		{
			Send("POST", data);
		}

		public void Post<T>(T data, Action<object> successCallback, Action<Exception> errorCallback)
		{
			Async(() => { Send("POST", data); successCallback(null); }, errorCallback);
		}

		public void Delete()
		{
			Raw.Method = "DELETE";
			Raw.GetResponse().Close();
		}

		public void Delete(Action<object> successCallback, Action<Exception> errorCallback)
		{
			Async(() => { Delete(); successCallback(null); }, errorCallback);
		}

		private void Send<T>(string method, T data)
		{
			Raw.Method = method;
			Raw.ContentType = factory.ContentType;
			factory.Serializer.Execute(Raw, data);
			Raw.GetResponse().Close();
		}

		/// <summary>
		/// Sends a body kept by the send cache again, on a fresh request to the same uri.
		/// </summary>
		internal void Send(string method, byte[] body)
		{
			Raw.Method = method;
			if (body != null)
			{
				Raw.ContentType = factory.ContentType;
				using (var stream = Raw.GetRequestStream())
				{
					stream.Write(body, 0, body.Length);
				}
			}
			Raw.GetResponse().Close();
		}

		private static void Async(Action send, Action<Exception> errorCallback)
		{
			ThreadPool.QueueUserWorkItem(state =>
			{
				try
				{
					send();
				}
				catch (Exception error)
				{
					errorCallback(error);
				}
			});
		}
	}
}
