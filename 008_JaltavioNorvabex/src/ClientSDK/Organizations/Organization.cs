/*
 * Organization record used by the client SDK, holding contact details, three postal addresses,
 * links, categories and named fields. CustomerMapper copies it into a Customer but uses only
 * PostalAddress and three of the named Fields.
 */
using System;
using System.Collections.Generic;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class Organization
   {
      /// <summary>
      /// Lists start empty rather than null. Their setters still accept null, which is why
      /// CustomerMapper checks Fields for null.
      /// </summary>
      public Organization()
      {
         Links = new List<Link>();
         Categories = new List<string>();
         Fields = new List<Field>();
      }

      public string Id { get; set; }
      public string ExternalId { get; set; }
      public List<Link> Links { get; set; }
      public List<string> Categories { get; set; }
      public List<Field> Fields { get; set; }
      public string Name { get; set; }
      public string VatNumber { get; set; }
      public string TimeZone { get; set; }
      public string Note { get; set; }
      public string PictureURI { get; set; }
      public double Importance { get; set; }
      public string Blog { get; set; }
      public string EMailAddress { get; set; }
      public string WebSite { get; set; }
      public string FixedPhoneNumber { get; set; }
      public string MobilePhoneNumber { get; set; }
      public string FaxNumber { get; set; }
      public PostalAddress DeliveryPostalAddress { get; set; }
      public PostalAddress InvoicePostalAddress { get; set; }
      public PostalAddress PostalAddress { get; set; }
   }
}
