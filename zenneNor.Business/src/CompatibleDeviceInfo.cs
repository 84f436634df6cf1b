/*
 * Immutable pair of an ID string and an object index, readable only inside the assembly; the
 * private constructor means every instance comes from Create.
 */
using System;

namespace zenneNor.Business
{
   [Serializable]   
   public class CompatibleDeviceInfo
   {
      private string _id;
      private int _objectIdx;

      #region Properties

      internal string ID
      {
         get { return _id; }
      }

      internal int ObjectIdx
      {
         get { return _objectIdx; }
      }

      #endregion Properties

      private CompatibleDeviceInfo()
      {
      }

      /// <summary>
      /// The object initializer sets the private fields directly with no checks, so a null id is
      /// stored as given.
      /// </summary>
      internal static CompatibleDeviceInfo Create(string id, int objectIdx)
      {
         return new CompatibleDeviceInfo()
         {
            _id = id,
            _objectIdx = objectIdx
         };
      }
    }
}
