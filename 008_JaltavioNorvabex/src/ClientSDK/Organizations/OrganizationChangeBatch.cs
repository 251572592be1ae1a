/*
 * Holds added or changed organizations together in one list and removed ids in another, both
 * starting empty.
 */
using System.Collections.Generic;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class OrganizationChangeBatch
   {
      public OrganizationChangeBatch()
      {
         ChangedOrAdded = new List<Organization>();
         Removed = new List<string>();
      }

      public List<Organization> ChangedOrAdded { get; set; }
      public List<string> Removed { get; set; }
   }
}
