// Stand-in for RV.Web.Caches.SendCache of the RV.Web HTTP helper library: a folder of requests
// that could not be sent, sent again in order before the next request goes out.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace RV.Web.Caches
{
	public class SendCache
	{
		private readonly string path;
		private readonly Action<Exception> failedToSendLaterCallback;
		private readonly HttpRequestFactory factory;

		public SendCache(string path, Action<Exception> failedToSendLaterCallback, HttpRequestFactory factory)
		{
			this.path = path;
			this.failedToSendLaterCallback = failedToSendLaterCallback;
			this.factory = factory;
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// A request that got no answer (no connection, time-out) can be sent later; one the
		/// server answered with an error can not.
		/// </summary>
		public bool IsHandlable(WebException error)
		{
			return error.Response == null;
		}

		public void Add(HttpRequest request)
		{
			Write(request, null);
		}

		public void Add<T>(HttpRequest request, T data)
		{
			using (var body = new MemoryStream())
			{
				using (var writer = new StreamWriter(body, new UTF8Encoding(false)))
				{
					factory.Serializer.Execute(writer, factory.ContentType, data);
				}
				Write(request, body.ToArray());
			}
		}

		/// <summary>
		/// Sends the stored requests, oldest first. It stops at the first one that still gets no
		/// answer, which stays for later; one the server refuses is dropped and its error thrown.
		/// </summary>
		public void SendCached()
		{
			var files = Directory.GetFiles(path, "*.request");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (var file in files)
			{
				string method;
				string uri;
				byte[] body;
				using (var reader = new BinaryReader(File.OpenRead(file)))
				{
					method = reader.ReadString();
					uri = reader.ReadString();
					body = reader.ReadBoolean() ? reader.ReadBytes(reader.ReadInt32()) : null;
				}
				try
				{
					factory.CreateWith(uri).Send(method, body);
				}
				catch (WebException error)
				{
					if (IsHandlable(error))
					{
						if (failedToSendLaterCallback != null)
						{
							failedToSendLaterCallback(error);
						}
						return;
					}
					File.Delete(file);
					throw;
				}
				File.Delete(file);
			}
		}

		private void Write(HttpRequest request, byte[] body)
		{
			var file = Path.Combine(path, DateTime.UtcNow.Ticks.ToString("D20") + "-" + Guid.NewGuid().ToString("N") + ".request");
			using (var writer = new BinaryWriter(File.Create(file)))
			{
				writer.Write(request.Raw.Method);
				writer.Write(request.Raw.RequestUri.AbsoluteUri);
				writer.Write(body != null);
				if (body != null)
				{
					writer.Write(body.Length);
					writer.Write(body);
				}
			}
		}
	}
}
