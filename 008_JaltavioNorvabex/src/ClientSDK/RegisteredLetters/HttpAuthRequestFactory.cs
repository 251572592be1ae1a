using System;
using System.Net;
using RV.Web;
using Jaltavio.Norvabex.ClientSDK.RegisteredLetters.Utilities;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
    /// <summary>
    /// Request factory that adds the token as a SAML Authorization header to every request it
    /// creates, whether built from a relative or an absolute uri.
    /// </summary>
    internal class HttpAuthRequestFactory : HttpRequestFactory
    {
        private const string AuthenticationType = "SAML";
        private readonly string token;

        /// <summary>
        /// Initializes a new instance of the HttpAuthRequestFactory class.
        /// </summary>
        /// <param name="baseUri">The uri associated with the class.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="token">The user's token used for authentication.</param>
        internal HttpAuthRequestFactory(string baseUri, string contentType, string token)
            : base(baseUri, contentType, new DataDeserializer(), new DataSerializer())
        {
            // Checked before any request is built, so a resource can never be created that would
            // send a blank Authorization header.
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentException("token can not be null or empty", "token");
            }

            this.token = token;
        }

        /// <summary>
        /// Creates an instance of the class HttpRequest with the given relative uri.
        /// </summary>
        /// <param name="pathAndQuery">
        /// The last part of the URI with its parameters used to create the instance
        /// of the HttpRequest.
        /// </param>
        /// <returns>Returns an instance of the class HttpRequest.</returns>
        public override HttpRequest Create(string pathAndQuery)
        {
            var request = base.Create(pathAndQuery);
            // Set replaces any Authorization header the base factory may already have added, so
            // exactly one value goes out.
            request.Raw.Headers.Set(HttpRequestHeader.Authorization, AuthenticationType + " " + this.token);
            return request;
        }

        /// <summary>
        /// Creates an instance of the class HttpRequest with the given absolute uri.
        /// </summary>
        /// <param name="fullUri">
        /// The entired uri that points to the resource the request will be executed.
        /// </param>
        /// <returns>
        /// Returns an instance of the class HttpRequest.
        /// </returns>
        public override HttpRequest CreateWith(string fullUri)
        {
            var request = base.CreateWith(fullUri);
            request.Raw.Headers.Set(HttpRequestHeader.Authorization, AuthenticationType + " " + this.token);
            return request;
        }
    }
}
