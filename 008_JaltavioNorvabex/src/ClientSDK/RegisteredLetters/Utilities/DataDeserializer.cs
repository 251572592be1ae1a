using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RV.Web;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters.Utilities
{
    /// <summary>
    /// Turns an HTTP response body into T by matching the response content type exactly; any other
    /// value, including the same type written with different spacing or casing, throws
    /// NotSupportedException.
    /// </summary>
    public class DataDeserializer : IHttpContentDeserializer
    {
        /// <summary>
        /// Deserializes the HTTP body content of a response.
        /// </summary>
        /// <typeparam name="T">The type that will be used to deserialize the HTTP content.</typeparam>
        /// <param name="response">The response with the content to be deserialized.</param>
        /// <returns>Returns an object representation of the HTTP body content.</returns>
        public T Execute<T>(HttpWebResponse response)
        {
            if (response.ContentType == "text/xml; charset=utf-8")
            {
                var serializer = new XmlSerializer(typeof(T));
                using (Stream responseStream = response.GetResponseStream())
                {
                    // A response with no body stream yields the default of T rather than throwing.
                    if (responseStream == null) return default(T);
                    return (T)serializer.Deserialize(responseStream);
                }
            }

            if (response.ContentType == "application/json; charset=utf-8")
            {
                var serializer = new JsonSerializer();
                using (Stream responseStream = response.GetResponseStream())
                {
                    if (responseStream == null) return default(T);
                    using (var streamReader = new StreamReader(responseStream))
                    using (var reader = new JsonTextReader(streamReader))
                    {
                        return serializer.Deserialize<T>(reader);
                    }
                }
            }

            // Reached for any content type other than the two exact strings above, so a missing
            // charset parameter also ends here.
            throw new NotSupportedException("ContentType");
        }
    }
}
