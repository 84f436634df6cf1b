/*
 * Exposes a set of controller configuration values as typed properties. Each one reads and writes
 * through a private backing object whose name ends in _BV. For most settings, companion properties
 * report whether the backing object exists, its lower and upper limits, its null value, its step
 * and its access permission. A caller would normally check _IsAvailable, read the limits and step,
 * and then get or set the value. A null backing object means the setting is absent. In that case
 * getters return fixed defaults and setters do nothing. The exception is the _FunctionEntity
 * properties, which have no null check.
 */
using System;

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        /// <summary>
        /// Reads and writes the stored value through its backing object, converting to int with
        /// Convert.ToInt32. If Value holds a fractional number, it is rounded to nearest with ties
        /// to even, so 2.5 gives 2 and 3.5 gives 4. A number outside the int range throws
        /// OverflowException. When the backing object is null, the getter returns 0, which looks
        /// the same as a stored 0.
        /// </summary>
        [ValteVel(Import = true)] public int UCPTstartOptParams_CoolRate_HighTemp
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptParams_CoolRate_HighTemp_BV.Value);
            }
            set
            {
                // A write to an absent setting is dropped without an exception or return flag. A
                // caller that needs the write to stick must test _IsAvailable first.
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV != null)
                    _UCPTstartOptParams_CoolRate_HighTemp_BV.Value = value;
            }
        }

        /// <summary>
        /// This is the only member that separates an absent setting from one whose value or limits
        /// really are 0. It is true exactly when the backing object exists.
        /// </summary>
        public bool UCPTstartOptParams_CoolRate_HighTemp_IsAvailable
        {
            get { return _UCPTstartOptParams_CoolRate_HighTemp_BV != null; }
        }

        /// <summary>
        /// The lower limit goes through the same Convert.ToInt32 rounding as the value, so a limit
        /// of 1.5 reads as 2. When the setting is absent, both this and MaxValue return 0, giving
        /// the range 0..0 rather than an error.
        /// </summary>
        public int UCPTstartOptParams_CoolRate_HighTemp_MinValue
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptParams_CoolRate_HighTemp_BV.MinValue);
            }
        }

        public int UCPTstartOptParams_CoolRate_HighTemp_MaxValue
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptParams_CoolRate_HighTemp_BV.MaxValue);
            }
        }

        /// <summary>
        /// Passed through Convert.ToInt32 like the value and limits. It falls back to 0 when the
        /// backing object is null, so a 0 here may mean either an absent setting or a real null
        /// value of 0.
        /// </summary>
        public int UCPTstartOptParams_CoolRate_HighTemp_NullValue
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptParams_CoolRate_HighTemp_BV.NullValue);
            }
        }

        /// <summary>
        /// The fallback is 1, not 0, so an absent setting never reports a step of zero. A present
        /// step is still rounded by Convert.ToInt32, so a fractional step of 0.5 becomes 0 under
        /// ties-to-even, while 1.5 becomes 2.
        /// </summary>
        public int UCPTstartOptParams_CoolRate_HighTemp_Step
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return 1;
                return Convert.ToInt32(_UCPTstartOptParams_CoolRate_HighTemp_BV.Step);
            }
        }

        /// <summary>
        /// Passes the backing object's permission through unchanged. An absent setting reports
        /// DataAccess.None instead of throwing.
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOptParams_CoolRate_HighTemp_AccessPermission
        {
            get
            {
                if (_UCPTstartOptParams_CoolRate_HighTemp_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTstartOptParams_CoolRate_HighTemp_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This int value follows the same pattern as the one above: Convert.ToInt32 on read,
        /// write-through only when the backing object exists, and 0 when it is absent.
        /// </summary>
        [ValteVel(Import = true)] public int UCPTstartOptRates_HeatRate
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_HeatRate_BV.Value);
            }
            set
            {
                if (_UCPTstartOptRates_HeatRate_BV != null)
                    _UCPTstartOptRates_HeatRate_BV.Value = value;
            }
        }

        /// <summary>
        /// True exactly when the backing object exists. Use it to tell a real 0 from the fallback 0
        /// that the value and limit getters return.
        /// </summary>
        public bool UCPTstartOptRates_HeatRate_IsAvailable
        {
            get { return _UCPTstartOptRates_HeatRate_BV != null; }
        }

        /// <summary>
        /// The limit is rounded to int the same way as the value, and is 0 when the setting is
        /// absent.
        /// </summary>
        public int UCPTstartOptRates_HeatRate_MinValue
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_HeatRate_BV.MinValue);
            }
        }

        public int UCPTstartOptRates_HeatRate_MaxValue
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_HeatRate_BV.MaxValue);
            }
        }

        public int UCPTstartOptRates_HeatRate_NullValue
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_HeatRate_BV.NullValue);
            }
        }

        /// <summary>
        /// Falls back to 1 when absent. A fractional step from the backing object is rounded by
        /// Convert.ToInt32.
        /// </summary>
        public int UCPTstartOptRates_HeatRate_Step
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return 1;
                return Convert.ToInt32(_UCPTstartOptRates_HeatRate_BV.Step);
            }
        }

        /// <summary>
        /// Returns DataAccess.None when the backing object is null, so an absent setting never
        /// appears readable or writable.
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartOptRates_HeatRate_AccessPermission
        {
            get
            {
                if (_UCPTstartOptRates_HeatRate_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTstartOptRates_HeatRate_BV.AccessPermission;
            }
        }

        /// <summary>
        /// A third int value with the same conversion and absent-setting behaviour as the two
        /// above. An out-of-range Value throws OverflowException on read.
        /// </summary>
        [ValteVel(Import = true)] public int UCPTstartOptRates_CoolRate
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_CoolRate_BV.Value);
            }
            set
            {
                if (_UCPTstartOptRates_CoolRate_BV != null)
                    _UCPTstartOptRates_CoolRate_BV.Value = value;
            }
        }

        /// <summary>
        /// True exactly when the backing object exists.
        /// </summary>
        public bool UCPTstartOptRates_CoolRate_IsAvailable
        {
            get { return _UCPTstartOptRates_CoolRate_BV != null; }
        }

        public int UCPTstartOptRates_CoolRate_MinValue
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_CoolRate_BV.MinValue);
            }
        }

        public int UCPTstartOptRates_CoolRate_MaxValue
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_CoolRate_BV.MaxValue);
            }
        }

        public int UCPTstartOptRates_CoolRate_NullValue
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTstartOptRates_CoolRate_BV.NullValue);
            }
        }

        /// <summary>
        /// Falls back to 1 rather than 0 when the setting is absent.
        /// </summary>
        public int UCPTstartOptRates_CoolRate_Step
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return 1;
                return Convert.ToInt32(_UCPTstartOptRates_CoolRate_BV.Step);
            }
        }

        public BusinessEnums.DataAccess UCPTstartOptRates_CoolRate_AccessPermission
        {
            get
            {
                if (_UCPTstartOptRates_CoolRate_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTstartOptRates_CoolRate_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This byte-valued mode starts from 0 and keeps that value when the backing object is
        /// null. Convert.ToByte throws OverflowException for anything outside 0..255, such as 256
        /// or -1, and rounds a fractional Value ties-to-even. Its companions are availability,
        /// access permission and function entity only; there are no limit or step members.
        /// </summary>
        [ValteVel(Import = true)] public byte UCPTnightPrgMode
        {
            get
            {
                byte value = 0;
                if (_UCPTnightPrgMode_BV != null)
                    value = Convert.ToByte(_UCPTnightPrgMode_BV.Value);
                return value;
            }
            set
            {
                // Nothing in this setter checks the byte against a range before it is written to
                // Value.
                if (_UCPTnightPrgMode_BV != null)
                    _UCPTnightPrgMode_BV.Value = value;
            }
        }

        /// <summary>
        /// True exactly when the backing object exists. It must be true before
        /// UCPTnightPrgMode_FunctionEntity is read.
        /// </summary>
        public bool UCPTnightPrgMode_IsAvailable
        {
            get { return _UCPTnightPrgMode_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTnightPrgMode_AccessPermission
        {
            get
            {
                if (_UCPTnightPrgMode_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTnightPrgMode_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Reads the backing object without a null check, so it throws NullReferenceException
        /// whenever UCPTnightPrgMode_IsAvailable is false.
        /// </summary>
        public ValteVelFunctionEntity UCPTnightPrgMode_FunctionEntity
        {
            get { return _UCPTnightPrgMode_BV.FunctionEntity; }
        }

        /// <summary>
        /// This float value is read with Convert.ToSingle, so a double held in Value is narrowed to
        /// float precision. A write stores the float as given. An absent setting reads as 0 and
        /// ignores writes.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTdeltaTempNightP
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTdeltaTempNightP_BV.Value);
            }
            set
            {
                if (_UCPTdeltaTempNightP_BV != null)
                    _UCPTdeltaTempNightP_BV.Value = value;
            }
        }

        public bool UCPTdeltaTempNightP_IsAvailable
        {
            get { return _UCPTdeltaTempNightP_BV != null; }
        }

        /// <summary>
        /// The float limits are returned without Convert, so no rounding happens here, unlike the
        /// int properties above. The backing MinValue is used directly as a float.
        /// </summary>
        public float UCPTdeltaTempNightP_MinValue
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return 0;
                return _UCPTdeltaTempNightP_BV.MinValue;
            }
        }

        public float UCPTdeltaTempNightP_MaxValue
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return 0;
                return _UCPTdeltaTempNightP_BV.MaxValue;
            }
        }

        /// <summary>
        /// Returned as is from the backing object, or 0 when the setting is absent.
        /// </summary>
        public float UCPTdeltaTempNightP_NullValue
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return 0;
                return _UCPTdeltaTempNightP_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 when absent. A present step is returned unchanged, so fractional steps
        /// such as 0.5 survive here, whereas the int properties round them.
        /// </summary>
        public float UCPTdeltaTempNightP_Step
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return 1;
                return _UCPTdeltaTempNightP_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTdeltaTempNightP_AccessPermission
        {
            get
            {
                if (_UCPTdeltaTempNightP_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTdeltaTempNightP_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Has no null check, so it throws NullReferenceException unless
        /// UCPTdeltaTempNightP_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTdeltaTempNightP_FunctionEntity
        {
            get { return _UCPTdeltaTempNightP_BV.FunctionEntity; }
        }

        /// <summary>
        /// This float value uses the same pattern: Convert.ToSingle on read, write-through when
        /// present, and 0 and ignored writes when absent.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanOnNightPurge
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanOnNightPurge_BV.Value);
            }
            set
            {
                if (_UCPTfanOnNightPurge_BV != null)
                    _UCPTfanOnNightPurge_BV.Value = value;
            }
        }

        public bool UCPTfanOnNightPurge_IsAvailable
        {
            get { return _UCPTfanOnNightPurge_BV != null; }
        }

        /// <summary>
        /// The limits and null value below come straight from the backing object as floats, each
        /// falling back to 0.
        /// </summary>
        public float UCPTfanOnNightPurge_MinValue
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return 0;
                return _UCPTfanOnNightPurge_BV.MinValue;
            }
        }

        public float UCPTfanOnNightPurge_MaxValue
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return 0;
                return _UCPTfanOnNightPurge_BV.MaxValue;
            }
        }

        public float UCPTfanOnNightPurge_NullValue
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return 0;
                return _UCPTfanOnNightPurge_BV.NullValue;
            }
        }

        /// <summary>
        /// The step falls back to 1 rather than 0.
        /// </summary>
        public float UCPTfanOnNightPurge_Step
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return 1;
                return _UCPTfanOnNightPurge_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanOnNightPurge_AccessPermission
        {
            get
            {
                if (_UCPTfanOnNightPurge_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanOnNightPurge_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This byte selector starts from 255, the largest byte, so an absent setting reads as 255
        /// rather than 0. A stored 255 looks identical, so only the matching _IsAvailable tells
        /// them apart. Convert.ToByte throws OverflowException if Value lies outside 0..255.
        /// </summary>
        [ValteVel(Import = true)] public byte UCPTsettingHystHigh_Function
        {
            get
            {
                byte value = 255;
                if (_UCPTsettingHystHigh_Function_BV != null)
                    value = Convert.ToByte(_UCPTsettingHystHigh_Function_BV.Value);
                return value;
            }
            set
            {
                // The write is ignored when the backing object is null. No range check happens
                // here.
                if (_UCPTsettingHystHigh_Function_BV != null)
                    _UCPTsettingHystHigh_Function_BV.Value = value;
            }
        }

        /// <summary>
        /// This is the only way to tell the 255 fallback from a stored 255.
        /// </summary>
        public bool UCPTsettingHystHigh_Function_IsAvailable
        {
            get { return _UCPTsettingHystHigh_Function_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTsettingHystHigh_Function_AccessPermission
        {
            get
            {
                if (_UCPTsettingHystHigh_Function_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTsettingHystHigh_Function_BV.AccessPermission;
            }
        }

        /// <summary>
        /// The float setting paired with the selector above, kept in its own backing object. Either
        /// can be present without the other, so each has its own availability check.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTsettingHystHigh_Setting
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTsettingHystHigh_Setting_BV.Value);
            }
            set
            {
                if (_UCPTsettingHystHigh_Setting_BV != null)
                    _UCPTsettingHystHigh_Setting_BV.Value = value;
            }
        }

        public bool UCPTsettingHystHigh_Setting_IsAvailable
        {
            get { return _UCPTsettingHystHigh_Setting_BV != null; }
        }

        public float UCPTsettingHystHigh_Setting_MinValue
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystHigh_Setting_BV.MinValue;
            }
        }

        public float UCPTsettingHystHigh_Setting_MaxValue
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystHigh_Setting_BV.MaxValue;
            }
        }

        public float UCPTsettingHystHigh_Setting_NullValue
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystHigh_Setting_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 when absent. Otherwise the backing step is returned unrounded.
        /// </summary>
        public float UCPTsettingHystHigh_Setting_Step
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return 1;
                return _UCPTsettingHystHigh_Setting_BV.Step;
            }
        }

        /// <summary>
        /// An absent setting reports DataAccess.None.
        /// </summary>
        public BusinessEnums.DataAccess UCPTsettingHystHigh_Setting_AccessPermission
        {
            get
            {
                if (_UCPTsettingHystHigh_Setting_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTsettingHystHigh_Setting_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This selector also falls back to 255 when its backing object is null. The mode and level
        /// bytes in this file fall back to 0 instead.
        /// </summary>
        [ValteVel(Import = true)] public byte UCPTsettingHystLow_Function
        {
            get
            {
                byte value = 255;
                if (_UCPTsettingHystLow_Function_BV != null)
                    value = Convert.ToByte(_UCPTsettingHystLow_Function_BV.Value);
                return value;
            }
            set
            {
                if (_UCPTsettingHystLow_Function_BV != null)
                    _UCPTsettingHystLow_Function_BV.Value = value;
            }
        }

        /// <summary>
        /// Needed to tell the 255 fallback from a stored 255.
        /// </summary>
        public bool UCPTsettingHystLow_Function_IsAvailable
        {
            get { return _UCPTsettingHystLow_Function_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTsettingHystLow_Function_AccessPermission
        {
            get
            {
                if (_UCPTsettingHystLow_Function_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTsettingHystLow_Function_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This float setting has its own backing object, separate from the selector above.
        /// Convert.ToSingle is used on read, and the value is 0 when absent.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTsettingHystLow_Setting
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTsettingHystLow_Setting_BV.Value);
            }
            set
            {
                if (_UCPTsettingHystLow_Setting_BV != null)
                    _UCPTsettingHystLow_Setting_BV.Value = value;
            }
        }

        public bool UCPTsettingHystLow_Setting_IsAvailable
        {
            get { return _UCPTsettingHystLow_Setting_BV != null; }
        }

        public float UCPTsettingHystLow_Setting_MinValue
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystLow_Setting_BV.MinValue;
            }
        }

        public float UCPTsettingHystLow_Setting_MaxValue
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystLow_Setting_BV.MaxValue;
            }
        }

        public float UCPTsettingHystLow_Setting_NullValue
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return 0;
                return _UCPTsettingHystLow_Setting_BV.NullValue;
            }
        }

        /// <summary>
        /// The fallback step of 1 applies only when the backing object is null.
        /// </summary>
        public float UCPTsettingHystLow_Setting_Step
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return 1;
                return _UCPTsettingHystLow_Setting_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTsettingHystLow_Setting_AccessPermission
        {
            get
            {
                if (_UCPTsettingHystLow_Setting_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTsettingHystLow_Setting_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This byte mode falls back to 0, not 255. Convert.ToByte throws OverflowException for a
        /// Value outside 0..255.
        /// </summary>
        [ValteVel(Import = true)] public byte UCPTfanMode
        {
            get
            {
                byte value = 0;
                if (_UCPTfanMode_BV != null)
                    value = Convert.ToByte(_UCPTfanMode_BV.Value);
                return value;
            }
            set
            {
                if (_UCPTfanMode_BV != null)
                    _UCPTfanMode_BV.Value = value;
            }
        }

        public bool UCPTfanMode_IsAvailable
        {
            get { return _UCPTfanMode_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTfanMode_AccessPermission
        {
            get
            {
                if (_UCPTfanMode_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanMode_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Has no null check, so it throws NullReferenceException when UCPTfanMode_IsAvailable is
        /// false.
        /// </summary>
        public ValteVelFunctionEntity UCPTfanMode_FunctionEntity
        {
            get { return _UCPTfanMode_BV.FunctionEntity; }
        }

        /// <summary>
        /// This byte value falls back to 0 when absent. Writes are dropped without notice in that
        /// case. It has no limit or step companions, so any range checking must happen elsewhere.
        /// </summary>
        [ValteVel(Import = true)] public byte UCPTdiscLevels
        {
            get
            {
                byte value = 0;
                if (_UCPTdiscLevels_BV != null)
                    value = Convert.ToByte(_UCPTdiscLevels_BV.Value);
                return value;
            }
            set
            {
                if (_UCPTdiscLevels_BV != null)
                    _UCPTdiscLevels_BV.Value = value;
            }
        }

        public bool UCPTdiscLevels_IsAvailable
        {
            get { return _UCPTdiscLevels_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdiscLevels_AccessPermission
        {
            get
            {
                if (_UCPTdiscLevels_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTdiscLevels_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This float value is read through Convert.ToSingle. It is 0 and ignores writes when the
        /// backing object is null.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTminRuntime
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTminRuntime_BV.Value);
            }
            set
            {
                if (_UCPTminRuntime_BV != null)
                    _UCPTminRuntime_BV.Value = value;
            }
        }

        public bool UCPTminRuntime_IsAvailable
        {
            get { return _UCPTminRuntime_BV != null; }
        }

        public float UCPTminRuntime_MinValue
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return 0;
                return _UCPTminRuntime_BV.MinValue;
            }
        }

        public float UCPTminRuntime_MaxValue
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return 0;
                return _UCPTminRuntime_BV.MaxValue;
            }
        }

        public float UCPTminRuntime_NullValue
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return 0;
                return _UCPTminRuntime_BV.NullValue;
            }
        }

        /// <summary>
        /// The step falls back to 1. A present backing step is returned unchanged.
        /// </summary>
        public float UCPTminRuntime_Step
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return 1;
                return _UCPTminRuntime_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTminRuntime_AccessPermission
        {
            get
            {
                if (_UCPTminRuntime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTminRuntime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// This float value follows the same read, write and absent-setting rules as the other
        /// float settings here.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanHyst
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanHyst_BV.Value);
            }
            set
            {
                if (_UCPTfanHyst_BV != null)
                    _UCPTfanHyst_BV.Value = value;
            }
        }

        public bool UCPTfanHyst_IsAvailable
        {
            get { return _UCPTfanHyst_BV != null; }
        }

        public float UCPTfanHyst_MinValue
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return 0;
                return _UCPTfanHyst_BV.MinValue;
            }
        }

        public float UCPTfanHyst_MaxValue
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return 0;
                return _UCPTfanHyst_BV.MaxValue;
            }
        }

        public float UCPTfanHyst_NullValue
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return 0;
                return _UCPTfanHyst_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 when the setting is absent.
        /// </summary>
        public float UCPTfanHyst_Step
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return 1;
                return _UCPTfanHyst_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanHyst_AccessPermission
        {
            get
            {
                if (_UCPTfanHyst_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanHyst_BV.AccessPermission;
            }
        }

        /// <summary>
        /// The value, limits, null value and step for this stage all come from one backing object.
        /// Only this stage and Stage2 in this file also allow the maximum to be changed.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanGradiation_Stage1
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanGradiation_Stage1_BV.Value);
            }
            set
            {
                if (_UCPTfanGradiation_Stage1_BV != null)
                    _UCPTfanGradiation_Stage1_BV.Value = value;
            }
        }

        public bool UCPTfanGradiation_Stage1_IsAvailable
        {
            get { return _UCPTfanGradiation_Stage1_BV != null; }
        }

        public float UCPTfanGradiation_Stage1_MinValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage1_BV.MinValue;
            }
        }

        public float UCPTfanGradiation_Stage1_MaxValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage1_BV.MaxValue;
            }
            // Forwards the new maximum together with the negated current step. For example, with a
            // step of 0.5 and a new maximum of 30, the call is ChangeMaxValue(30, -0.5). Inside
            // this null-checked branch the public Step property returns the backing object's own
            // step, never the fallback 1. An absent setting ignores the write.
            set
            {
                if (_UCPTfanGradiation_Stage1_BV != null)
                    _UCPTfanGradiation_Stage1_BV.ChangeMaxValue(value, -UCPTfanGradiation_Stage1_Step);
            }
        }

        public float UCPTfanGradiation_Stage1_NullValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage1_BV.NullValue;
            }
        }

        public float UCPTfanGradiation_Stage1_Step
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return 1;
                return _UCPTfanGradiation_Stage1_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanGradiation_Stage1_AccessPermission
        {
            get
            {
                if (_UCPTfanGradiation_Stage1_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanGradiation_Stage1_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Has no null check, so it throws NullReferenceException when
        /// UCPTfanGradiation_Stage1_IsAvailable is false.
        /// </summary>
        public ValteVelFunctionEntity UCPTfanGradiation_Stage1_FunctionEntity
        {
            get { return _UCPTfanGradiation_Stage1_BV.FunctionEntity; }
        }

        /// <summary>
        /// The second stage value uses its own backing object, with the same Convert.ToSingle read
        /// and ignored writes when absent.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanGradiation_Stage2
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanGradiation_Stage2_BV.Value);
            }
            set
            {
                if (_UCPTfanGradiation_Stage2_BV != null)
                    _UCPTfanGradiation_Stage2_BV.Value = value;
            }
        }

        public bool UCPTfanGradiation_Stage2_IsAvailable
        {
            get { return _UCPTfanGradiation_Stage2_BV != null; }
        }

        public float UCPTfanGradiation_Stage2_MinValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage2_BV.MinValue;
            }
        }

        public float UCPTfanGradiation_Stage2_MaxValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage2_BV.MaxValue;
            }
            // Same forwarding as Stage1, using this stage's own step. For a step of 1 and a new
            // maximum of 40, the call is ChangeMaxValue(40, -1).
            set
            {
                if (_UCPTfanGradiation_Stage2_BV != null)
                    _UCPTfanGradiation_Stage2_BV.ChangeMaxValue(value, -UCPTfanGradiation_Stage2_Step);
            }
        }

        public float UCPTfanGradiation_Stage2_NullValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage2_BV.NullValue;
            }
        }

        public float UCPTfanGradiation_Stage2_Step
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return 1;
                return _UCPTfanGradiation_Stage2_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanGradiation_Stage2_AccessPermission
        {
            get
            {
                if (_UCPTfanGradiation_Stage2_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanGradiation_Stage2_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Throws NullReferenceException unless UCPTfanGradiation_Stage2_IsAvailable is true,
        /// because there is no null check.
        /// </summary>
        public ValteVelFunctionEntity UCPTfanGradiation_Stage2_FunctionEntity
        {
            get { return _UCPTfanGradiation_Stage2_BV.FunctionEntity; }
        }

        /// <summary>
        /// The third stage value. Its MaxValue below has only a getter, so its maximum cannot be
        /// changed through this class, unlike Stage1 and Stage2.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanGradiation_Stage3
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanGradiation_Stage3_BV.Value);
            }
            set
            {
                if (_UCPTfanGradiation_Stage3_BV != null)
                    _UCPTfanGradiation_Stage3_BV.Value = value;
            }
        }

        public bool UCPTfanGradiation_Stage3_IsAvailable
        {
            get { return _UCPTfanGradiation_Stage3_BV != null; }
        }

        public float UCPTfanGradiation_Stage3_MinValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage3_BV.MinValue;
            }
        }

        /// <summary>
        /// Read-only. Returns the backing maximum, or 0 when absent.
        /// </summary>
        public float UCPTfanGradiation_Stage3_MaxValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage3_BV.MaxValue;
            }
        }

        public float UCPTfanGradiation_Stage3_NullValue
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return 0;
                return _UCPTfanGradiation_Stage3_BV.NullValue;
            }
        }

        public float UCPTfanGradiation_Stage3_Step
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return 1;
                return _UCPTfanGradiation_Stage3_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanGradiation_Stage3_AccessPermission
        {
            get
            {
                if (_UCPTfanGradiation_Stage3_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanGradiation_Stage3_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Has no null check, so it throws NullReferenceException when
        /// UCPTfanGradiation_Stage3_IsAvailable is false.
        /// </summary>
        public ValteVelFunctionEntity UCPTfanGradiation_Stage3_FunctionEntity
        {
            get { return _UCPTfanGradiation_Stage3_BV.FunctionEntity; }
        }

        /// <summary>
        /// A float value with the same pattern as the stage values: Convert.ToSingle on read, 0
        /// when absent, and writes dropped when absent.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTfanGradiation_Hyst
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTfanGradiation_Hyst_BV.Value);
            }
            set
            {
                if (_UCPTfanGradiation_Hyst_BV != null)
                    _UCPTfanGradiation_Hyst_BV.Value = value;
            }
        }

        public bool UCPTfanGradiation_Hyst_IsAvailable
        {
            get { return _UCPTfanGradiation_Hyst_BV != null; }
        }

        public float UCPTfanGradiation_Hyst_MinValue
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return 0;
                return _UCPTfanGradiation_Hyst_BV.MinValue;
            }
        }

        public float UCPTfanGradiation_Hyst_MaxValue
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return 0;
                return _UCPTfanGradiation_Hyst_BV.MaxValue;
            }
        }

        public float UCPTfanGradiation_Hyst_NullValue
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return 0;
                return _UCPTfanGradiation_Hyst_BV.NullValue;
            }
        }

        /// <summary>
        /// The step falls back to 1 when the backing object is null.
        /// </summary>
        public float UCPTfanGradiation_Hyst_Step
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return 1;
                return _UCPTfanGradiation_Hyst_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTfanGradiation_Hyst_AccessPermission
        {
            get
            {
                if (_UCPTfanGradiation_Hyst_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTfanGradiation_Hyst_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Requires UCPTfanGradiation_Hyst_IsAvailable to be true; otherwise reading the backing
        /// object throws NullReferenceException.
        /// </summary>
        public ValteVelFunctionEntity UCPTfanGradiation_Hyst_FunctionEntity
        {
            get { return _UCPTfanGradiation_Hyst_BV.FunctionEntity; }
        }

        /// <summary>
        /// A float value with the same absent-setting behaviour. Its companions below cover
        /// availability, minimum, maximum and null value.
        /// </summary>
        [ValteVel(Import = true)] public float UCPTsummerComp_Min_Temp
        {
            get
            {
                if (_UCPTsummerComp_Min_Temp_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTsummerComp_Min_Temp_BV.Value);
            }
            set
            {
                if (_UCPTsummerComp_Min_Temp_BV != null)
                    _UCPTsummerComp_Min_Temp_BV.Value = value;
            }
        }

        public bool UCPTsummerComp_Min_Temp_IsAvailable
        {
            get { return _UCPTsummerComp_Min_Temp_BV != null; }
        }

        /// <summary>
        /// Returned without conversion, or 0 when the setting is absent. Together with MaxValue,
        /// this gives the range 0..0 for an absent setting.
        /// </summary>
        public float UCPTsummerComp_Min_Temp_MinValue
        {
            get
            {
                if (_UCPTsummerComp_Min_Temp_BV == null)
                    return 0;
                return _UCPTsummerComp_Min_Temp_BV.MinValue;
            }
        }

        public float UCPTsummerComp_Min_Temp_MaxValue
        {
            get
            {
                if (_UCPTsummerComp_Min_Temp_BV == null)
                    return 0;
                return _UCPTsummerComp_Min_Temp_BV.MaxValue;
            }
        }

        /// <summary>
        /// Falls back to 0 when the backing object is null, so a 0 here does not prove that a null
        /// value of 0 is configured.
        /// </summary>
        public float UCPTsummerComp_Min_Temp_NullValue
        {
            get
            {
                if (_UCPTsummerComp_Min_Temp_BV == null)
                    return 0;
                return _UCPTsummerComp_Min_Temp_BV.NullValue;
            }
        }
    }
}
