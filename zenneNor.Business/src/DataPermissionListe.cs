/*
 * Holds data permissions parsed from dash-separated "category-access" strings and answers which
 * access level applies to a category. TryAddPermission silently ignores any input it cannot parse.
 * GetDataAccessPermission returns Save when the category is None, and None when the category has
 * no entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace zenneNor.Business
{
   [Serializable]   
   public class DataPermissionListe : List<DataPermissionInfo>
   {
      private DataPermissionListe()
      {
      }
      public static DataPermissionListe Create()
      {
         return new DataPermissionListe();
      }

      public void TryAddPermission(string value)
      {
         string[] permissions;
         // Exactly two non-empty parts are required: "A-B" is accepted, while "A-B-C" (three
         // parts) and "-B" (one part, because empty entries are removed) are ignored.
         if (!string.IsNullOrWhiteSpace(value) && value.Contains("-"))
         {
            permissions = value.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            if (permissions.Length.Equals(2))
            {
               BusinessEnums.DataCategory dataCategory = BusinessEnums.ToDataCategory(permissions[0]);
               if (!dataCategory.Equals(BusinessEnums.DataCategory.None))
               {
                  BusinessEnums.DataAccess dataAccess = BusinessEnums.ToDataAccess(permissions[1]);
                  if (!dataAccess.Equals(BusinessEnums.DataAccess.None))
                  {
                     Add(DataPermissionInfo.Create(dataCategory, dataAccess));
                  }
               }
            }
         }
      }

      internal BusinessEnums.DataAccess GetDataAccessPermission(BusinessEnums.DataCategory dataCategory)
      {
         BusinessEnums.DataAccess value = BusinessEnums.DataAccess.Save;

         if (!dataCategory.Equals(BusinessEnums.DataCategory.None))
         {
            // The list does not prevent duplicates, so when a category appears more than once the
            // first entry added for it decides.
            var found = this.Where(k => k.DataCategory.Equals(dataCategory));
				value = found.Any() ? found.First().DataAccess : BusinessEnums.DataAccess.None;
         }

         return value;
      }
    }
}
