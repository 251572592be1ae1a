/*
 * Writes objects to HTTP bodies and reads them back, as XML or JSON, choosing the format by an
 * exact match on the content type string. DataSerializer has two paths: one writes into a caller's
 * StreamWriter, the other opens the request stream of an HttpWebRequest whose ContentType must
 * already be set. DataDeserializer reads an HttpWebResponse the same way. XML is written without a
 * declaration or the default xsi and xsd namespace attributes, and JSON goes through
 * Newtonsoft.Json with default settings. Any other content type throws NotSupportedException.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RV.Web;

namespace Jaltavio.Norvabex.ClientSDK.Organizations.Utilities
{
   public class DataSerializer : IHttpContentSerializer
   {
      public void Execute<T>(StreamWriter writer, string contentType, T content)
      {
         // Compared with ==, so the match is exact and case-sensitive. For example,
         // "application/json" without the charset part falls through to the exception.
         if (contentType == "text/xml; charset=utf-8")
         {
            var noNSSerializer = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty});
            var settings = new XmlWriterSettings {OmitXmlDeclaration = true};
            var xmlSerializer = new XmlSerializer(typeof (T));
            using (var xw = XmlWriter.Create(writer, settings))
            {
               xmlSerializer.Serialize(xw, content, noNSSerializer);
            }
         }
         else if (contentType == "application/json; charset=utf-8")
         {
            var serializer = new JsonSerializer();
            // Disposing the JsonTextWriter also closes the caller's writer, because Newtonsoft's
            // CloseOutput defaults to true. The XML branch leaves the writer open, because
            // XmlWriterSettings keeps CloseOutput false.
            using (var jtw = new JsonTextWriter(writer))
            {
               serializer.Serialize(jtw, content);
            }
         }
         else
         {
            throw new NotSupportedException("ContentType");
         }
      }

      public void Execute<T>(HttpWebRequest request, T content)
      {
         if (request.ContentType == "text/xml; charset=utf-8")
         {
            var noNSSerializer = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty});
            var settings = new XmlWriterSettings {OmitXmlDeclaration = true};
            var xmlSerializer = new XmlSerializer(typeof (T));

            // Headers can no longer be changed once the request stream is obtained, so ContentType
            // and any other headers must be final before this call.
            using (var requestStream = request.GetRequestStream())
            {
               using (var xw = XmlWriter.Create(requestStream, settings))
               {
                  xmlSerializer.Serialize(xw, content, noNSSerializer);
               }
            }
         }
         else if (request.ContentType == "application/json; charset=utf-8")
         {
            var serializer = new JsonSerializer();
            using (var requestStream = request.GetRequestStream())
            {
               using (var streamWriter = new StreamWriter(requestStream))
               {
                  using (var jsonWriter = new JsonTextWriter(streamWriter))
                  {
                     serializer.Serialize(jsonWriter, content);
                  }
               }
            }
         }
         else
         {
            throw new NotSupportedException("ContentType");
         }
      }
   }

   public class DataDeserializer : IHttpContentDeserializer
   {
      public T Execute<T>(HttpWebResponse response)
      {
         if (response.ContentType == "text/xml; charset=utf-8")
         {
            var xmlSerializer = new XmlSerializer(typeof (T));
            using (var responseStream = response.GetResponseStream())
            {
               // A null stream yields default(T), which is null for reference types, instead of an
               // exception.
               if (responseStream == null)
               {
                  return default(T);
               }
               return (T) xmlSerializer.Deserialize(responseStream);
            }
         }

         if (response.ContentType == "application/json; charset=utf-8")
         {
            var serializer = new JsonSerializer();
            using (var responseStream = response.GetResponseStream())
            {
               if (responseStream == null)
               {
                  return default(T);
               }
               using (var streamReader = new StreamReader(responseStream))
               {
                  using (var jtw = new JsonTextReader(streamReader))
                  {
                     return serializer.Deserialize<T>(jtw);
                  }
               }
            }
         }

         // Reached for any other content type, including null, because both branches return from
         // inside their blocks.
         throw new NotSupportedException("ContentType");
      }
   }
}
