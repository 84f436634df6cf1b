/*
 * Immutable pairing of a data category with the access level granted for it, built only through
 * the internal Create factory and collected by DataPermissionListe.
 */
using System;

namespace zenneNor.Business
{
   [Serializable]   
   public class DataPermissionInfo
   {
		private BusinessEnums.DataCategory _dataCategory;
		private BusinessEnums.DataAccess _dataAccess;

      #region Properties

      public BusinessEnums.DataCategory DataCategory
      {
         get { return _dataCategory; }
      }
      public BusinessEnums.DataAccess DataAccess
      {
         get { return _dataAccess; }
      }

      #endregion Properties

      private DataPermissionInfo()
      {
      }

      /// <summary>
      /// There is no validation here; DataPermissionListe.TryAddPermission drops None categories
      /// and None access levels before it calls this.
      /// </summary>
      internal static DataPermissionInfo Create(BusinessEnums.DataCategory dataCategory, BusinessEnums.DataAccess dataAccess)
      {
         return new DataPermissionInfo()
         {
            _dataCategory = dataCategory,
            _dataAccess = dataAccess
         };
      }
   }
}
