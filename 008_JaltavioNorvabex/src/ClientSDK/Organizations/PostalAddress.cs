/*
 * Address parts as plain strings, plus an Unformatted form and a Label. CustomerMapper copies all
 * of them except Label and CountryCode into a Customer.
 */
namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class PostalAddress
   {
      public string Unformatted { get; set; }
      public string Label { get; set; }
      public string Building { get; set; }
      public string Street { get; set; }
      public string PostalCode { get; set; }
      public string City { get; set; }
      public string State { get; set; }
      public string Country { get; set; }
      public string CountryCode { get; set; }
   }
}
