/*
 * Name and value pair; CustomerMapper looks up entries by exact Name.
 */
namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class Field
   {
      public string Name { get; set; }
      public string Value { get; set; }
   }
}
