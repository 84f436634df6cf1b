/*
 * Exposes a series of configuration values as typed properties, each backed by a private object
 * whose field name ends in _BV and which carries the value along with its MinValue, MaxValue,
 * NullValue, Step, AccessPermission and FunctionEntity. Most groups follow one pattern: a value
 * property converts the backing object's Value to float, int or byte on read and writes straight
 * into Value on set, while companion properties report availability and metadata. When a backing
 * object is null, value, bound and null-value getters fall back to 0, Step to 1 and
 * AccessPermission to DataAccess.None, and every setter does nothing. The FunctionEntity getters
 * differ from the rest because they dereference the backing object with no null check. All these
 * accessors share the backing fields as their state, and this part of the class reads those fields
 * but never reassigns them.
 */
using System;

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        #region Property´s

        //UCPTsummerComp_Min_Temp_BV
        public float UCPTsummerComp_Min_Temp_Step
        {
            // Step falls back to 1 rather than 0 when the backing object is absent, and every Step
            // getter here does the same, so a step of 1 does not by itself show that the setting
            // exists; only the matching IsAvailable tells that apart.
            get { return (this._UCPTsummerComp_Min_Temp_BV == null) ? 1 : this._UCPTsummerComp_Min_Temp_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTsummerComp_Min_Temp_AccessPermission
        {
            // A missing backing object reads as DataAccess.None instead of throwing, so a caller
            // asking for permission on an absent setting gets the most restrictive answer the enum
            // offers here rather than an exception.
            get { return (this._UCPTsummerComp_Min_Temp_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTsummerComp_Min_Temp_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTsummerComp_Min_Temp_FunctionEntity
        {
            // Reads the backing object with no null check, unlike the accessors above it, so it
            // needs _UCPTsummerComp_Min_Temp_BV to be non-null; with a null field this getter
            // raises NullReferenceException instead of returning a default.
            get { return this._UCPTsummerComp_Min_Temp_BV.FunctionEntity; }
        }

        //UCPTsummerComp_Max_Temp_BV
        [ValteVel(Import = true)]
        public float UCPTsummerComp_Max_Temp
        {
            // Convert.ToSingle turns the stored Value into a float; an absent backing object reads
            // as 0, which looks the same as a stored 0, so callers that care must check
            // UCPTsummerComp_Max_Temp_IsAvailable first.
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? 0 : Convert.ToSingle(this._UCPTsummerComp_Max_Temp_BV.Value); }
            // Assigns the float straight to Value without comparing it to MinValue or MaxValue
            // here; when the backing object is null the write is dropped silently and a later read
            // returns 0.
            set { if (this._UCPTsummerComp_Max_Temp_BV != null) this._UCPTsummerComp_Max_Temp_BV.Value = value; }
        }
        public Boolean UCPTsummerComp_Max_Temp_IsAvailable
        {
            // Availability is simply whether the backing object exists; it is the only property in
            // the group that separates a real setting from the 0 and 1 fallbacks the other getters
            // return.
            get { return this._UCPTsummerComp_Max_Temp_BV != null; }
        }
        public float UCPTsummerComp_Max_Temp_MinValue
        {
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? 0 : this._UCPTsummerComp_Max_Temp_BV.MinValue; }
            // The new minimum is not assigned directly but handed to ChangeMinValue together with
            // a fixed 0.1F second argument; this is the only MinValue with a setter in this part,
            // and like the other setters it does nothing when the backing object is null.
            set { if (this._UCPTsummerComp_Max_Temp_BV != null) this._UCPTsummerComp_Max_Temp_BV.ChangeMinValue(value, 0.1F); }
        }
        public float UCPTsummerComp_Max_Temp_MaxValue
        {
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? 0 : this._UCPTsummerComp_Max_Temp_BV.MaxValue; }
        }
        public float UCPTsummerComp_Max_Temp_NullValue
        {
            // NullValue is returned as the backing object reports it; with no backing object it
            // too becomes 0, the same fallback as Value and the bounds, so a 0 here is ambiguous
            // without the availability check.
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? 0 : this._UCPTsummerComp_Max_Temp_BV.NullValue; }
        }
        public float UCPTsummerComp_Max_Temp_Step
        {
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? 1 : this._UCPTsummerComp_Max_Temp_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTsummerComp_Max_Temp_AccessPermission
        {
            get { return (this._UCPTsummerComp_Max_Temp_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTsummerComp_Max_Temp_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTsummerComp_Max_Temp_FunctionEntity
        {
            // Same unchecked dereference as the other FunctionEntity getters, so read it only
            // while UCPTsummerComp_Max_Temp_IsAvailable is true.
            get { return this._UCPTsummerComp_Max_Temp_BV.FunctionEntity; }
        }

        //UCPTsummerComp_Max_Offset_BV
        [ValteVel(Import = true)]
        public float UCPTsummerComp_Max_Offset
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? 0 : Convert.ToSingle(this._UCPTsummerComp_Max_Offset_BV.Value); }
            set { if (this._UCPTsummerComp_Max_Offset_BV != null) this._UCPTsummerComp_Max_Offset_BV.Value = value; }
        }
        public Boolean UCPTsummerComp_Max_Offset_IsAvailable
        {
            get { return this._UCPTsummerComp_Max_Offset_BV != null; }
        }
        /// <summary>
        /// The offset's bounds are read-only through this class; of all the bounds here only the
        /// summer Max_Temp minimum and the winter Max_Temp maximum can be changed.
        /// </summary>
        public float UCPTsummerComp_Max_Offset_MinValue
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? 0 : this._UCPTsummerComp_Max_Offset_BV.MinValue; }
        }
        public float UCPTsummerComp_Max_Offset_MaxValue
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? 0 : this._UCPTsummerComp_Max_Offset_BV.MaxValue; }
        }
        public float UCPTsummerComp_Max_Offset_NullValue
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? 0 : this._UCPTsummerComp_Max_Offset_BV.NullValue; }
        }
        public float UCPTsummerComp_Max_Offset_Step
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? 1 : this._UCPTsummerComp_Max_Offset_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTsummerComp_Max_Offset_AccessPermission
        {
            get { return (this._UCPTsummerComp_Max_Offset_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTsummerComp_Max_Offset_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTsummerComp_Max_Offset_FunctionEntity
        {
            get { return this._UCPTsummerComp_Max_Offset_BV.FunctionEntity; }
        }

        //UCPTwinterComp_Min_Temp_BV
        [ValteVel(Import = true)]
        public float UCPTwinterComp_Min_Temp
        {
            // Float handling matches the summer values: read through Convert.ToSingle, written
            // directly to Value, and a missing backing object gives 0 on read and ignores writes.
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? 0 : Convert.ToSingle(this._UCPTwinterComp_Min_Temp_BV.Value); }
            set { if (this._UCPTwinterComp_Min_Temp_BV != null) this._UCPTwinterComp_Min_Temp_BV.Value = value; }
        }
        public Boolean UCPTwinterComp_Min_Temp_IsAvailable
        {
            get { return this._UCPTwinterComp_Min_Temp_BV != null; }
        }
        public float UCPTwinterComp_Min_Temp_MinValue
        {
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? 0 : this._UCPTwinterComp_Min_Temp_BV.MinValue; }
        }
        public float UCPTwinterComp_Min_Temp_MaxValue
        {
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? 0 : this._UCPTwinterComp_Min_Temp_BV.MaxValue; }
        }
        public float UCPTwinterComp_Min_Temp_NullValue
        {
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? 0 : this._UCPTwinterComp_Min_Temp_BV.NullValue; }
        }
        public float UCPTwinterComp_Min_Temp_Step
        {
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? 1 : this._UCPTwinterComp_Min_Temp_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTwinterComp_Min_Temp_AccessPermission
        {
            get { return (this._UCPTwinterComp_Min_Temp_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTwinterComp_Min_Temp_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTwinterComp_Min_Temp_FunctionEntity
        {
            // No null guard on this getter either; a null _UCPTwinterComp_Min_Temp_BV makes it
            // throw, so check UCPTwinterComp_Min_Temp_IsAvailable first.
            get { return this._UCPTwinterComp_Min_Temp_BV.FunctionEntity; }
        }
        //UCPTwinterComp_Max_Temp_BV
        [ValteVel(Import = true)]
        public float UCPTwinterComp_Max_Temp
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? 0 : Convert.ToSingle(this._UCPTwinterComp_Max_Temp_BV.Value); }
            set { if (this._UCPTwinterComp_Max_Temp_BV != null) this._UCPTwinterComp_Max_Temp_BV.Value = value; }
        }
        public Boolean UCPTwinterComp_Max_Temp_IsAvailable
        {
            get { return this._UCPTwinterComp_Max_Temp_BV != null; }
        }
        public float UCPTwinterComp_Max_Temp_MinValue
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? 0 : this._UCPTwinterComp_Max_Temp_BV.MinValue; }
        }
        public float UCPTwinterComp_Max_Temp_MaxValue
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? 0 : this._UCPTwinterComp_Max_Temp_BV.MaxValue; }
            // Counterpart of the summer Max_Temp MinValue setter: the new maximum goes to
            // ChangeMaxValue with a fixed -0.1F second argument instead of being assigned, and the
            // call is skipped when the backing object is null. It is the only MaxValue setter in
            // this part.
            set { if (this._UCPTwinterComp_Max_Temp_BV != null) this._UCPTwinterComp_Max_Temp_BV.ChangeMaxValue(value, -0.1F); }
        }
        public float UCPTwinterComp_Max_Temp_NullValue
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? 0 : this._UCPTwinterComp_Max_Temp_BV.NullValue; }
        }
        public float UCPTwinterComp_Max_Temp_Step
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? 1 : this._UCPTwinterComp_Max_Temp_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTwinterComp_Max_Temp_AccessPermission
        {
            get { return (this._UCPTwinterComp_Max_Temp_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTwinterComp_Max_Temp_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTwinterComp_Max_Temp_FunctionEntity
        {
            // Dereferences _UCPTwinterComp_Max_Temp_BV directly, so it throws when that field is
            // null; guard with UCPTwinterComp_Max_Temp_IsAvailable.
            get { return this._UCPTwinterComp_Max_Temp_BV.FunctionEntity; }
        }
        //UCPTwinterComp_Max_Offset_BV
        [ValteVel(Import = true)]
        public float UCPTwinterComp_Max_Offset
        {
            // Read with Convert.ToSingle like the other float settings; 0 on a missing backing
            // object, and the setter below ignores writes in that case.
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? 0 : Convert.ToSingle(this._UCPTwinterComp_Max_Offset_BV.Value); }
            set { if (this._UCPTwinterComp_Max_Offset_BV != null) this._UCPTwinterComp_Max_Offset_BV.Value = value; }
        }
        public Boolean UCPTwinterComp_Max_Offset_IsAvailable
        {
            get { return this._UCPTwinterComp_Max_Offset_BV != null; }
        }
        public float UCPTwinterComp_Max_Offset_MinValue
        {
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? 0 : this._UCPTwinterComp_Max_Offset_BV.MinValue; }
        }
        public float UCPTwinterComp_Max_Offset_MaxValue
        {
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? 0 : this._UCPTwinterComp_Max_Offset_BV.MaxValue; }
        }
        public float UCPTwinterComp_Max_Offset_NullValue
        {
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? 0 : this._UCPTwinterComp_Max_Offset_BV.NullValue; }
        }
        public float UCPTwinterComp_Max_Offset_Step
        {
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? 1 : this._UCPTwinterComp_Max_Offset_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTwinterComp_Max_Offset_AccessPermission
        {
            get { return (this._UCPTwinterComp_Max_Offset_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTwinterComp_Max_Offset_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTwinterComp_Max_Offset_FunctionEntity
        {
            // Unchecked like every FunctionEntity getter here; needs _UCPTwinterComp_Max_Offset_BV
            // to be non-null.
            get { return this._UCPTwinterComp_Max_Offset_BV.FunctionEntity; }
        }

        //UCPTwinterCompLvl_BV
        [ValteVel(Import = true)]
        public byte UCPTwinterCompLvl
        {
            get {
                // Starts from 0 and replaces it only when the backing object exists, so an absent
                // level reads as 0, matching the fallback of the other value getters.
                byte temp = 0;
                // Convert.ToByte turns the stored Value into a byte and throws OverflowException
                // for a number outside 0 to 255; the byte then passes through
                // BaseLNSEnums.ToWinter_Comp_Level_T before it is returned.
                if (this._UCPTwinterCompLvl_BV != null)
                    temp = BaseLNSEnums.ToWinter_Comp_Level_T(Convert.ToByte(this._UCPTwinterCompLvl_BV.Value));
                return temp;
            }
            // The setter also runs the byte through BaseLNSEnums.ToWinter_Comp_Level_T before
            // storing it, so the same conversion is applied on the way in and again on the way
            // out; a write followed by a read returns the written byte only if applying that
            // conversion twice gives back the original value.
            set { if (this._UCPTwinterCompLvl_BV != null) this._UCPTwinterCompLvl_BV.Value = BaseLNSEnums.ToWinter_Comp_Level_T(value); }
        }
        /// <summary>
        /// Unlike the float and int settings, the level exposes only availability and access
        /// permission in this part, with no bounds, null value or step.
        /// </summary>
        public Boolean UCPTwinterCompLvl_IsAvailable
        {
            get { return this._UCPTwinterCompLvl_BV != null; }
        }
        public BusinessEnums.DataAccess UCPTwinterCompLvl_AccessPermission
        {
            get { return (this._UCPTwinterCompLvl_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTwinterCompLvl_BV.AccessPermission; }
        }

        //SCPTbypassTime_BV
        [ValteVel(Import = true)]
        public int SCPTbypassTime
        {
            // Convert.ToInt32 reads Value as an int; a stored float or double with a fraction is
            // rounded to the nearest integer with halves going to even, so 2.5 reads as 2 and 3.5
            // as 4, and a number outside the int range throws OverflowException.
            get { return (this._SCPTbypassTime_BV == null) ? 0 : Convert.ToInt32(this._SCPTbypassTime_BV.Value); }
            // Stores the int unchanged; this setter does not compare it with
            // SCPTbypassTime_MinValue or SCPTbypassTime_MaxValue, and it does nothing when the
            // backing object is null.
            set { if (this._SCPTbypassTime_BV != null) this._SCPTbypassTime_BV.Value = value; }
        }
        public Boolean SCPTbypassTime_IsAvailable
        {
            get { return this._SCPTbypassTime_BV != null; }
        }
        public int SCPTbypassTime_MinValue
        {
            // Bounds are converted with Convert.ToInt32 as well, so a fractional bound is rounded
            // the same way: a MinValue of 0.5 becomes 0 and 1.5 becomes 2.
            get { return (this._SCPTbypassTime_BV == null) ? 0 : Convert.ToInt32(this._SCPTbypassTime_BV.MinValue); }
        }
        public int SCPTbypassTime_MaxValue
        {
            get { return (this._SCPTbypassTime_BV == null) ? 0 : Convert.ToInt32(this._SCPTbypassTime_BV.MaxValue); }
        }
        public int SCPTbypassTime_NullValue
        {
            get { return (this._SCPTbypassTime_BV == null) ? 0 : Convert.ToInt32(this._SCPTbypassTime_BV.NullValue); }
        }
        public int SCPTbypassTime_Step
        {
            // Step is rounded to an int too, so a stored step of 0.5 or less becomes 0 while 0.6
            // becomes 1; only the fallback for a missing backing object is fixed at 1.
            get { return (this._SCPTbypassTime_BV == null) ? 1 : Convert.ToInt32(this._SCPTbypassTime_BV.Step); }
        }
        public BusinessEnums.DataAccess SCPTbypassTime_AccessPermission
        {
            get { return (this._SCPTbypassTime_BV == null) ? BusinessEnums.DataAccess.None : this._SCPTbypassTime_BV.AccessPermission; }
        }

        //UCPTdutyCycle_OnTime_BV
        [ValteVel(Import = true)]
        public int UCPTdutyCycle_OnTime
        {
            // Each of the duty-cycle values has its own backing object, so one can be available
            // while another is not, and nothing here checks the on time against the two off times.
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OnTime_BV.Value); }
            set { if (this._UCPTdutyCycle_OnTime_BV != null) this._UCPTdutyCycle_OnTime_BV.Value = value; }
        }
        public Boolean UCPTdutyCycle_OnTime_IsAvailable
        {
            get { return this._UCPTdutyCycle_OnTime_BV != null; }
        }
        /// <summary>
        /// The same integer rounding described for the bypass-time bounds applies to these bounds,
        /// null value and step.
        /// </summary>
        public int UCPTdutyCycle_OnTime_MinValue
        {
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OnTime_BV.MinValue); }
        }
        public int UCPTdutyCycle_OnTime_MaxValue
        {
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OnTime_BV.MaxValue); }
        }
        public int UCPTdutyCycle_OnTime_NullValue
        {
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OnTime_BV.NullValue); }
        }
        public int UCPTdutyCycle_OnTime_Step
        {
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? 1 : Convert.ToInt32(this._UCPTdutyCycle_OnTime_BV.Step); }
        }
        public BusinessEnums.DataAccess UCPTdutyCycle_OnTime_AccessPermission
        {
            get { return (this._UCPTdutyCycle_OnTime_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTdutyCycle_OnTime_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTdutyCycle_OnTime_FunctionEntity
        {
            // No null check before FunctionEntity; requires _UCPTdutyCycle_OnTime_BV to be set,
            // otherwise a NullReferenceException is raised.
            get { return this._UCPTdutyCycle_OnTime_BV.FunctionEntity; }
        }

        //UCPTdutyCycle_OccOffTime_BV
        [ValteVel(Import = true)]
        public int UCPTdutyCycle_OccOffTime
        {
            // Same int read as the on time: Convert.ToInt32 with halves rounded to even, and 0
            // when the backing object is missing.
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OccOffTime_BV.Value); }
            set { if (this._UCPTdutyCycle_OccOffTime_BV != null) this._UCPTdutyCycle_OccOffTime_BV.Value = value; }
        }
        public Boolean UCPTdutyCycle_OccOffTime_IsAvailable
        {
            get { return this._UCPTdutyCycle_OccOffTime_BV != null; }
        }
        public int UCPTdutyCycle_OccOffTime_MinValue
        {
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OccOffTime_BV.MinValue); }
        }
        public int UCPTdutyCycle_OccOffTime_MaxValue
        {
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OccOffTime_BV.MaxValue); }
        }
        public int UCPTdutyCycle_OccOffTime_NullValue
        {
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_OccOffTime_BV.NullValue); }
        }
        public int UCPTdutyCycle_OccOffTime_Step
        {
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? 1 : Convert.ToInt32(this._UCPTdutyCycle_OccOffTime_BV.Step); }
        }
        public BusinessEnums.DataAccess UCPTdutyCycle_OccOffTime_AccessPermission
        {
            get { return (this._UCPTdutyCycle_OccOffTime_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTdutyCycle_OccOffTime_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTdutyCycle_OccOffTime_FunctionEntity
        {
            // Throws on a null _UCPTdutyCycle_OccOffTime_BV because FunctionEntity is read
            // directly; check UCPTdutyCycle_OccOffTime_IsAvailable first.
            get { return this._UCPTdutyCycle_OccOffTime_BV.FunctionEntity; }
        }

        //UCPTdutyCycle_UnoccOffTime_BV
        [ValteVel(Import = true)]
        public int UCPTdutyCycle_UnoccOffTime
        {
            // Behaves like the occupied off time but is read from and written to its own backing
            // object, so setting one does not change the other.
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_UnoccOffTime_BV.Value); }
            set { if (this._UCPTdutyCycle_UnoccOffTime_BV != null) this._UCPTdutyCycle_UnoccOffTime_BV.Value = value; }
        }
        public Boolean UCPTdutyCycle_UnoccOffTime_IsAvailable
        {
            get { return this._UCPTdutyCycle_UnoccOffTime_BV != null; }
        }
        public int UCPTdutyCycle_UnoccOffTime_MinValue
        {
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_UnoccOffTime_BV.MinValue); }
        }
        public int UCPTdutyCycle_UnoccOffTime_MaxValue
        {
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_UnoccOffTime_BV.MaxValue); }
        }
        public int UCPTdutyCycle_UnoccOffTime_NullValue
        {
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? 0 : Convert.ToInt32(this._UCPTdutyCycle_UnoccOffTime_BV.NullValue); }
        }
        public int UCPTdutyCycle_UnoccOffTime_Step
        {
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? 1 : Convert.ToInt32(this._UCPTdutyCycle_UnoccOffTime_BV.Step); }
        }
        public BusinessEnums.DataAccess UCPTdutyCycle_UnoccOffTime_AccessPermission
        {
            get { return (this._UCPTdutyCycle_UnoccOffTime_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTdutyCycle_UnoccOffTime_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTdutyCycle_UnoccOffTime_FunctionEntity
        {
            // Unguarded FunctionEntity read; valid only when
            // UCPTdutyCycle_UnoccOffTime_IsAvailable is true.
            get { return this._UCPTdutyCycle_UnoccOffTime_BV.FunctionEntity; }
        }

        //UCPTdutyCycle_RunLevel_BV
        [ValteVel(Import = true)]
        public float UCPTdutyCycle_RunLevel
        {
            // RunLevel is the one duty-cycle member typed float, so its value, bounds, null value
            // and step pass through without the integer rounding the three time values go through.
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? 0 : Convert.ToSingle(this._UCPTdutyCycle_RunLevel_BV.Value); }
            set { if (this._UCPTdutyCycle_RunLevel_BV != null) this._UCPTdutyCycle_RunLevel_BV.Value = value; }
        }
        public Boolean UCPTdutyCycle_RunLevel_IsAvailable
        {
            get { return this._UCPTdutyCycle_RunLevel_BV != null; }
        }
        public float UCPTdutyCycle_RunLevel_MinValue
        {
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? 0 : this._UCPTdutyCycle_RunLevel_BV.MinValue; }
        }
        public float UCPTdutyCycle_RunLevel_MaxValue
        {
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? 0 : this._UCPTdutyCycle_RunLevel_BV.MaxValue; }
        }
        public float UCPTdutyCycle_RunLevel_NullValue
        {
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? 0 : this._UCPTdutyCycle_RunLevel_BV.NullValue; }
        }
        public float UCPTdutyCycle_RunLevel_Step
        {
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? 1 : this._UCPTdutyCycle_RunLevel_BV.Step; }
        }
        public BusinessEnums.DataAccess UCPTdutyCycle_RunLevel_AccessPermission
        {
            get { return (this._UCPTdutyCycle_RunLevel_BV == null) ? BusinessEnums.DataAccess.None : this._UCPTdutyCycle_RunLevel_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity UCPTdutyCycle_RunLevel_FunctionEntity
        {
            // Like the other FunctionEntity getters, this one needs a non-null
            // _UCPTdutyCycle_RunLevel_BV.
            get { return this._UCPTdutyCycle_RunLevel_BV.FunctionEntity; }
        }

        //NviScSpaceTemp__SCPTmaxRcvTime_BV
        [ValteVel(Import = true)]
        public int NviScSpaceTemp__SCPTmaxRcvTime
        {
            // Int conversion as for SCPTbypassTime; the space, outdoor and discharge-air receive
            // times each use a separate backing object and are read and written independently.
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScSpaceTemp__SCPTmaxRcvTime_BV.Value); }
            set { if (this._NviScSpaceTemp__SCPTmaxRcvTime_BV != null) this._NviScSpaceTemp__SCPTmaxRcvTime_BV.Value = value; }
        }
        public Boolean NviScSpaceTemp__SCPTmaxRcvTime_IsAvailable
        {
            get { return this._NviScSpaceTemp__SCPTmaxRcvTime_BV != null; }
        }
        public int NviScSpaceTemp__SCPTmaxRcvTime_MinValue
        {
            // Bound rounding follows Convert.ToInt32, so a fractional minimum such as 2.5 is
            // reported as 2.
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScSpaceTemp__SCPTmaxRcvTime_BV.MinValue); }
        }
        public int NviScSpaceTemp__SCPTmaxRcvTime_MaxValue
        {
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScSpaceTemp__SCPTmaxRcvTime_BV.MaxValue); }
        }
        public int NviScSpaceTemp__SCPTmaxRcvTime_NullValue
        {
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScSpaceTemp__SCPTmaxRcvTime_BV.NullValue); }
        }
        public int NviScSpaceTemp__SCPTmaxRcvTime_Step
        {
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? 1 : Convert.ToInt32(this._NviScSpaceTemp__SCPTmaxRcvTime_BV.Step); }
        }
        public BusinessEnums.DataAccess NviScSpaceTemp__SCPTmaxRcvTime_AccessPermission
        {
            get { return (this._NviScSpaceTemp__SCPTmaxRcvTime_BV == null) ? BusinessEnums.DataAccess.None : this._NviScSpaceTemp__SCPTmaxRcvTime_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity NviScSpaceTemp__SCPTmaxRcvTime_FunctionEntity
        {
            // Dereferences _NviScSpaceTemp__SCPTmaxRcvTime_BV directly and throws when it is null.
            get { return this._NviScSpaceTemp__SCPTmaxRcvTime_BV.FunctionEntity; }
        }

        //NviScOutdoorTemp__SCPTmaxRcvTime_BV
        [ValteVel(Import = true)]
        public int NviScOutdoorTemp__SCPTmaxRcvTime
        {
            // Outdoor receive time uses the same Convert.ToInt32 read and guarded write, with 0
            // returned when the backing object is missing.
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.Value); }
            set { if (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV != null) this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.Value = value; }
        }
        public Boolean NviScOutdoorTemp__SCPTmaxRcvTime_IsAvailable
        {
            get { return this._NviScOutdoorTemp__SCPTmaxRcvTime_BV != null; }
        }
        public int NviScOutdoorTemp__SCPTmaxRcvTime_MinValue
        {
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.MinValue); }
        }
        public int NviScOutdoorTemp__SCPTmaxRcvTime_MaxValue
        {
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.MaxValue); }
        }
        public int NviScOutdoorTemp__SCPTmaxRcvTime_NullValue
        {
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.NullValue); }
        }
        public int NviScOutdoorTemp__SCPTmaxRcvTime_Step
        {
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? 1 : Convert.ToInt32(this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.Step); }
        }
        public BusinessEnums.DataAccess NviScOutdoorTemp__SCPTmaxRcvTime_AccessPermission
        {
            get { return (this._NviScOutdoorTemp__SCPTmaxRcvTime_BV == null) ? BusinessEnums.DataAccess.None : this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity NviScOutdoorTemp__SCPTmaxRcvTime_FunctionEntity
        {
            // Unchecked like the other FunctionEntity getters; guard with
            // NviScOutdoorTemp__SCPTmaxRcvTime_IsAvailable.
            get { return this._NviScOutdoorTemp__SCPTmaxRcvTime_BV.FunctionEntity; }
        }

        //NviScOutdoorTemp__UCPTtimeOutTemp_BV
        [ValteVel(Import = true)]
        public float NviScOutdoorTemp__UCPTtimeOutTemp
        {
            // Unlike its int neighbour, this outdoor setting is a float, so its value and metadata
            // are read without integer rounding; an absent backing object still reads as 0 and
            // ignores writes.
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? 0 : Convert.ToSingle(this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.Value); }
            set { if (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV != null) this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.Value = value; }
        }
        public Boolean NviScOutdoorTemp__UCPTtimeOutTemp_IsAvailable
        {
            get { return this._NviScOutdoorTemp__UCPTtimeOutTemp_BV != null; }
        }
        public float NviScOutdoorTemp__UCPTtimeOutTemp_MinValue
        {
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? 0 : this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.MinValue; }
        }
        public float NviScOutdoorTemp__UCPTtimeOutTemp_MaxValue
        {
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? 0 : this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.MaxValue; }
        }
        public float NviScOutdoorTemp__UCPTtimeOutTemp_NullValue
        {
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? 0 : this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.NullValue; }
        }
        public float NviScOutdoorTemp__UCPTtimeOutTemp_Step
        {
            // Float step falls back to 1 when the backing object is missing and is otherwise
            // returned exactly as stored, with no rounding.
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? 1 : this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.Step; }
        }
        public BusinessEnums.DataAccess NviScOutdoorTemp__UCPTtimeOutTemp_AccessPermission
        {
            get { return (this._NviScOutdoorTemp__UCPTtimeOutTemp_BV == null) ? BusinessEnums.DataAccess.None : this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.AccessPermission; }
        }
        public ValteVelFunctionEntity NviScOutdoorTemp__UCPTtimeOutTemp_FunctionEntity
        {
            // Requires _NviScOutdoorTemp__UCPTtimeOutTemp_BV to be non-null, as there is no guard
            // before FunctionEntity.
            get { return this._NviScOutdoorTemp__UCPTtimeOutTemp_BV.FunctionEntity; }
        }

        //NviScDischAirTmp__SCPTmaxRcvTime_BV
        [ValteVel(Import = true)]
        public int NviScDischAirTmp__SCPTmaxRcvTime
        {
            // Read with Convert.ToInt32, so a fractional stored number is rounded with halves to
            // even, a number outside the int range throws, and an absent backing object gives 0.
            get { return (this._NviScDischAirTmp__SCPTmaxRcvTime_BV == null) ? 0 : Convert.ToInt32(this._NviScDischAirTmp__SCPTmaxRcvTime_BV.Value); }
            // Like every setter in this part, the write is skipped without error when the backing
            // object is null, so a following read still returns 0.
            set { if (this._NviScDischAirTmp__SCPTmaxRcvTime_BV != null) this._NviScDischAirTmp__SCPTmaxRcvTime_BV.Value = value; }
        }

        #endregion Property´s
    }
}
