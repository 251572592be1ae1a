using System;
using System.IO;
using System.Net;
using Jaltavio.Norvabex.RegisteredLettersSDK.Properties;
using RV.Web;

namespace Jaltavio.Norvabex.ClientSDK.Resources
{
	/// <summary>
	/// Step of Resource.Files.UsingOctetStream that takes the token.
	/// </summary>
	public class FilesAuthentication
	{
		private readonly string contentType;

		internal FilesAuthentication(string contentType)
		{
			this.contentType = contentType;
		}

		public Files AuthenticateWith(string token)
		{
			return new Files(contentType, token);
		}
	}

	/// <summary>
	/// The letters' files on the service, by file name: PUT {name} sends the file's bytes,
	/// DELETE {name} removes it. Each request carries the SAML token.
	/// </summary>
	public class Files
	{
		private const string AuthenticationType = "SAML";
		private readonly HttpRequestFactory requests;
		private readonly string token;

		internal Files(string contentType, string token)
		{
			if (string.IsNullOrEmpty(token))
			{
				throw new ArgumentException("token can not be null or empty", "token");
			}

			requests = new HttpRequestFactory(Settings.Default.FilesUri, contentType, null, new BytesSerializer());
			this.token = token;
		}

		public void Save(string fileName, string filePath)
		{
			Create(fileName).Put(File.ReadAllBytes(filePath));
		}

		public void Delete(string fileName)
		{
			Create(fileName).Delete();
		}

		private HttpRequest Create(string fileName)
		{
			var request = requests.Create(Uri.EscapeDataString(fileName));
			request.Raw.Headers.Set(HttpRequestHeader.Authorization, AuthenticationType + " " + token);
			return request;
		}

		/// <summary>
		/// Writes a byte array as the body, as it is.
		/// </summary>
		private class BytesSerializer : IHttpContentSerializer
		{
			public void Execute<T>(StreamWriter writer, string contentType, T content)
			{
				var bytes = (byte[])(object)content;
				writer.Flush();
				writer.BaseStream.Write(bytes, 0, bytes.Length);
			}

			public void Execute<T>(HttpWebRequest request, T content)
			{
				var bytes = (byte[])(object)content;
				using (var stream = request.GetRequestStream())
				{
					stream.Write(bytes, 0, bytes.Length);
				}
			}
		}
	}
}
