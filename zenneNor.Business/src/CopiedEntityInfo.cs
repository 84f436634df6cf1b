/*
 * Records one copied entity: a path, a device name and an object name fixed at creation, plus an
 * error text that starts empty and can be filled in later by code inside the assembly.
 */
using System;

namespace zenneNor.Business
{
   [Serializable]   
   public class CopiedEntityInfo
   {
      /// <summary>
      /// The fields start as empty strings, so the getters return empty rather than null unless
      /// Create is passed null.
      /// </summary>
      private string _path = string.Empty;
      private string _deviceName = string.Empty;
      private string _objectName = string.Empty;
      private string _errorText = string.Empty;

      #region Properties

      public string Path
      {
         get { return _path; }
      }
      public string DeviceName
      {
         get { return _deviceName; }
      }
      public string ObjectName
      {
         get { return _objectName; }
      }
      public string ErrorText
      {
         get { return _errorText; }
         // The internal setter lets assembly code attach a failure message after the entry has
         // already been created.
         internal set { _errorText = value; }
      }

      #endregion Properties

      private CopiedEntityInfo()
      {
      }

      internal static CopiedEntityInfo Create(string path, string deviceName, string objectName)
      {
         return new CopiedEntityInfo()
         {
            _path = path,
            _deviceName = deviceName,
            _objectName = objectName
         };
      }

   }
}
