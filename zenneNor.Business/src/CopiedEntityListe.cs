/*
 * A list of copied-entity records that also carries the group map and start time of the copy run,
 * plus a ContainErrors flag that only assembly code can set.
 */
using System;
using System.Collections.Generic;

namespace zenneNor.Business
{
   [Serializable]   
   public class CopiedEntityListe : List<CopiedEntityInfo>
   {
      /// <summary>
      /// Create replaces this default dictionary with the caller's instance, so the list shares
      /// that dictionary rather than copying it, and a null argument leaves Groups null.
      /// </summary>
      private Dictionary<string, string> _groups = new Dictionary<string, string>();
      private DateTime _beginTime;
      private bool _containErrors;

      #region Properties

      public Dictionary<string, string> Groups
      {
         get { return _groups; }
      }
      public DateTime BeginTime
      {
         get { return _beginTime; }
      }
      public bool ContainErrors
      {
         get { return _containErrors; }
         internal set { _containErrors = value; }
      }

      #endregion Properties

      private CopiedEntityListe()
      {
      }

      public static CopiedEntityListe Create(Dictionary<string, string> groups, DateTime beginTime)
      {
         return new CopiedEntityListe()
         {
            _groups = groups,
            _beginTime = beginTime
         };
      }
    }
}
