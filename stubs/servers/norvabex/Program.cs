// Stand-in for the Norvabex REST service that the Norvabex SDK (008) syncs with: the changes and
// changes/processed/{id} calls of the registered letters and organizations resources and the
// product activation, answered on 127.0.0.1 from a small data file (norvabex.json).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorvabexServer
{
	internal static class Program
	{
		private const string Json = "application/json; charset=utf-8";

		private static JObject data;

		private static int Main(string[] args)
		{
			var port = args.Length > 0 ? int.Parse(args[0]) : 8418;
			var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "norvabex.json");
			data = JObject.Parse(File.ReadAllText(dataFile));

			var listener = new HttpListener();
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			listener.Start();
			Console.WriteLine("Norvabex listening on http://127.0.0.1:{0}/", port);
			while (true)
			{
				var context = listener.GetContext();
				try
				{
					Answer(context.Request, context.Response);
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
					Reply(context.Response, 500, null);
				}
			}
		}

		/// <summary>
		/// Routes: GET Products/{productId}/activations/{key}; for RegisteredLetters and
		/// Organizations, GET and POST changes and POST changes/processed/{batch id}, with the
		/// token of a subscription in the Authorization header ("SAML token").
		/// </summary>
		private static void Answer(HttpListenerRequest request, HttpListenerResponse response)
		{
			var path = request.Url.AbsolutePath.Trim('/').Split('/');
			Console.WriteLine("{0} {1}", request.HttpMethod, request.Url.AbsolutePath);
			var subscriptions = (JArray)data["Subscriptions"];

			if (path.Length == 4 && path[0] == "Products" && path[2] == "activations" && request.HttpMethod == "GET")
			{
				var subscription = subscriptions.FirstOrDefault(s => (string)s["ActivationKey"] == path[3]);
				if (Uri.UnescapeDataString(path[1]) != (string)data["ProductId"] || subscription == null)
				{
					Reply(response, 404, null);
					return;
				}
				Reply(response, 200, new JObject { { "SubscriptionId", subscription["SubscriptionId"] }, { "Token", subscription["Token"] } });
				return;
			}

			var collection = path.Length >= 2 && path[1] == "changes" ? data[path[0]] as JObject : null;
			if (collection == null || (path.Length != 2 && (path.Length != 4 || path[2] != "processed")))
			{
				Reply(response, 404, null);
				return;
			}
			var authorization = request.Headers["Authorization"] ?? string.Empty;
			if (!subscriptions.Any(s => authorization == "SAML " + (string)s["Token"]))
			{
				Reply(response, 401, null);
				return;
			}

			if (path.Length == 2 && request.HttpMethod == "GET")
			{
				Reply(response, 200, Batch(collection));
			}
			else if (path.Length == 2 && request.HttpMethod == "POST")
			{
				// Changes from the client: kept with the collection, for as long as the server runs.
				var changes = JObject.Parse(Body(request));
				((JArray)(collection["Received"] ?? (collection["Received"] = new JArray()))).Add(changes);
				Console.WriteLine("changes: {0}", changes.ToString(Formatting.None));
				Reply(response, 200, null);
			}
			else if (path.Length == 4 && request.HttpMethod == "POST")
			{
				var batch = Batch(collection);
				if ((int)batch["Count"] == 0 || !string.Equals((string)batch["Id"], path[3], StringComparison.OrdinalIgnoreCase))
				{
					Reply(response, 404, null);
					return;
				}
				// Once processed, the batch is not handed out again: the next changes are empty.
				collection["Processed"] = JArray.Parse(Body(request));
				Console.WriteLine("processed {0}: {1}", path[3], collection["Processed"].ToString(Formatting.None));
				Reply(response, 200, null);
			}
			else
			{
				Reply(response, 405, null);
			}
		}

		/// <summary>
		/// The pending batch: the collection's Added, Changed and Removed lists under one id, the
		/// same until processed; after that an empty batch.
		/// </summary>
		private static JObject Batch(JObject collection)
		{
			if (collection["Id"] == null)
			{
				collection["Id"] = Guid.NewGuid().ToString();
			}
			var lists = new[] { "Added", "Changed", "Removed" };
			var processed = collection["Processed"] != null;
			var batch = new JObject { { "Id", collection["Id"] } };
			batch["Count"] = processed ? 0 : lists.Sum(list => collection[list] == null ? 0 : collection[list].Count());
			foreach (var list in lists)
			{
				batch[list] = processed || collection[list] == null ? new JArray() : collection[list].DeepClone();
			}
			return batch;
		}

		private static string Body(HttpListenerRequest request)
		{
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}

		private static void Reply(HttpListenerResponse response, int status, JToken body)
		{
			response.StatusCode = status;
			var bytes = body == null ? new byte[0] : new UTF8Encoding(false).GetBytes(body.ToString(Formatting.None));
			response.ContentType = Json;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}
	}
}
