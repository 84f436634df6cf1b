/*
 * Wraps one private backing object per configuration parameter, the _..._BV fields, as typed
 * properties of the partial business class. For each parameter, a value property converts the
 * stored Value to int or byte on read, and writes back only when the backing object exists.
 * Companion properties report availability, bounds, null value, step, access permission and
 * function entity. A null backing field marks the parameter as not available. Reads then fall back
 * to 0 for values and bounds, 1 for the step and DataAccess.None for access, and writes are
 * dropped, but the FunctionEntity getters dereference the field directly. The byte-valued control
 * properties send both reads and writes through BaseLNSEnums.ToMan_Control_Tbyte, and the NV type
 * string is the selected name of a held type list.
 */
using System;
using System.Collections.Generic;

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        #region netvalues

        #region NviScDischAirTmp__SCPTmaxRcvTime

        /// <summary>
        /// Is a value of parameter NviScDischAirTmp__SCPTmaxRcvTime available?
        /// </summary>
        /// <value>If true: value available. If false: value not available.</value>
        public bool NviScDischAirTmp__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // Availability depends only on whether the backing object was set; its contents
                // are not examined. The other getters in this region use the same null test to
                // choose their fallbacks. So when this is false, a caller sees a range of 0 to 0,
                // a null value of 0, a step of 1 and access None.
                return (_NviScDischAirTmp__SCPTmaxRcvTime_BV != null);
            }
        }

        /// <summary>
        /// The minimum value of parameter NviScDischAirTmp__SCPTmaxRcvTime
        /// </summary>
        /// <value>minimum value</value>
        public int NviScDischAirTmp__SCPTmaxRcvTime_MinValue
        {
            get
            {
                // Without a backing object the lower bound falls back to 0, the same as the upper
                // bound, so an absent parameter reports a 0..0 range instead of throwing.
                if (_NviScDischAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                // Convert.ToInt32 converts whatever MinValue holds. If that is a floating value,
                // it rounds to the nearest integer with ties to even, so 4.5 gives 4 and 5.5 gives
                // 6. A value outside the int range throws OverflowException rather than being
                // clamped.
                return Convert.ToInt32(_NviScDischAirTmp__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        /// <summary>
        /// The maximum value of parameter NviScDischAirTmp__SCPTmaxRcvTime
        /// </summary>
        /// <value>maximum value</value>
        public int NviScDischAirTmp__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                // Falls back to 0 like the minimum, so both bounds agree for an absent parameter.
                if (_NviScDischAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                // Uses the same Convert.ToInt32 rules as the minimum, so both ends of the range
                // are rounded and overflow-checked the same way.
                return Convert.ToInt32(_NviScDischAirTmp__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        /// <summary>
        /// The null value of parameter NviScDischAirTmp__SCPTmaxRcvTime
        /// </summary>
        /// <value>null value</value>
        public int NviScDischAirTmp__SCPTmaxRcvTime_NullValue
        {
            get
            {
                // The fallback 0 cannot be told apart from a real null value of 0 unless the
                // availability property is checked first.
                if (_NviScDischAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScDischAirTmp__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        /// <summary>
        /// The step for parameter NviScDischAirTmp__SCPTmaxRcvTime
        /// </summary>
        /// <value>step value</value>
        public int NviScDischAirTmp__SCPTmaxRcvTime_Step
        {
            get
            {
                // Step falls back to 1, unlike the bounds and null value, which fall back to 0, so
                // an absent parameter still reports a non-zero increment.
                if (_NviScDischAirTmp__SCPTmaxRcvTime_BV == null)
                    return 1;
                // A stored step that converts to 0 or a negative number is passed through
                // unchanged; no lower limit is enforced here.
                return Convert.ToInt32(_NviScDischAirTmp__SCPTmaxRcvTime_BV.Step);
            }
        }

        /// <summary>
        /// Get access permission for value NviScDischAirTmp__SCPTmaxRcvTime
        /// </summary>
        /// <value>value access permission</value>
        public BusinessEnums.DataAccess NviScDischAirTmp__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                // Absent parameters report DataAccess.None instead of throwing, matching the
                // null-test pattern of the getters above.
                if (_NviScDischAirTmp__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                // The permission is returned exactly as the backing object holds it, with no
                // conversion or combination with other state.
                return _NviScDischAirTmp__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// NviScDischAirTmp__SCPTmaxRcvTime_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity NviScDischAirTmp__SCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                // Unlike the other getters in this region, this one has no null test. Reading it
                // while the availability property is false throws NullReferenceException, so
                // callers must check availability first.
                return _NviScDischAirTmp__SCPTmaxRcvTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region NviScSpaceTemp__UCPTmaxRcvTime
        /// <summary>
        /// NVI tx time- if tx time is not reached in time, value is set to null
        /// </summary>
        /// <value>tx time for value NviScSpaceTemp</value>
        [ValteVel(Import = true)]
        public int NviScSpaceTemp__UCPTmaxRcvTime
        {
            get
            {
                // An absent backing object reads as 0, so a result of 0 is ambiguous between a
                // configured zero and an unavailable parameter; the _IsAvailable property below
                // resolves that.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null) return 0;
                // Value is converted with Convert.ToInt32, so a floating value is rounded with
                // ties to even and an out-of-range value throws OverflowException.
                return Convert.ToInt32(_NviScSpaceTemp__UCPTmaxRcvTime_BV.Value);
            }
            set
            {
                // When the backing object is absent the write is silently dropped. For example,
                // assigning 120 stores nothing, and the next read returns 0. When present, the int
                // is stored as given, with no check against MinValue, MaxValue or Step in this
                // setter.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV != null) _NviScSpaceTemp__UCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviScSpaceTemp__UCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // Uses the same null test as the getter and setter above. True here therefore
                // means reads return the stored value and writes are kept.
                return _NviScSpaceTemp__UCPTmaxRcvTime_BV != null;
            }
        }

        public int NviScSpaceTemp__UCPTmaxRcvTime_MinValue
        {
            get
            {
                // The same 0 fallback as the maximum, so an unbacked parameter reports the range
                // 0..0.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSpaceTemp__UCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviScSpaceTemp__UCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSpaceTemp__UCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviScSpaceTemp__UCPTmaxRcvTime_NullValue
        {
            get
            {
                // Falls back to 0, which overlaps a legitimate stored null value of 0.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSpaceTemp__UCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviScSpaceTemp__UCPTmaxRcvTime_Step
        {
            get
            {
                // The fallback of 1 matches the unbacked step of every other parameter in this
                // file.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviScSpaceTemp__UCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviScSpaceTemp__UCPTmaxRcvTime_AccessPermission
        {
            get
            {
                // None is reported when unbacked, so the value property's setter and this
                // permission both reflect the missing backing object.
                if (_NviScSpaceTemp__UCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviScSpaceTemp__UCPTmaxRcvTime_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NviScSpaceTemp__UCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                // Not guarded against a null backing object. Check
                // NviScSpaceTemp__UCPTmaxRcvTime_IsAvailable before reading, or a
                // NullReferenceException follows.
                return _NviScSpaceTemp__UCPTmaxRcvTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region NviScSupplAirTmp__SCPTmaxRcvTime

        /// <summary>
        /// max time to receive a new supply air temperature value before failsave is active 
        /// </summary>
        /// <value>max time to receive a new supply air temperature value before failsave</value>
        [ValteVel(Import = true)]
        public int NviScSupplAirTmp__SCPTmaxRcvTime
        {
            get
            {
                // Reads 0 when unbacked, like the other receive-time values in this file.
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null) return 0;
                // Convert.ToInt32 applies here too, so a stored fractional time is rounded to the
                // nearest whole number, ties to even.
                return Convert.ToInt32(_NviScSupplAirTmp__SCPTmaxRcvTime_BV.Value);
            }
            set
            {
                // A write to an unbacked parameter is discarded without an error, so a caller
                // cannot detect the lost write from the setter itself.
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV != null) _NviScSupplAirTmp__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviScSupplAirTmp__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // Serves as the guard for every other property in this region, since each one
                // branches on the same null check.
                return _NviScSupplAirTmp__SCPTmaxRcvTime_BV != null;
            }
        }

        public int NviScSupplAirTmp__SCPTmaxRcvTime_MinValue
        {
            get
            {
                // Defaults to 0 for an absent parameter, in step with MaxValue below.
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSupplAirTmp__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviScSupplAirTmp__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSupplAirTmp__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviScSupplAirTmp__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScSupplAirTmp__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviScSupplAirTmp__SCPTmaxRcvTime_Step
        {
            get
            {
                // Returns 1 when unbacked, keeping the reported increment non-zero.
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviScSupplAirTmp__SCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviScSupplAirTmp__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                // DataAccess.None stands in when the backing object was never provided.
                if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviScSupplAirTmp__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }

        #endregion

        #region NviScOccupancy__SCPTmaxRcvTime

        /// <summary>
        /// max time to receive a new occupancy value before failsave is active
        /// </summary>
        /// <value>max time to receive a new occupancy value before failsave</value>
        [ValteVel(Import = true)]
        public int NviScOccupancy__SCPTmaxRcvTime
        {
            get
            {
                // Returns 0 instead of throwing when the backing object is missing.
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null) return 0;
                // A stored value beyond the int range makes Convert.ToInt32 throw
                // OverflowException here rather than returning a truncated number.
                return Convert.ToInt32(_NviScOccupancy__SCPTmaxRcvTime_BV.Value);
            }
            set
            {
                // Stores the int directly; range limits from MinValue and MaxValue are not applied
                // by this setter, so any int is accepted when backed.
                if (_NviScOccupancy__SCPTmaxRcvTime_BV != null) _NviScOccupancy__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviScOccupancy__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // True exactly when the backing field is non-null; nothing about the stored value
                // itself is checked.
                return _NviScOccupancy__SCPTmaxRcvTime_BV != null;
            }
        }

        public int NviScOccupancy__SCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScOccupancy__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviScOccupancy__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScOccupancy__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviScOccupancy__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScOccupancy__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviScOccupancy__SCPTmaxRcvTime_Step
        {
            get
            {
                // Same fallback of 1 as the other step properties.
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviScOccupancy__SCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviScOccupancy__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                // An absent parameter reports DataAccess.None.
                if (_NviScOccupancy__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviScOccupancy__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }


        /// <summary>
        /// NviScOccupancy__SCPTmaxRcvTime_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity NviScOccupancy__SCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                // Dereferences the backing object without a null check, so it requires
                // NviScOccupancy__SCPTmaxRcvTime_IsAvailable to be true.
                return _NviScOccupancy__SCPTmaxRcvTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region NviScDewPoint__SCPTmaxRcvTime

        /// <summary>
        /// max time to receive a new space Dew Point value before failsave is active
        /// </summary>
        /// <value>max time to receive a new space Dew Point value before failsave</value>
        [ValteVel(Import = true)]
        public int NviScDewPoint__SCPTmaxRcvTime
        {
            get
            {
                // Falls back to 0 when unbacked, consistent with the neighbouring receive-time
                // properties.
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null) return 0;
                return Convert.ToInt32(_NviScDewPoint__SCPTmaxRcvTime_BV.Value);
            }
            set
            {
                // Silently ignored when the backing object is null; a read afterwards still
                // returns 0.
                if (_NviScDewPoint__SCPTmaxRcvTime_BV != null) _NviScDewPoint__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviScDewPoint__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // The null test here is the same one each getter in this region uses for its
                // fallback.
                return _NviScDewPoint__SCPTmaxRcvTime_BV != null;
            }
        }

        public int NviScDewPoint__SCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScDewPoint__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviScDewPoint__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                // Returns 0 when unbacked, so with the minimum this yields the range 0..0.
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScDewPoint__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviScDewPoint__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScDewPoint__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviScDewPoint__SCPTmaxRcvTime_Step
        {
            get
            {
                // Defaults to 1 for an absent parameter.
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviScDewPoint__SCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviScDewPoint__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                // Returns None instead of dereferencing a missing backing object.
                if (_NviScDewPoint__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviScDewPoint__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }


        /// <summary>
        /// NviScDewPoint__SCPTmaxRcvTime_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity NviScDewPoint__SCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                // No null guard: reading this while NviScDewPoint__SCPTmaxRcvTime_IsAvailable is
                // false throws NullReferenceException.
                return _NviScDewPoint__SCPTmaxRcvTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region NviScEnrgyHldOff__SCPTmaxRcvTime

        /// <summary>
        /// max time to receive a new live electronic stop value before failsave is active
        /// </summary>
        /// <value>max time to receive a new live electronic stop value before failsave</value>
        [ValteVel(Import = true)]
        public int NviScEnrgyHldOff__SCPTmaxRcvTime
        {
            get
            {
                // Reads as 0 when the backing object is absent.
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null) return 0;
                // The same Convert.ToInt32 rounding and overflow rules as every int value property
                // in this file apply here.
                return Convert.ToInt32(_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.Value);
            }
            set
            {
                // Dropped without error when unbacked; stored unchanged and unvalidated when
                // backed.
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV != null) _NviScEnrgyHldOff__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviScEnrgyHldOff__SCPTmaxRcvTime_IsAvailable
        {
            get
            {
                // Governs every fallback in this region through the shared null test.
                return _NviScEnrgyHldOff__SCPTmaxRcvTime_BV != null;
            }
        }

        public int NviScEnrgyHldOff__SCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviScEnrgyHldOff__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviScEnrgyHldOff__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null)
                    return 0;
                // Returns 0 when unbacked, indistinguishable from a stored null value of 0.
                return Convert.ToInt32(_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviScEnrgyHldOff__SCPTmaxRcvTime_Step
        {
            get
            {
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null)
                    return 1;
                // Falls back to 1 instead of 0.
                return Convert.ToInt32(_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviScEnrgyHldOff__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                // DataAccess.None when the backing object is absent.
                return _NviScEnrgyHldOff__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }


        /// <summary>
        /// NviScEnrgyHldOff__SCPTmaxRcvTime_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity NviScEnrgyHldOff__SCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                // Requires a non-null backing object; check
                // NviScEnrgyHldOff__SCPTmaxRcvTime_IsAvailable before reading.
                return _NviScEnrgyHldOff__SCPTmaxRcvTime_BV.FunctionEntity;
            }
        }


        #endregion

        #region SCPTminDeltaLevel

        /// <summary>
        /// min delta level to send a new value
        /// </summary>
        /// <value>min delta level</value>
        [ValteVel(Import = true)]
        public int SCPTminDeltaLevel
        {
            get
            {
                // Returns 0 when unbacked, which reads the same as a configured delta of zero.
                if (_SCPTminDeltaLevel_BV == null) return 0;
                // Convert.ToInt32 rounds a fractional stored delta with ties to even, so 2.5
                // becomes 2 and 3.5 becomes 4.
                return Convert.ToInt32(_SCPTminDeltaLevel_BV.Value);
            }
            set
            {
                // Writes are discarded when the backing object is null, and no bound checking
                // happens on a kept write.
                if (_SCPTminDeltaLevel_BV != null) _SCPTminDeltaLevel_BV.Value = value;
            }
        }

        public bool SCPTminDeltaLevel_IsAvailable
        {
            get
            {
                // The only signal that distinguishes a real zero from an absent parameter for
                // SCPTminDeltaLevel.
                return _SCPTminDeltaLevel_BV != null;
            }
        }

        public int SCPTminDeltaLevel_MinValue
        {
            get
            {
                if (_SCPTminDeltaLevel_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTminDeltaLevel_BV.MinValue);
            }
        }

        public int SCPTminDeltaLevel_MaxValue
        {
            get
            {
                if (_SCPTminDeltaLevel_BV == null)
                    return 0;
                // Falls back to 0, matching the minimum's fallback.
                return Convert.ToInt32(_SCPTminDeltaLevel_BV.MaxValue);
            }
        }

        public int SCPTminDeltaLevel_NullValue
        {
            get
            {
                if (_SCPTminDeltaLevel_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTminDeltaLevel_BV.NullValue);
            }
        }

        public int SCPTminDeltaLevel_Step
        {
            get
            {
                if (_SCPTminDeltaLevel_BV == null)
                    return 1;
                // Falls back to 1 when unbacked.
                return Convert.ToInt32(_SCPTminDeltaLevel_BV.Step);
            }
        }

        public BusinessEnums.DataAccess SCPTminDeltaLevel_AccessPermission
        {
            get
            {
                if (_SCPTminDeltaLevel_BV == null)
                    return BusinessEnums.DataAccess.None;
                // The stored permission is passed through unchanged when the backing object
                // exists.
                return _SCPTminDeltaLevel_BV.AccessPermission;
            }
        }


        /// <summary>
        /// SCPTminDeltaLevel_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity SCPTminDeltaLevel_FunctionEntity
        {
            get
            {
                // Not null-guarded, so reading it while SCPTminDeltaLevel_IsAvailable is false
                // throws NullReferenceException.
                return _SCPTminDeltaLevel_BV.FunctionEntity;
            }
        }

        #endregion

        #region NvoScHeatOutput__SCPTmaxSendTime

        /// <summary>
        /// max send time of NVoScHeatOutput
        /// </summary>
        /// <value>max send time</value>
        [ValteVel(Import = true)]
        public int NvoScHeatOutput__SCPTmaxSendTime
        {
            get
            {
                // Reads 0 when no backing object exists.
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null) return 0;
                return Convert.ToInt32(_NvoScHeatOutput__SCPTmaxSendTime_BV.Value);
            }
            set
            {
                // The setter keeps the value only when backed; otherwise it is lost without
                // notice.
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV != null) _NvoScHeatOutput__SCPTmaxSendTime_BV.Value = value;
            }
        }

        public bool NvoScHeatOutput__SCPTmaxSendTime_IsAvailable
        {
            get
            {
                // The null test that decides each fallback in this region.
                return _NvoScHeatOutput__SCPTmaxSendTime_BV != null;
            }
        }

        public int NvoScHeatOutput__SCPTmaxSendTime_MinValue
        {
            get
            {
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoScHeatOutput__SCPTmaxSendTime_BV.MinValue);
            }
        }

        public int NvoScHeatOutput__SCPTmaxSendTime_MaxValue
        {
            get
            {
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoScHeatOutput__SCPTmaxSendTime_BV.MaxValue);
            }
        }

        public int NvoScHeatOutput__SCPTmaxSendTime_NullValue
        {
            get
            {
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoScHeatOutput__SCPTmaxSendTime_BV.NullValue);
            }
        }

        public int NvoScHeatOutput__SCPTmaxSendTime_Step
        {
            get
            {
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null)
                    return 1;
                // Returns 1 when unbacked, like every other step property here.
                return Convert.ToInt32(_NvoScHeatOutput__SCPTmaxSendTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NvoScHeatOutput__SCPTmaxSendTime_AccessPermission
        {
            get
            {
                if (_NvoScHeatOutput__SCPTmaxSendTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                // The backing object's permission is returned as is.
                return _NvoScHeatOutput__SCPTmaxSendTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// NvoScHeatOutput__SCPTmaxSendTime_FunctionEntity
        /// </summary>
        public ValteVelFunctionEntity NvoScHeatOutput__SCPTmaxSendTime_FunctionEntity
        {
            get
            {
                // Dereferences the backing object directly; check
                // NvoScHeatOutput__SCPTmaxSendTime_IsAvailable first.
                return _NvoScHeatOutput__SCPTmaxSendTime_BV.FunctionEntity;
            }
        }


        #endregion

        #region NvoScHeatOutput__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScHeatOutput</value>
        [ValteVel(Import = true)]
        public byte NvoScHeatOutput__UCPTsccCtrlValue
        {
            get
            {
                // Starts at 0, which is returned unchanged when the backing object is absent,
                // without calling ToMan_Control_Tbyte.
                byte retVal = (byte)0;
                // Convert.ToByte runs first, so a stored value above 255 or below 0 throws
                // OverflowException, and a fractional one is rounded with ties to even before the
                // mapping is applied.
                if (_NvoScHeatOutput__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScHeatOutput__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // The incoming byte is passed through ToMan_Control_Tbyte before storage, and the
                // getter passes the stored byte through the same function again. A value written
                // and then read back therefore equals the written byte only if that mapping undoes
                // itself.
                if (_NvoScHeatOutput__UCPTsccCtrlValue_BV != null) _NvoScHeatOutput__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScHeatOutput__UCPTsccCtrlValue_IsAvailable
        {
            // The same null test as the other regions; false means reads give 0 and writes are
            // dropped.
            get { return (_NvoScHeatOutput__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScHeatOutput__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScHeatOutput__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                // DataAccess.None when the backing object is absent, as for the int parameters.
                return _NvoScHeatOutput__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScHeatOutput__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Not null-guarded; requires NvoScHeatOutput__UCPTsccCtrlValue_IsAvailable to be
                // true.
                return _NvoScHeatOutput__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScSecHeatOut__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScSecHeatOut</value>
        [ValteVel(Import = true)]
        public byte NvoScSecHeatOut__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Same pipeline as the heat output control value: Convert.ToByte with its overflow
                // check, then ToMan_Control_Tbyte.
                if (_NvoScSecHeatOut__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScSecHeatOut__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Stores the mapped byte, so a read returns the mapping applied twice to the
                // original value.
                if (_NvoScSecHeatOut__UCPTsccCtrlValue_BV != null) _NvoScSecHeatOut__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScSecHeatOut__UCPTsccCtrlValue_IsAvailable
        {
            // False means the getter above returns 0 and the setter does nothing.
            get { return (_NvoScSecHeatOut__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScSecHeatOut__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScSecHeatOut__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScSecHeatOut__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScSecHeatOut__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Requires a non-null backing object; otherwise a NullReferenceException is
                // thrown.
                return _NvoScSecHeatOut__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScAuxHeatOut__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScAuxHeatOut</value>
        [ValteVel(Import = true)]
        public byte NvoScAuxHeatOut__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Reads 0 without mapping when unbacked; otherwise it converts to byte and maps
                // through ToMan_Control_Tbyte.
                if (_NvoScAuxHeatOut__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScAuxHeatOut__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Maps before storing, as the other control-value setters do.
                if (_NvoScAuxHeatOut__UCPTsccCtrlValue_BV != null) _NvoScAuxHeatOut__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScAuxHeatOut__UCPTsccCtrlValue_IsAvailable
        {
            get { return (_NvoScAuxHeatOut__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScAuxHeatOut__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScAuxHeatOut__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                // Returned unchanged from the backing object.
                return _NvoScAuxHeatOut__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScAuxHeatOut__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // No null guard; check NvoScAuxHeatOut__UCPTsccCtrlValue_IsAvailable first.
                return _NvoScAuxHeatOut__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScCoolOutput__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScCoolOutput</value>
        [ValteVel(Import = true)]
        public byte NvoScCoolOutput__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Convert.ToByte throws OverflowException for a stored value outside 0..255 before
                // the mapping runs.
                if (_NvoScCoolOutput__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScCoolOutput__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Writing to an unbacked parameter is a silent no-op.
                if (_NvoScCoolOutput__UCPTsccCtrlValue_BV != null) _NvoScCoolOutput__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScCoolOutput__UCPTsccCtrlValue_IsAvailable
        {
            get { return (_NvoScCoolOutput__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScCoolOutput__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScCoolOutput__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScCoolOutput__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScCoolOutput__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Throws NullReferenceException if the backing object is null.
                return _NvoScCoolOutput__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScSecCoolOut__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScSecCoolOut</value>
        [ValteVel(Import = true)]
        public byte NvoScSecCoolOut__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Same byte conversion and mapping as the other control values.
                if (_NvoScSecCoolOut__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScSecCoolOut__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Mapped on write and mapped again on read.
                if (_NvoScSecCoolOut__UCPTsccCtrlValue_BV != null) _NvoScSecCoolOut__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScSecCoolOut__UCPTsccCtrlValue_IsAvailable
        {
            get { return (_NvoScSecCoolOut__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScSecCoolOut__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScSecCoolOut__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScSecCoolOut__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScSecCoolOut__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Requires NvoScSecCoolOut__UCPTsccCtrlValue_IsAvailable to be true.
                return _NvoScSecCoolOut__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScAuxCoolOut__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScAuxCoolOut</value>
        [ValteVel(Import = true)]
        public byte NvoScAuxCoolOut__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Falls back to 0 when unbacked; otherwise converts and maps.
                if (_NvoScAuxCoolOut__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScAuxCoolOut__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // The mapped byte is stored only when the backing object exists.
                if (_NvoScAuxCoolOut__UCPTsccCtrlValue_BV != null) _NvoScAuxCoolOut__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScAuxCoolOut__UCPTsccCtrlValue_IsAvailable
        {
            get { return (_NvoScAuxCoolOut__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScAuxCoolOut__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScAuxCoolOut__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScAuxCoolOut__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScAuxCoolOut__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Not guarded against a null backing object.
                return _NvoScAuxCoolOut__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScFanSpeed__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScFanSpeed</value>
        [ValteVel(Import = true)]
        public byte NvoScFanSpeed__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Convert.ToByte rounds a fractional stored value, so 6.5 becomes 6, then
                // ToMan_Control_Tbyte maps the result.
                if (_NvoScFanSpeed__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScFanSpeed__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Dropped silently when unbacked; mapped through ToMan_Control_Tbyte when stored.
                if (_NvoScFanSpeed__UCPTsccCtrlValue_BV != null) _NvoScFanSpeed__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScFanSpeed__UCPTsccCtrlValue_IsAvailable
        {
            get { return (_NvoScFanSpeed__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScFanSpeed__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScFanSpeed__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScFanSpeed__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScFanSpeed__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Throws NullReferenceException when NvoScFanSpeed__UCPTsccCtrlValue_IsAvailable
                // is false.
                return _NvoScFanSpeed__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #region NvoScDamper__UCPTsccCtrlValue
        /// <summary>
        /// Sets configuration of ucpt value which transfers value via Modbus
        /// </summary>
        /// <value>configuration for value NvoScDamper</value>
        [ValteVel(Import = true)]
        public byte NvoScDamper__UCPTsccCtrlValue
        {
            get
            {
                byte retVal = (byte)0;
                // Uses the same two-step read as the other control values: byte conversion with an
                // overflow check, then the mapping.
                if (_NvoScDamper__UCPTsccCtrlValue_BV != null) retVal = BaseLNSEnums.ToMan_Control_Tbyte(Convert.ToByte(_NvoScDamper__UCPTsccCtrlValue_BV.Value));
                return retVal;
            }
            set
            {
                // Stores the mapped byte, so the getter's second mapping determines what a caller
                // reads back.
                if (_NvoScDamper__UCPTsccCtrlValue_BV != null) _NvoScDamper__UCPTsccCtrlValue_BV.Value = BaseLNSEnums.ToMan_Control_Tbyte(value);
            }
        }

        public bool NvoScDamper__UCPTsccCtrlValue_IsAvailable
        {
            // Guards the damper control value the same way the other regions are guarded.
            get { return (_NvoScDamper__UCPTsccCtrlValue_BV != null); }
        }

        public BusinessEnums.DataAccess NvoScDamper__UCPTsccCtrlValue_AccessPermission
        {
            get
            {
                if (_NvoScDamper__UCPTsccCtrlValue_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoScDamper__UCPTsccCtrlValue_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NvoScDamper__UCPTsccCtrlValue_FunctionEntity
        {
            get
            {
                // Requires a non-null backing object, like every FunctionEntity getter in this
                // file.
                return _NvoScDamper__UCPTsccCtrlValue_BV.FunctionEntity;
            }
        }
        #endregion

        #endregion netvalues

        #region nci variables

        #region NvoScHeatOutput__SCPTnvTypeListe

        /// <summary>
        /// generic temp input. Defines type of NVO and Modbus behaviour 
        /// </summary>
        /// <value>name of NviScHeatOutput type</value>
        [ValteVel(ExportOnly = true, NVType = true)]
        public string NvoScHeatOutput__SCPTnvType
        {
            get
            {
                // Reads through the list property below, so it reflects whatever selection that
                // list currently holds. There is no setter and no null check, so a null list makes
                // this throw NullReferenceException.
                return NvoScHeatOutput__SCPTnvTypeListe.GetSelectedName();
            }
        }

        /// <summary>
        /// Shows the list. Do not use property if only the selected element is required.
        /// </summary>
        /// <value>List of possible NvoScHeatOutput types</value>
        public BaseLNSSCPTnvTypeListe NvoScHeatOutput__SCPTnvTypeListe
        {
            // Returns the backing field as stored, with no fallback for null; the name property
            // above depends on this returning a list.
            get { return _NvoScHeatOutput__SCPTnvTypeListe; }
        }

        #endregion

        #endregion
    }
}
