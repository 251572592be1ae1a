/*
 * Writes an object as an HTTP request body, choosing XML or JSON from the content type string. The
 * string must equal one of the two exact values compared here; anything else throws
 * NotSupportedException. One overload writes to a StreamWriter supplied by the caller, the other
 * opens and fills the request stream of an HttpWebRequest.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RV.Web;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters.Utilities
{
    public class DataSerializer : IHttpContentSerializer
    {
        public void Execute<T>(StreamWriter writer, string contentType, T content)
        {
            if (contentType == "text/xml; charset=utf-8")
            {
                // An empty namespace set and no XML declaration make the output start directly
                // with the root element, without xmlns attributes on it.
                var namespaces = new XmlSerializerNamespaces(new[]  { XmlQualifiedName.Empty });
                var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
                var serializer = new XmlSerializer(typeof(T));
                using (var xmlWriter = XmlWriter.Create(writer, settings))
                {
                    serializer.Serialize(xmlWriter, content, namespaces);
                }
            }
            else if (contentType == "application/json; charset=utf-8")
            {
                var serializer = new JsonSerializer();
                // Disposing the JsonTextWriter also closes the caller's writer, since Json.NET
                // closes its output by default, whereas the XmlWriter above leaves it open.
                using (var jsonWriter = new JsonTextWriter(writer))
                {
                    serializer.Serialize(jsonWriter, content);
                }
            }
            else
            {
                throw new NotSupportedException("ContentType");
            }
        }


        public void Execute<T>(HttpWebRequest request, T content)
        {
            // ContentType must be set on the request before this call; e.g. application/json
            // without the charset part throws.
            if (request.ContentType == "text/xml; charset=utf-8")
            {
                var namespaces = new XmlSerializerNamespaces(new [] { XmlQualifiedName.Empty });
                var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
                var serializer = new XmlSerializer(typeof(T));
                // Disposing the stream ends the request body, so nothing can be written to it
                // after this block.
                using (var stream = request.GetRequestStream())
                using(var xmlWriter = XmlWriter.Create(stream, settings))
                {
                    serializer.Serialize(xmlWriter, content, namespaces);
                }
            }
            else if (request.ContentType == "application/json; charset=utf-8")
            {
                var serializer = new JsonSerializer();
                using (var stream = request.GetRequestStream())
                using (var writer = new StreamWriter(stream))
                using (var jsonWriter = new JsonTextWriter(writer))
                {
                    serializer.Serialize(jsonWriter, content);
                }
            }
            else
            {
                throw new NotSupportedException("ContentType");
            }
        }
    }
}
