/*
 * Entry points for the fluent chain. Each property read returns a new AuthenticationBuilder fixed
 * to JSON or XML, so separate chains never share state.
 */
using Jaltavio.Norvabex.ClientSDK.Organizations;

namespace Jaltavio.Norvabex.ClientSDK
{
   public static class ResourceOrganizations
   {
      public static IAuthenticationAndSafeSend UsingJSON
      {
         get { return new AuthenticationBuilder("application/json; charset=utf-8"); }
      }

      public static IAuthenticationAndSafeSend UsingXML
      {
         get { return new AuthenticationBuilder("text/xml; charset=utf-8"); }
      }
   }
}
