/*
 * Exposes the space comfort controller's output-type and sequencing settings as typed properties
 * over private backing objects: the _BV fields carry a value with its limits and access
 * permission, and the Liste fields hold selectable network variable types. Each setting has
 * companion properties such as _IsAvailable and _AccessPermission, so a caller can check a setting
 * before reading or writing it. When a backing object is null, the value and limit getters return
 * fixed defaults and the setters drop the write without error. Enumerated settings go through a
 * BaseLNSEnums conversion on both read and write.
 */
using static zenneNor.Business.BusinessEnums;
using System;

namespace zenneNor.Business
{
   public partial class SpaceComfortControllerConfigurationBusiness
   {
      #region Mapped SNVT properties

			#region NvoScHeatOutput

      /// <summary>
      /// Available only when the type list exists and holds at least one entry; a list that is
      /// present but has Count 0 counts as unavailable, just as a null list does.
      /// </summary>
      public bool NvoScHeatOutput__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScHeatOutput__SCPTnvTypeListe != null &&
                    _NvoScHeatOutput__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Availability is judged on the list, but the permission itself comes from the separate
      /// backing value _NvoScHeatOutput__SCPTnvType_BV. A non-empty list therefore reports that
      /// value's permission, and an empty or null list reports DataAccess.None whatever the backing
      /// value holds.
      /// </summary>
      public DataAccess NvoScHeatOutput__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScHeatOutput__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScHeatOutput__SCPTnvType_BV.AccessPermission;
         }
      }
      /// <summary>
      /// Passes through the function entity of the same backing value that supplies the access
      /// permission above; it does not consult the list or its availability.
      /// </summary>
      public ValteVelFunctionEntity NvoScHeatOutput__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScHeatOutput__SCPTnvType_BV.FunctionEntity;
         }
      }

      /// <summary>
      /// Exported type name of the secondary heat output, taken from whichever entry the matching
      /// list reports as selected. There is only a getter, so the exported name always follows the
      /// current state of that list.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScSecHeatOut__SCPTnvType
      {
         get
         {
            return NvoScSecHeatOut__SCPTnvTypeListe.GetSelectedName();
         }
      }
      /// <summary>
      /// Hands out the stored list object as it is. It may be null, and the _IsAvailable property
      /// below is the check for that case.
      /// </summary>
      public BaseLNSSCPTnvTypeListe NvoScSecHeatOut__SCPTnvTypeListe
      {
         get
         {
            return _NvoScSecHeatOut__SCPTnvTypeListe;
         }
      }
      /// <summary>
      /// Same rule as the other type lists: null or zero entries both mean unavailable, so a caller
      /// gets false without having to test for null first.
      /// </summary>
      public bool NvoScSecHeatOut__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScSecHeatOut__SCPTnvTypeListe != null &&
                    _NvoScSecHeatOut__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Returns DataAccess.None when the list is unavailable and otherwise the permission held by
      /// _NvoScSecHeatOut__SCPTnvType_BV. Emptying the list is enough to make the type read as
      /// inaccessible.
      /// </summary>
      public DataAccess NvoScSecHeatOut__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScSecHeatOut__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScSecHeatOut__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScSecHeatOut__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScSecHeatOut__SCPTnvType_BV.FunctionEntity;
         }
      }

      /// <summary>
      /// Exported type name of the auxiliary heat output. It reads the selection through the list
      /// property, not through the field directly, so both names refer to the same object.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScAuxHeatOut__SCPTnvType
      {
         get
         {
            return NvoScAuxHeatOut__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NvoScAuxHeatOut__SCPTnvTypeListe
      {
         get
         {
            return _NvoScAuxHeatOut__SCPTnvTypeListe;
         }
      }
      /// <summary>
      /// True only for a non-null list with Count greater than 0.
      /// </summary>
      public bool NvoScAuxHeatOut__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScAuxHeatOut__SCPTnvTypeListe != null &&
                    _NvoScAuxHeatOut__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Gated on list availability; the permission itself belongs to
      /// _NvoScAuxHeatOut__SCPTnvType_BV.
      /// </summary>
      public DataAccess NvoScAuxHeatOut__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScAuxHeatOut__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScAuxHeatOut__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScAuxHeatOut__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScAuxHeatOut__SCPTnvType_BV.FunctionEntity;
         }
      }

      #endregion

			#region NvoScCoolOutput

      /// <summary>
      /// Exported type name of the cooling output. It follows the same getter-only pattern as the
      /// heating group: the name is whatever the cooling list reports as selected.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScCoolOutput__SCPTnvType
      {
         get
         {
            return NvoScCoolOutput__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NvoScCoolOutput__SCPTnvTypeListe
      {
         get
         {
            return _NvoScCoolOutput__SCPTnvTypeListe;
         }
      }
      /// <summary>
      /// Cooling counterpart of the heat-output availability check: null list or zero entries give
      /// false.
      /// </summary>
      public bool NvoScCoolOutput__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScCoolOutput__SCPTnvTypeListe != null &&
                    _NvoScCoolOutput__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// For a list with, say, three entries, the result is whatever
      /// _NvoScCoolOutput__SCPTnvType_BV reports. For zero entries it is DataAccess.None, and the
      /// backing value is not read at all.
      /// </summary>
      public DataAccess NvoScCoolOutput__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScCoolOutput__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScCoolOutput__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScCoolOutput__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScCoolOutput__SCPTnvType_BV.FunctionEntity;
         }
      }

      /// <summary>
      /// Exported type name of the secondary cooling output, read from its own list and independent
      /// of the primary cooling selection.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScSecCoolOut__SCPTnvType
      {
         get
         {
            return NvoScSecCoolOut__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NvoScSecCoolOut__SCPTnvTypeListe
      {
         get
         {
            return _NvoScSecCoolOut__SCPTnvTypeListe;
         }
      }
      public bool NvoScSecCoolOut__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScSecCoolOut__SCPTnvTypeListe != null &&
                    _NvoScSecCoolOut__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// The permission comes from the secondary-cooling backing value, but it is reached only
      /// after the secondary list passes its availability check.
      /// </summary>
      public DataAccess NvoScSecCoolOut__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScSecCoolOut__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScSecCoolOut__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScSecCoolOut__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScSecCoolOut__SCPTnvType_BV.FunctionEntity;
         }
      }

      /// <summary>
      /// Exported type name of the auxiliary cooling output, taken from the auxiliary cooling
      /// list's selection.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScAuxCoolOut__SCPTnvType
      {
         get
         {
            return NvoScAuxCoolOut__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NvoScAuxCoolOut__SCPTnvTypeListe
      {
         get
         {
            return _NvoScAuxCoolOut__SCPTnvTypeListe;
         }
      }
      public bool NvoScAuxCoolOut__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScAuxCoolOut__SCPTnvTypeListe != null &&
                    _NvoScAuxCoolOut__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Returns None for an unavailable auxiliary cooling list; otherwise it returns
      /// _NvoScAuxCoolOut__SCPTnvType_BV's permission.
      /// </summary>
      public DataAccess NvoScAuxCoolOut__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScAuxCoolOut__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScAuxCoolOut__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScAuxCoolOut__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScAuxCoolOut__SCPTnvType_BV.FunctionEntity;
         }
      }

			#endregion

			#region NvoScDamper

      /// <summary>
      /// Exported type name of the damper output, with the same getter-only behaviour as the
      /// heating and cooling type names.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NvoScDamper__SCPTnvType
      {
         get
         {
            return NvoScDamper__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NvoScDamper__SCPTnvTypeListe
      {
         get
         {
            return _NvoScDamper__SCPTnvTypeListe;
         }
      }
      public bool NvoScDamper__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NvoScDamper__SCPTnvTypeListe != null &&
                    _NvoScDamper__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Damper type permission: the list must be non-null and non-empty before the damper backing
      /// value is consulted.
      /// </summary>
      public DataAccess NvoScDamper__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NvoScDamper__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NvoScDamper__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NvoScDamper__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NvoScDamper__SCPTnvType_BV.FunctionEntity;
         }
      }

			#endregion

			#region SCPTmaxSendTime

      /// <summary>
      /// Integer setting backed by _SCPTmaxSendTime_BV and marked for import, unlike the
      /// export-only type names above. Without a backing value, the getter reports 0 and the setter
      /// discards the write, so a read after a write still returns 0.
      /// </summary>
      [ValteVel(Import=true)]
      public int SCPTmaxSendTime
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return 0;
            }
            // Converts the stored value with Convert.ToInt32. If it holds a fractional number,
            // this rounds to the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives
            // 4. A value outside the int range throws OverflowException.
            return Convert.ToInt32(_SCPTmaxSendTime_BV.Value);
         }
         set
         {
            // The written number is stored as given; this setter does not compare it with
            // SCPTmaxSendTime_MinValue or SCPTmaxSendTime_MaxValue.
            if (_SCPTmaxSendTime_BV != null)
            {
               _SCPTmaxSendTime_BV.Value = value;
            }
         }
      }

      /// <summary>
      /// Availability here means only that the backing value exists; unlike the type lists, there
      /// is no count to check.
      /// </summary>
      public bool SCPTmaxSendTime_IsAvailable
      {
         get
         {
            return (_SCPTmaxSendTime_BV != null);
         }
      }
      /// <summary>
      /// Lower bound as reported by the backing value, converted to int the same way as the value
      /// itself; it falls back to 0.
      /// </summary>
      public int SCPTmaxSendTime_MinValue
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return 0;
            }
            return Convert.ToInt32(_SCPTmaxSendTime_BV.MinValue);
         }
      }
      /// <summary>
      /// Upper bound, with the same conversion. It also falls back to 0, so without a backing value
      /// the minimum and maximum are both 0.
      /// </summary>
      public int SCPTmaxSendTime_MaxValue
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return 0;
            }
            return Convert.ToInt32(_SCPTmaxSendTime_BV.MaxValue);
         }
      }
      /// <summary>
      /// The backing value's null marker, converted to int; it is 0 when the backing value is
      /// absent.
      /// </summary>
      public int SCPTmaxSendTime_NullValue
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return 0;
            }
            return Convert.ToInt32(_SCPTmaxSendTime_BV.NullValue);
         }
      }
      /// <summary>
      /// Falls back to 1 rather than 0, unlike the other limits, so a missing backing value reports
      /// a step of one.
      /// </summary>
      public int SCPTmaxSendTime_Step
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return 1;
            }
            return Convert.ToInt32(_SCPTmaxSendTime_BV.Step);
         }
      }
      /// <summary>
      /// Permission is DataAccess.None when no backing value exists; otherwise it is the backing
      /// value's own permission.
      /// </summary>
      public DataAccess SCPTmaxSendTime_AccessPermission
      {
         get
         {
            if (_SCPTmaxSendTime_BV == null)
            {
               return DataAccess.None;
            }
            return _SCPTmaxSendTime_BV.AccessPermission;
         }
      }
      /// <summary>
      /// Returns the function entity of _SCPTmaxSendTime_BV directly.
      /// </summary>
      public ValteVelFunctionEntity SCPTmaxSendTime_FunctionEntity
      {
         get
         {
            return _SCPTmaxSendTime_BV.FunctionEntity;
         }
      }

			#endregion

			#region NvoScTermLoad__UCPTtermLoadSeq

      /// <summary>
      /// Heating sequence of the terminal load, stored as a byte. It reads 0 when the backing value
      /// is absent, and both directions pass through BaseLNSEnums.ToSeq_Relation_T.
      /// </summary>
      [ValteVel(Import=true)]
      public byte NvoScTermLoad__UCPTtermLoadSeq_Heating
      {
         get
         {
            byte ret = 0;
            if (_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV != null)
            {
					// The stored value is first narrowed with Convert.ToByte, which throws
					// OverflowException for numbers outside 0 to 255. Only then is it mapped.
					ret = BaseLNSEnums.ToSeq_Relation_T(Convert.ToByte(_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV != null)
            {
					// The incoming byte is mapped with the same ToSeq_Relation_T call used by the
					// getter before it is stored, so what lands in the backing value is the mapped
					// byte, not the raw argument.
					_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV.Value = BaseLNSEnums.ToSeq_Relation_T(value);
            }
         }
      }

      /// <summary>
      /// True whenever the heating sequence has a backing value; it says nothing about the value's
      /// content.
      /// </summary>
      public bool NvoScTermLoad__UCPTtermLoadSeq_Heating_IsAvailable
      {
         get
         {
            return (_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV != null);
         }
      }
      /// <summary>
      /// Returns None without a backing value; otherwise it returns the backing value's permission.
      /// </summary>
      public DataAccess NvoScTermLoad__UCPTtermLoadSeq_Heating_AccessPermission
      {
         get
         {
            if (_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV == null)
            {
               return DataAccess.None;
            }
            return _NvoScTermLoad__UCPTtermLoadSeq_Heating_BV.AccessPermission;
         }
      }

			#endregion

			#region NvoScTermLoad__UCPTtermLoadSeq

      /// <summary>
      /// Cooling counterpart of the heating sequence above. It has the same fallback of 0 and uses
      /// the same ToSeq_Relation_T mapping in both directions, but reads and writes its own backing
      /// value.
      /// </summary>
      [ValteVel(Import=true)]
      public byte NvoScTermLoad__UCPTtermLoadSeq_Cooling
      {
         get
         {
            byte ret = 0;
            if (_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV != null)
            {
					// Convert.ToByte can throw here for a stored value outside byte range, just as
					// in the heating getter.
					ret = BaseLNSEnums.ToSeq_Relation_T(Convert.ToByte(_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV != null)
            {
					// Mapped through ToSeq_Relation_T before storing; nothing is written when the
					// backing value is null.
					_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV.Value = BaseLNSEnums.ToSeq_Relation_T(value);
            }
         }
      }

      public bool NvoScTermLoad__UCPTtermLoadSeq_Cooling_IsAvailable
      {
         get
         {
            return (_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV != null);
         }
      }
      /// <summary>
      /// Permission of the cooling sequence's backing value, or None when it is absent.
      /// </summary>
      public DataAccess NvoScTermLoad__UCPTtermLoadSeq_Cooling_AccessPermission
      {
         get
         {
            if (_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV == null)
            {
               return DataAccess.None;
            }
            return _NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTdischargeConfig_Heat_Limit

      /// <summary>
      /// Float limit backed by _UCPTdischargeConfig_Heat_Limit_BV. It reads 0 and ignores writes
      /// when the backing value is null.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTdischargeConfig_Heat_Limit
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return 0;
            }
            // Convert.ToSingle narrows a stored double to the nearest float, so 0.1 comes back as
            // about 0.100000001.
            return Convert.ToSingle(_UCPTdischargeConfig_Heat_Limit_BV.Value);
         }
         set
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV != null)
            {
               // Stored without range checking against the _MinValue/_MaxValue properties below.
               _UCPTdischargeConfig_Heat_Limit_BV.Value = value;
            }
         }
      }

      public bool UCPTdischargeConfig_Heat_Limit_IsAvailable
      {
         get
         {
            return (_UCPTdischargeConfig_Heat_Limit_BV != null);
         }
      }
      /// <summary>
      /// Returned without a Convert call, unlike Value; the backing value's MinValue is passed
      /// straight through as a float.
      /// </summary>
      public float UCPTdischargeConfig_Heat_Limit_MinValue
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Heat_Limit_BV.MinValue;
         }
      }
      public float UCPTdischargeConfig_Heat_Limit_MaxValue
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Heat_Limit_BV.MaxValue;
         }
      }
      public float UCPTdischargeConfig_Heat_Limit_NullValue
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Heat_Limit_BV.NullValue;
         }
      }
      /// <summary>
      /// Step falls back to 1 while the other limits fall back to 0.
      /// </summary>
      public float UCPTdischargeConfig_Heat_Limit_Step
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return 1;
            }
            return _UCPTdischargeConfig_Heat_Limit_BV.Step;
         }
      }
      /// <summary>
      /// None when the heat limit has no backing value.
      /// </summary>
      public DataAccess UCPTdischargeConfig_Heat_Limit_AccessPermission
      {
         get
         {
            if (_UCPTdischargeConfig_Heat_Limit_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTdischargeConfig_Heat_Limit_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTdischargeConfig_Cool_Limit

      /// <summary>
      /// Cool limit of the same configuration, structured like the heat limit: 0 on read and an
      /// ignored write when its backing value is null.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTdischargeConfig_Cool_Limit
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return 0;
            }
            // Same float narrowing as the heat limit getter.
            return Convert.ToSingle(_UCPTdischargeConfig_Cool_Limit_BV.Value);
         }
         set
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV != null)
            {
               _UCPTdischargeConfig_Cool_Limit_BV.Value = value;
            }
         }
      }

      public bool UCPTdischargeConfig_Cool_Limit_IsAvailable
      {
         get
         {
            return (_UCPTdischargeConfig_Cool_Limit_BV != null);
         }
      }
      /// <summary>
      /// The minimum, maximum and null value below each fall back to 0, and the step falls back to
      /// 1.
      /// </summary>
      public float UCPTdischargeConfig_Cool_Limit_MinValue
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Cool_Limit_BV.MinValue;
         }
      }
      public float UCPTdischargeConfig_Cool_Limit_MaxValue
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Cool_Limit_BV.MaxValue;
         }
      }
      public float UCPTdischargeConfig_Cool_Limit_NullValue
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Cool_Limit_BV.NullValue;
         }
      }
      public float UCPTdischargeConfig_Cool_Limit_Step
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return 1;
            }
            return _UCPTdischargeConfig_Cool_Limit_BV.Step;
         }
      }
      /// <summary>
      /// Permission of the cool limit's backing value, or None.
      /// </summary>
      public DataAccess UCPTdischargeConfig_Cool_Limit_AccessPermission
      {
         get
         {
            if (_UCPTdischargeConfig_Cool_Limit_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTdischargeConfig_Cool_Limit_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTdischargeConfig_Proportional_Gain

      /// <summary>
      /// Proportional gain of the same configuration. It follows the float pattern: 0 without a
      /// backing value, and setters that do nothing in that case.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTdischargeConfig_Proportional_Gain
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return 0;
            }
            // Converted with Convert.ToSingle, so a stored double loses precision beyond float
            // range.
            return Convert.ToSingle(_UCPTdischargeConfig_Proportional_Gain_BV.Value);
         }
         set
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV != null)
            {
               _UCPTdischargeConfig_Proportional_Gain_BV.Value = value;
            }
         }
      }

      public bool UCPTdischargeConfig_Proportional_Gain_IsAvailable
      {
         get
         {
            return (_UCPTdischargeConfig_Proportional_Gain_BV != null);
         }
      }
      public float UCPTdischargeConfig_Proportional_Gain_MinValue
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Proportional_Gain_BV.MinValue;
         }
      }
      public float UCPTdischargeConfig_Proportional_Gain_MaxValue
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Proportional_Gain_BV.MaxValue;
         }
      }
      public float UCPTdischargeConfig_Proportional_Gain_NullValue
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return 0;
            }
            return _UCPTdischargeConfig_Proportional_Gain_BV.NullValue;
         }
      }
      /// <summary>
      /// A missing backing value reports a step of 1, so the gain still has a non-zero increment.
      /// </summary>
      public float UCPTdischargeConfig_Proportional_Gain_Step
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return 1;
            }
            return _UCPTdischargeConfig_Proportional_Gain_BV.Step;
         }
      }
      public DataAccess UCPTdischargeConfig_Proportional_Gain_AccessPermission
      {
         get
         {
            if (_UCPTdischargeConfig_Proportional_Gain_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTdischargeConfig_Proportional_Gain_BV.AccessPermission;
         }
      }

			#endregion

			#region NviScOccSchedule__UCPTdefOccState

      /// <summary>
      /// Default occupancy state of the occupancy schedule. Without a backing value it reads 1, not
      /// the 0 used by the sequence bytes, and it passes through BaseLNSEnums.ToOccup_T in both
      /// directions.
      /// </summary>
      [ValteVel(Import=true)]
      public byte NviScOccSchedule__UCPTdefOccState
      {
         get
         {
            byte ret = 1;
            if (_NviScOccSchedule__UCPTdefOccState_BV != null)
            {
					// Convert.ToByte throws OverflowException if the stored value does not fit a
					// byte; otherwise ToOccup_T maps it.
					ret = BaseLNSEnums.ToOccup_T(Convert.ToByte(_NviScOccSchedule__UCPTdefOccState_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_NviScOccSchedule__UCPTdefOccState_BV != null)
            {
					// The argument is mapped with ToOccup_T before storing, matching the
					// conversion done on read.
					_NviScOccSchedule__UCPTdefOccState_BV.Value = BaseLNSEnums.ToOccup_T(value);
            }
         }
      }

      public bool NviScOccSchedule__UCPTdefOccState_IsAvailable
      {
         get
         {
            return (_NviScOccSchedule__UCPTdefOccState_BV != null);
         }
      }
      public DataAccess NviScOccSchedule__UCPTdefOccState_AccessPermission
      {
         get
         {
            if (_NviScOccSchedule__UCPTdefOccState_BV == null)
            {
               return DataAccess.None;
            }
            return _NviScOccSchedule__UCPTdefOccState_BV.AccessPermission;
         }
      }

			#endregion

			#region NviScOccSchedule__SCPTnvTypeListe

      /// <summary>
      /// Exported type name of the occupancy schedule input, read from its list's current
      /// selection.
      /// </summary>
      [ValteVel(ExportOnly=true,NVType=true)]
      public string NviScOccSchedule__SCPTnvType
      {
         get
         {
            return NviScOccSchedule__SCPTnvTypeListe.GetSelectedName();
         }
      }
      public BaseLNSSCPTnvTypeListe NviScOccSchedule__SCPTnvTypeListe
      {
         get
         {
            return _NviScOccSchedule__SCPTnvTypeListe;
         }
      }
      /// <summary>
      /// Available only for a non-null list with at least one entry.
      /// </summary>
      public bool NviScOccSchedule__SCPTnvTypeListe_IsAvailable
      {
         get
         {
            return (_NviScOccSchedule__SCPTnvTypeListe != null &&
                    _NviScOccSchedule__SCPTnvTypeListe.Count > 0);
         }
      }
      /// <summary>
      /// Returns None for an unavailable list; otherwise it returns
      /// _NviScOccSchedule__SCPTnvType_BV's permission.
      /// </summary>
      public DataAccess NviScOccSchedule__SCPTnvTypeListe_AccessPermission
      {
         get
         {
            if (!NviScOccSchedule__SCPTnvTypeListe_IsAvailable)
            {
               return DataAccess.None;
            }
            return _NviScOccSchedule__SCPTnvType_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity NviScOccSchedule__SCPTnvTypeListe_FunctionEntity
      {
         get
         {
            return _NviScOccSchedule__SCPTnvType_BV.FunctionEntity;
         }
      }

			#endregion

			#region UCPTsupplyAirSeq_Heating

      /// <summary>
      /// Heating sequence of the supply air, mapped with ToSeq_Relation_T like the terminal load
      /// sequences. It reads 0 when the backing value is absent.
      /// </summary>
      [ValteVel(Import=true)]
      public byte UCPTsupplyAirSeq_Heating
      {
         get
         {
            byte ret = 0;
            if (_UCPTsupplyAirSeq_Heating_BV != null)
            {
					ret = BaseLNSEnums.ToSeq_Relation_T(Convert.ToByte(_UCPTsupplyAirSeq_Heating_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_UCPTsupplyAirSeq_Heating_BV != null)
            {
					_UCPTsupplyAirSeq_Heating_BV.Value = BaseLNSEnums.ToSeq_Relation_T(value);
            }
         }
      }

      public bool UCPTsupplyAirSeq_Heating_IsAvailable
      {
         get
         {
            return (_UCPTsupplyAirSeq_Heating_BV != null);
         }
      }
      public DataAccess UCPTsupplyAirSeq_Heating_AccessPermission
      {
         get
         {
            if (_UCPTsupplyAirSeq_Heating_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTsupplyAirSeq_Heating_BV.AccessPermission;
         }
      }
      /// <summary>
      /// Function entity of the supply-air heating backing value, passed through unchanged.
      /// </summary>
      public ValteVelFunctionEntity UCPTsupplyAirSeq_Heating_FunctionEntity
      {
         get
         {
            return _UCPTsupplyAirSeq_Heating_BV.FunctionEntity;
         }
      }

			#endregion

			#region UCPTsupplyAirSeq_Cooling

      /// <summary>
      /// Cooling sequence of the supply air. Unlike its heating counterpart, it falls back to 255
      /// and converts through BaseLNSEnums.ToFan_Seq_Tbyte rather than ToSeq_Relation_T.
      /// </summary>
      [ValteVel(Import=true)]
      public byte UCPTsupplyAirSeq_Cooling
      {
         get
         {
            byte ret = 255;
            if (_UCPTsupplyAirSeq_Cooling_BV != null)
            {
					// A stored value outside 0 to 255 makes Convert.ToByte throw before
					// ToFan_Seq_Tbyte is reached.
					ret = BaseLNSEnums.ToFan_Seq_Tbyte(Convert.ToByte(_UCPTsupplyAirSeq_Cooling_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_UCPTsupplyAirSeq_Cooling_BV != null)
            {
					// Mapped with ToFan_Seq_Tbyte before storing; the write is skipped when the
					// backing value is null.
					_UCPTsupplyAirSeq_Cooling_BV.Value = BaseLNSEnums.ToFan_Seq_Tbyte(value);
            }
         }
      }

      public bool UCPTsupplyAirSeq_Cooling_IsAvailable
      {
         get
         {
            return (_UCPTsupplyAirSeq_Cooling_BV != null);
         }
      }
      public DataAccess UCPTsupplyAirSeq_Cooling_AccessPermission
      {
         get
         {
            if (_UCPTsupplyAirSeq_Cooling_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTsupplyAirSeq_Cooling_BV.AccessPermission;
         }
      }
      public ValteVelFunctionEntity UCPTsupplyAirSeq_Cooling_FunctionEntity
      {
         get
         {
            return _UCPTsupplyAirSeq_Cooling_BV.FunctionEntity;
         }
      }

			#endregion

			#region UCPTelecHeatSeq

      /// <summary>
      /// Electric heat sequence. It falls back to 255 without a backing value and uses
      /// BaseLNSEnums.ToElec_Heat_Seq_T on both read and write.
      /// </summary>
      [ValteVel(Import=true)]
      public byte UCPTelecHeatSeq
      {
         get
         {
            byte ret = 255;
            if (_UCPTelecHeatSeq_BV != null)
            {
					// Narrowed to a byte first and then mapped; Convert.ToByte throws for values
					// that do not fit.
					ret = BaseLNSEnums.ToElec_Heat_Seq_T(Convert.ToByte(_UCPTelecHeatSeq_BV.Value));
            }
            return ret;
         }
         set
         {
            if (_UCPTelecHeatSeq_BV != null)
            {
					_UCPTelecHeatSeq_BV.Value = BaseLNSEnums.ToElec_Heat_Seq_T(value);
            }
         }
      }

      public bool UCPTelecHeatSeq_IsAvailable
      {
         get
         {
            return (_UCPTelecHeatSeq_BV != null);
         }
      }
      public DataAccess UCPTelecHeatSeq_AccessPermission
      {
         get
         {
            if (_UCPTelecHeatSeq_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTelecHeatSeq_BV.AccessPermission;
         }
      }
      /// <summary>
      /// Function entity of the electric heat sequence's backing value.
      /// </summary>
      public ValteVelFunctionEntity UCPTelecHeatSeq_FunctionEntity
      {
         get
         {
            return _UCPTelecHeatSeq_BV.FunctionEntity;
         }
      }

			#endregion

			#region UCPTelecHeatLimit

      /// <summary>
      /// Float limit for electric heating. It reads 0 when the backing value is absent and ignores
      /// writes in that case.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTelecHeatLimit
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return 0;
            }
            return Convert.ToSingle(_UCPTelecHeatLimit_BV.Value);
         }
         set
         {
            if (_UCPTelecHeatLimit_BV != null)
            {
               _UCPTelecHeatLimit_BV.Value = value;
            }
         }
      }

      public bool UCPTelecHeatLimit_IsAvailable
      {
         get
         {
            return (_UCPTelecHeatLimit_BV != null);
         }
      }
      /// <summary>
      /// The minimum, maximum and null value of this limit fall back to 0; the step falls back to
      /// 1.
      /// </summary>
      public float UCPTelecHeatLimit_MinValue
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return 0;
            }
            return _UCPTelecHeatLimit_BV.MinValue;
         }
      }
      public float UCPTelecHeatLimit_MaxValue
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return 0;
            }
            return _UCPTelecHeatLimit_BV.MaxValue;
         }
      }
      public float UCPTelecHeatLimit_NullValue
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return 0;
            }
            return _UCPTelecHeatLimit_BV.NullValue;
         }
      }
      public float UCPTelecHeatLimit_Step
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return 1;
            }
            return _UCPTelecHeatLimit_BV.Step;
         }
      }
      /// <summary>
      /// None when the electric heat limit has no backing value.
      /// </summary>
      public DataAccess UCPTelecHeatLimit_AccessPermission
      {
         get
         {
            if (_UCPTelecHeatLimit_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTelecHeatLimit_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTelecRegCooling_Cooling_Time

      /// <summary>
      /// Cooling time setting, with the same float pattern: 0 on read and a dropped write without a
      /// backing value.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTelecRegCooling_Cooling_Time
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return 0;
            }
            // Convert.ToSingle narrows a stored double to float precision.
            return Convert.ToSingle(_UCPTelecRegCooling_Cooling_Time_BV.Value);
         }
         set
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV != null)
            {
               _UCPTelecRegCooling_Cooling_Time_BV.Value = value;
            }
         }
      }

      public bool UCPTelecRegCooling_Cooling_Time_IsAvailable
      {
         get
         {
            return (_UCPTelecRegCooling_Cooling_Time_BV != null);
         }
      }
      public float UCPTelecRegCooling_Cooling_Time_MinValue
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Cooling_Time_BV.MinValue;
         }
      }
      public float UCPTelecRegCooling_Cooling_Time_MaxValue
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Cooling_Time_BV.MaxValue;
         }
      }
      public float UCPTelecRegCooling_Cooling_Time_NullValue
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Cooling_Time_BV.NullValue;
         }
      }
      /// <summary>
      /// Falls back to a step of 1, unlike the 0 used by the other limits.
      /// </summary>
      public float UCPTelecRegCooling_Cooling_Time_Step
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return 1;
            }
            return _UCPTelecRegCooling_Cooling_Time_BV.Step;
         }
      }
      public DataAccess UCPTelecRegCooling_Cooling_Time_AccessPermission
      {
         get
         {
            if (_UCPTelecRegCooling_Cooling_Time_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTelecRegCooling_Cooling_Time_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTelecRegCooling_RelativeToOutput

      /// <summary>
      /// Boolean flag stored as a byte in its backing value; it reads false when the backing value
      /// is absent.
      /// </summary>
      [ValteVel(Import=true)]
      public bool UCPTelecRegCooling_RelativeToOutput
      {
         get
         {
            if (_UCPTelecRegCooling_RelativeToOutput_BV == null)
            {
               return false;
            }
					// Only a stored 1 reads as true. A stored 0 reads as false, and so does any
					// other byte such as 2 or 255.
					return Convert.ToByte(_UCPTelecRegCooling_RelativeToOutput_BV.Value).Equals((byte)1);
         }
         set
         {
            if (_UCPTelecRegCooling_RelativeToOutput_BV != null)
            {
					// Convert.ToByte turns true into 1 and false into 0, so a value written here
					// reads back the same through the getter.
					_UCPTelecRegCooling_RelativeToOutput_BV.Value = Convert.ToByte( value);
            }
         }
      }

      public bool UCPTelecRegCooling_RelativeToOutput_IsAvailable
      {
         get
         {
            return (_UCPTelecRegCooling_RelativeToOutput_BV != null);
         }
      }
      /// <summary>
      /// Permission of the flag's backing value, or None when there is none.
      /// </summary>
      public DataAccess UCPTelecRegCooling_RelativeToOutput_AccessPermission
      {
         get
         {
            if (_UCPTelecRegCooling_RelativeToOutput_BV == null)
            {
               return DataAccess.None;
            }
            return _UCPTelecRegCooling_RelativeToOutput_BV.AccessPermission;
         }
      }

			#endregion

			#region UCPTelecRegCooling_Run_Level

      /// <summary>
      /// Run level float, read and written like the other float settings: 0 on read and an ignored
      /// write when the backing value is null.
      /// </summary>
      [ValteVel(Import=true)]
      public float UCPTelecRegCooling_Run_Level
      {
         get
         {
            if (_UCPTelecRegCooling_Run_Level_BV == null)
            {
               return 0;
            }
            // Converted with Convert.ToSingle; a stored double is narrowed to float.
            return Convert.ToSingle(_UCPTelecRegCooling_Run_Level_BV.Value);
         }
         set
         {
            if (_UCPTelecRegCooling_Run_Level_BV != null)
            {
               _UCPTelecRegCooling_Run_Level_BV.Value = value;
            }
         }
      }

      public bool UCPTelecRegCooling_Run_Level_IsAvailable
      {
         get
         {
            return (_UCPTelecRegCooling_Run_Level_BV != null);
         }
      }
      /// <summary>
      /// Minimum, maximum and null value fall back to 0 without a backing value.
      /// </summary>
      public float UCPTelecRegCooling_Run_Level_MinValue
      {
         get
         {
            if (_UCPTelecRegCooling_Run_Level_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Run_Level_BV.MinValue;
         }
      }
      public float UCPTelecRegCooling_Run_Level_MaxValue
      {
         get
         {
            if (_UCPTelecRegCooling_Run_Level_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Run_Level_BV.MaxValue;
         }
      }
      public float UCPTelecRegCooling_Run_Level_NullValue
      {
         get
         {
            if (_UCPTelecRegCooling_Run_Level_BV == null)
            {
               return 0;
            }
            return _UCPTelecRegCooling_Run_Level_BV.NullValue;
         }
      }
      /// <summary>
      /// Step falls back to 1 without a backing value, matching every other float setting here.
      /// </summary>
      public float UCPTelecRegCooling_Run_Level_Step
      {
         get
         {
            if (_UCPTelecRegCooling_Run_Level_BV == null)
            {
               return 1;
            }
            return _UCPTelecRegCooling_Run_Level_BV.Step;
         }
      }

			#endregion

      #endregion
   }
}
