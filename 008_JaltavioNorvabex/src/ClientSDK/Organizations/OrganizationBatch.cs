/*
 * Groups added and changed organizations and the ids of removed ones under a Guid Id, with all
 * lists starting empty. Count is a plain property and is not derived from the lists.
 */
using System;
using System.Collections.Generic;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   public class OrganizationBatch
   {
      public OrganizationBatch()
      {
         Added = new List<Organization>();
         Changed = new List<Organization>();
         Removed = new List<string>();
      }

      public Guid Id { get; set; }
      public int Count { get; set; }
      public List<Organization> Added { get; set; }
      public List<Organization> Changed { get; set; }
      public List<string> Removed { get; set; }
   }
}
