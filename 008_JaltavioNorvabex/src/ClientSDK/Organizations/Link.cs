/*
 * Plain holder for a link's Href and Rel strings.
 */
namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class Link
   {
      public string Href { get; set; }
      public string Rel { get; set; }
   }
}
