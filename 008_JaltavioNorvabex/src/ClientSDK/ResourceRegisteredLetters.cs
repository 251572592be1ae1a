/*
 * Starts a fluent setup: each access returns a new AuthenticationBuilder fixed to the JSON or XML
 * content type string that DataSerializer compares against exactly.
 */
using Jaltavio.Norvabex.ClientSDK.RegisteredLetters;

namespace Jaltavio.Norvabex.ClientSDK
{
    public static class ResourceRegisteredLetters
    {
        public static IAuthenticationAndSafeSend UsingJSON
        {
            get
            {
                return new AuthenticationBuilder("application/json; charset=utf-8");
            }
        }

        public static IAuthenticationAndSafeSend UsingXML
        {
            get
            {
                return new AuthenticationBuilder("text/xml; charset=utf-8");
            }
        }
    }
}
