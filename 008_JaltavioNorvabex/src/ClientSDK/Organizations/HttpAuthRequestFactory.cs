/*
 * Builds HTTP requests for the organization service that carry an Authorization header made of
 * SAML, a space and the token. The base factory creates each request from a relative path or a
 * full URI, and both overrides add the header afterwards. The token is fixed at construction and
 * must not be null or empty.
 */
using System;
using System.Net;
using RV.Web;
using Jaltavio.Norvabex.ClientSDK.Organizations.Utilities;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
    class HttpAuthRequestFactory : HttpRequestFactory
    {
        const string AuthenticationType = "SAML";
        readonly string token;

        internal HttpAuthRequestFactory(string baseUri, string contentType, string token)
            : base(baseUri,
            contentType,
            new DataDeserializer(),
            new DataSerializer())
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentException("token can not be null or empty", "token");
            }
            this.token = token;
        }

        public override HttpRequest Create(string pathAndQuery)
        {
            var request = base.Create(pathAndQuery);
            // Set replaces any Authorization value already present rather than adding a second
            // one.
            request.Raw.Headers.Set(HttpRequestHeader.Authorization, AuthenticationType + " " + this.token);
            return request;
        }
        public override HttpRequest CreateWith(string fullUri)
        {
            var request = base.CreateWith(fullUri);
            request.Raw.Headers.Set(HttpRequestHeader.Authorization, AuthenticationType + " " + this.token);
            return request;
        }
    }
}
