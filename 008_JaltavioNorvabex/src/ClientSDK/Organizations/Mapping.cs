/*
 * Pairs an ExternalId with an Id as two settable strings.
 */
namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class Mapping
   {
      public string ExternalId { get; set; }
      public string Id { get; set; }
   }
}
