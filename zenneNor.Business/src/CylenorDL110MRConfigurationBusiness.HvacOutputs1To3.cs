/*
 * Exposes the settings of HVAC outputs 1 to 3 and output-mapping slots 4 to 8 as typed properties
 * over value holders whose fields end in _BV. Each accessor checks its holder for null first. A
 * read then falls back to a fixed default (NO_VALUE, 0 or, for Step, 1), and a write is dropped.
 * Writing an output type also rewrites that output's mapping object and function, taking the
 * object from _softwareConfigurationObjectsIndexes at the output's zero-based position. The
 * DigitalOutputUsage strings pack an output type with a stage count, and their setters write
 * through the type property so the mapping update still runs.
 */
using System;

namespace zenneNor.Business {
	public partial class CylenorDL110MRConfigurationBusiness
	{
        /// <summary>
        /// Function mapping for slot 4. A missing holder reads as NO_VALUE, the same marker the
        /// Output_Type setters write into a function mapping when an output is cleared, so an
        /// absent slot and a cleared slot look alike to callers.
        /// </summary>
        byte UCPToutputMapping_Function4
        {
            get {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function4_BV != null)
                {
                    // Convert.ToByte takes whatever the holder's Value holds. A wider number
                    // outside 0..255 makes it throw OverflowException rather than truncate, so the
                    // stored value must already fit in a byte.
                    rt = Convert.ToByte(_UCPToutputMapping_Function4_BV.Value);
                }
                return rt;
            }
            set {
                // The write is skipped when the holder is missing, so the setter gives no sign of
                // whether the value was stored, and the getter still returns NO_VALUE afterwards.
                if (_UCPToutputMapping_Function4_BV != null)
                {
                    _UCPToutputMapping_Function4_BV.Value = value;
                }
            }
        }

        //obj_5  band 5   channel 1
        byte UCPToutputMapping_Object5
        {
            // Object mappings default to 0x00 rather than NO_VALUE when their holder is missing.
            // This matches the 0 that an Output_Type setter writes into the object mapping when it
            // clears an output.
            get {
                byte rt = 0x00;
                if (_UCPToutputMapping_Object5_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Object5_BV.Value);
                }
                return rt;
            }
            // Writes only when the holder exists. No other mapping or type value is touched, so
            // changing an object here does not reset the paired function mapping.
            set {
                if (_UCPToutputMapping_Object5_BV != null)
                {
                    _UCPToutputMapping_Object5_BV.Value = value;
                }
            }
        }

        //packed Hvac output mapping: UCPToutputMapping_Function5
        byte UCPToutputMapping_Function5
        {
            // Function mapping for slot 5, with the same fallback as slot 4: NO_VALUE when the
            // holder is absent, otherwise the stored value converted to a byte.
            get
            {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function5_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Function5_BV.Value);
                }
                return rt;
            }
            // Stores the byte as given, with no range check against the type codes, and does
            // nothing when the holder is missing.
            set
            {
                if (_UCPToutputMapping_Function5_BV != null)
                {
                    _UCPToutputMapping_Function5_BV.Value = value;
                }
            }
        }

        //obj_6  band 6   channel 1
        byte UCPToutputMapping_Object6
        {
            // Object mapping for slot 6. It reads 0x00 without a holder, so 0 can mean either an
            // absent holder or a stored zero; the holder check is the only way to tell them apart.
            get {
                byte rt = 0x00;
                if (_UCPToutputMapping_Object6_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Object6_BV.Value);
                }
                return rt;
            }
            // Plain write-through guarded by the holder check. No mapping or output type reacts to
            // it.
            set {
                if (_UCPToutputMapping_Object6_BV != null)
                {
                    _UCPToutputMapping_Object6_BV.Value = value;
                }
            }
        }

        //packed Hvac output mapping: UCPToutputMapping_Function6
        byte UCPToutputMapping_Function6
        {
            // Function mapping for slot 6. It follows the same NO_VALUE fallback as the other
            // function slots, so callers can compare it with NO_VALUE to detect an unmapped slot.
            get
            {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function6_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Function6_BV.Value);
                }
                return rt;
            }
            set
            {
                if (_UCPToutputMapping_Function6_BV != null)
                {
                    _UCPToutputMapping_Function6_BV.Value = value;
                }
            }
        }

        //obj_7  band 7   channel 1
        byte UCPToutputMapping_Object7
        {
            // Object mapping for slot 7. It falls back to 0x00 and converts the stored value with
            // Convert.ToByte.
            get {
                byte rt = 0x00;
                if (_UCPToutputMapping_Object7_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Object7_BV.Value);
                }
                return rt;
            }
            set {
                if (_UCPToutputMapping_Object7_BV != null)
                {
                    _UCPToutputMapping_Object7_BV.Value = value;
                }
            }
        }

        //packed Hvac output mapping: UCPToutputMapping_Function7
        byte UCPToutputMapping_Function7
        {
            // Function mapping for slot 7. It reads NO_VALUE without a holder.
            get
            {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function7_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Function7_BV.Value);
                }
                return rt;
            }
            set
            {
                if (_UCPToutputMapping_Function7_BV != null)
                {
                    _UCPToutputMapping_Function7_BV.Value = value;
                }
            }
        }

        //obj_8  band 8   channel 1
        byte UCPToutputMapping_Object8
        {
            // Object mapping for slot 8, the last object slot here. It has the same 0x00 fallback.
            get {
                byte rt = 0x00;
                if (_UCPToutputMapping_Object8_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Object8_BV.Value);
                }
                return rt;
            }
            set {
                if (_UCPToutputMapping_Object8_BV != null)
                {
                    _UCPToutputMapping_Object8_BV.Value = value;
                }
            }
        }

        //packed Hvac output mapping: UCPToutputMapping_Function8
        byte UCPToutputMapping_Function8
        {
            // Function mapping for slot 8, the last function slot here. It has the same NO_VALUE
            // fallback.
            get
            {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function8_BV != null)
                {
                    rt = Convert.ToByte(_UCPToutputMapping_Function8_BV.Value);
                }
                return rt;
            }
            set
            {
                if (_UCPToutputMapping_Function8_BV != null)
                {
                    _UCPToutputMapping_Function8_BV.Value = value;
                }
            }
        }

        //Hvac output type
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type1
        {
            // The raw byte is passed through BaseLNSEnums.ToHvac_Out_Type_T before it is returned,
            // so callers see the converted type code. A missing holder yields NO_VALUE without any
            // conversion.
            get {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type1_BV != null)
                {
                    rt = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type1_BV.Value));
                }
                return rt;
            }
            // Stores the type first and then keeps mapping slot 1 in step with it. If the type
            // holder is missing, nothing changes, and that includes the mappings.
            set {
                if (_UCPThvacOutConfig_Output_Type1_BV != null)
                {
                    // The value is stored as passed in. Unlike the getter, it is not run through
                    // ToHvac_Out_Type_T on the way in.
                    _UCPThvacOutConfig_Output_Type1_BV.Value = value;
                    
                    // Only NO_VALUE counts as clearing the output. Setting NO_VALUE leaves Object1
                    // = 0 and Function1 = NO_VALUE, the same pair the mapping getters report when
                    // their holders are missing.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        this.UCPToutputMapping_Object1 = 0;
                        this.UCPToutputMapping_Function1 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Output 1 uses position 0 of the index table, and outputs 2 and 3 use
                        // positions 1 and 2. The table must hold at least three entries before
                        // these setters run with any type other than NO_VALUE, or the indexer
                        // throws. The function mapping is reset to 0 each time a type is set.
                        this.UCPToutputMapping_Object1 = _softwareConfigurationObjectsIndexes[0];
                        this.UCPToutputMapping_Function1 = 0;
                    }
                }
            }
        }
        //is Hvac output type available
        public bool UCPThvacOutConfig_Output_Type1_IsAvailable
        {
            // True only when a holder exists. It says nothing about the stored value, which may
            // still be NO_VALUE.
            get
            {
                return (_UCPThvacOutConfig_Output_Type1_BV != null);
            }
        }
        //is Hvac output type available as Output object
        public bool UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject
        {
            // Requires both a holder and a type other than HOT_NUL. The comparison uses the
            // converted value from the getter, and the && stops before the getter runs when the
            // holder is missing.
            get {
            return UCPThvacOutConfig_Output_Type1_IsAvailable
            && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type1, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }
        //access permission
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type1_AccessPermission
        {
            // The holder's permission is cast straight to DataAccess, so the two enums must share
            // numeric values. A missing holder reports None.
            get
            {
                if (_UCPThvacOutConfig_Output_Type1_BV != null)
                {
                    return (BusinessEnums.DataAccess)_UCPThvacOutConfig_Output_Type1_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        //Hvac IO specification
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec1
        {
            // Unlike the type property, this byte is returned without conversion, and it defaults
            // to 0x00 rather than NO_VALUE when the holder is missing.
            get {
                byte rt = 0x00;
                if (_UCPThvacOutConfig_IO_Spec1_BV != null)
                {
                    rt = Convert.ToByte(_UCPThvacOutConfig_IO_Spec1_BV.Value);
                }
                return rt;
            }
            // Only the holder is written. No mapping or dependent value changes with the IO
            // specification.
            set {
                if (_UCPThvacOutConfig_IO_Spec1_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec1_BV.Value = value;
                }
            }
        }
        //is Hvac IO specification available
        public bool UCPThvacOutConfig_IO_Spec1_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Spec1_BV != null);
            }
        }

        //Hvac IO scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item21
        {
            // Float values are read through Convert.ToSingle. A missing holder reads as 0, the
            // same as its MinValue, MaxValue and NullValue fallbacks.
            get
            {
                if (_UCPThvacOutConfig_Item21_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item21_BV.Value);
            }
            set
            {
                // Stores the float without checking it against MinValue, MaxValue or Step. Any
                // such limit is applied elsewhere.
                if (_UCPThvacOutConfig_Item21_BV != null)
                {
                    _UCPThvacOutConfig_Item21_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Lets callers tell a real stored 0 apart from the 0 that the value and bound getters
        /// return when there is no holder.
        /// </summary>
        public bool UCPThvacOutConfig_Item21_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item21_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item21_MinValue
        {
            // The lower bound comes from the holder and is cast to float. With no holder, MinValue
            // and MaxValue are both 0, which gives the empty range 0..0.
            get
            {
                if (_UCPThvacOutConfig_Item21_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item21_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item21_MaxValue
        {
            // Upper bound, cast to float. It is 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item21_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item21_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item21_NullValue
        {
            // The holder's null marker, cast to float. Without a holder it is 0, so it cannot be
            // told apart from the value fallback.
            get
            {
                if (_UCPThvacOutConfig_Item21_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item21_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item21_Step
        {
            // Falls back to 1, not 0, so without a holder the step differs from the other three
            // fallbacks and is never zero.
            get
            {
                if (_UCPThvacOutConfig_Item21_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item21_BV.Step;
            }
        }
        
        //Hvac output scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item41
        {
            // Same pattern as Item21: Convert.ToSingle on the stored value, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item41_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item41_BV.Value);
            }
            set
            {
                // Write-through guarded by the holder check. No bound is enforced here.
                if (_UCPThvacOutConfig_Item41_BV != null)
                {
                    _UCPThvacOutConfig_Item41_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Checks only that the holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item41_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item41_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item41_MinValue
        {
            // Lower bound for Item41. It is 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item41_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item41_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item41_MaxValue
        {
            // Upper bound for Item41. It is 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item41_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item41_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item41_NullValue
        {
            // Null marker for Item41. It is 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item41_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item41_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item41_Step
        {
            // Step for Item41. It defaults to 1.
            get
            {
                if (_UCPThvacOutConfig_Item41_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item41_BV.Step;
            }
        }


        //Analog output usage
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item51
        {
            // Reads the float, or 0 without a holder. The value passes through Convert.ToSingle,
            // so whatever the holder stores must be convertible to float.
            get
            {
                if (_UCPThvacOutConfig_Item51_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item51_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item51_BV != null)
                {
                    _UCPThvacOutConfig_Item51_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item51 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item51_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item51_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item51_MinValue
        {
            // Lower bound for Item51. It returns 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item51_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item51_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item51_MaxValue
        {
            // Upper bound for Item51. It returns 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item51_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item51_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item51_NullValue
        {
            // Null marker for Item51. It returns 0 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item51_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item51_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item51_Step
        {
            // Step for Item51. It returns 1 when the holder is missing.
            get
            {
                if (_UCPThvacOutConfig_Item51_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item51_BV.Step;
            }
        }


        //DO usage: (DAC, Object type, ...)
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item61
        {
            // Although the neighbouring comment describes a usage, the value is handled as a plain
            // float, with 0 when there is no holder.
            get
            {
                if (_UCPThvacOutConfig_Item61_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item61_BV.Value);
            }
            set
            {
                // Stores the float as given.
                if (_UCPThvacOutConfig_Item61_BV != null)
                {
                    _UCPThvacOutConfig_Item61_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item61 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item61_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item61_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item61_MinValue
        {
            // Lower bound for Item61, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item61_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item61_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item61_MaxValue
        {
            // Upper bound for Item61, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item61_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item61_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item61_NullValue
        {
            // Null marker for Item61, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item61_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item61_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item61_Step
        {
            // Step for Item61, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item61_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item61_BV.Step;
            }
        }



        //Hvac output type
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type2
        {
            // Same conversion as output type 1: the stored byte goes through ToHvac_Out_Type_T,
            // and NO_VALUE is returned without a holder.
            get {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type2_BV != null)
                {
                    rt = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type2_BV.Value));
                }
                return rt;
            }
            // Keeps mapping slot 2 in step with the type, using position 1 of
            // _softwareConfigurationObjectsIndexes. DigitalOutputUsage_F1 also reaches this
            // setter, so both paths update the mapping the same way.
            set {
                if (_UCPThvacOutConfig_Output_Type2_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type2_BV.Value = value;

                    // Setting NO_VALUE clears slot 2 to object 0 and function NO_VALUE. Any other
                    // code assigns an object and resets the function to 0.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        this.UCPToutputMapping_Object2 = 0;
                        this.UCPToutputMapping_Function2 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // If _softwareConfigurationObjectsIndexes[1] holds index k, Object2
                        // becomes k and Function2 becomes 0.
                        this.UCPToutputMapping_Object2 = _softwareConfigurationObjectsIndexes[1];
                        this.UCPToutputMapping_Function2 = 0;
                    }
                }
            }
        }
        //is Hvac output type available
        public bool UCPThvacOutConfig_Output_Type2_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Output_Type2_BV != null);
            }
        }
        //is Hvac output type available as Output object
        public bool UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject
        {
            get {
            // Combines availability with a type other than HOT_NUL, using the converted getter
            // value. It is false straight away when the holder is missing.
            return UCPThvacOutConfig_Output_Type2_IsAvailable
            && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }
        //access permission
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type2_AccessPermission
        {
            // Casts the holder permission to DataAccess, or returns None without a holder.
            get
            {
                if (_UCPThvacOutConfig_Output_Type2_BV != null)
                {
                    return (BusinessEnums.DataAccess)_UCPThvacOutConfig_Output_Type2_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }
        //DO(0): Usage
        public string DigitalOutputUsage_F1
        {
            // Pairs output type 2 with stage count 1. For HOT_FAN the text is the type, the ",|,"
            // separator and the stage count; for any other type it is the type alone. With type
            // code t equal to HOT_FAN and a stage count of 3, the result is "t,|,3".
            get {
                if (UCPThvacOutConfig_Output_Type2.Equals((byte)BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    // Both bytes are concatenated as decimal numbers, not as enum names.
                    return UCPThvacOutConfig_Output_Type2 + ",|," + UCPThvacOutConfig_Stage_Count1;
                }
                else
                {
                    return UCPThvacOutConfig_Output_Type2.ToString();
                }
            }
            set {
                // Splitting "t,|,3" on the whole ",|," token gives ["t", "3"].
                // StringSplitOptions.None keeps empty parts, so "t,|," gives ["t", ""].
                string[] st = value.Split(new string[] { ",|," }, StringSplitOptions.None);
                // The first part is converted to the enum by the string overload of
                // ToHvac_Out_Type_T. How unrecognised text is treated is decided there.
                BaseLNSEnums.Hvac_Out_Type_T hdType = BaseLNSEnums.ToHvac_Out_Type_T(st[0]);
                // Writing through the Output_Type2 property rather than its holder makes the slot
                // 2 mapping update run, and it runs before the stage count is stored.
                UCPThvacOutConfig_Output_Type2 = Convert.ToByte(hdType);
                // Only HOT_FAN reads a second part. For that type the string must contain the
                // separator followed by a number in 0..255. For other types anything after the
                // separator is ignored, and Stage_Count1 keeps its previous value.
                if (hdType.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    UCPThvacOutConfig_Stage_Count1 = Convert.ToByte(st[1]);
                }
            }
        }


        //Hvac number of stages
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count1
        {
            // Stage count paired with output type 2. It reads 0x00 without a holder.
            get
            {
                byte rt = 0x00;
                if (_UCPThvacOutConfig_Stage_Count1_BV != null)
                {
                    rt = Convert.ToByte(_UCPThvacOutConfig_Stage_Count1_BV.Value);
                }
                return rt;
            }
            // Write-through with the holder check. No type or mapping changes here, so it can be
            // set before or after the type.
            set
            {
                if (_UCPThvacOutConfig_Stage_Count1_BV != null)
                {
                    _UCPThvacOutConfig_Stage_Count1_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Stage_Count1 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Stage_Count1_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Stage_Count1_BV != null);
            }
        }
        //access permission
        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count1_AccessPermission
        {
            // Casts the holder permission to DataAccess, or returns None without a holder.
            get
            {
                if (_UCPThvacOutConfig_Stage_Count1_BV != null)
                {
                    return (BusinessEnums.DataAccess)_UCPThvacOutConfig_Stage_Count1_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }


        //Hvac IO specification
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec2
        {
            // IO specification for output 2. It is a raw byte with a 0x00 fallback and no
            // conversion.
            get {
                byte rt = 0x00;
                if (_UCPThvacOutConfig_IO_Spec2_BV != null)
                {
                    rt = Convert.ToByte(_UCPThvacOutConfig_IO_Spec2_BV.Value);
                }
                return rt;
            }
            // Stores the byte only when the holder exists.
            set {
                if (_UCPThvacOutConfig_IO_Spec2_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec2_BV.Value = value;
                }
            }
        }
        //is Hvac IO specification available
        public bool UCPThvacOutConfig_IO_Spec2_IsAvailable
        {
            // True when the IO_Spec2 holder exists.
            get
            {
                return (_UCPThvacOutConfig_IO_Spec2_BV != null);
            }
        }

        //Hvac IO scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item22
        {
            // Float for output 2, read through Convert.ToSingle, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item22_BV.Value);
            }
            set
            {
                // Stores the float without enforcing its bounds.
                if (_UCPThvacOutConfig_Item22_BV != null)
                {
                    _UCPThvacOutConfig_Item22_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item22 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item22_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item22_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item22_MinValue
        {
            // Lower bound for Item22, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item22_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item22_MaxValue
        {
            // Upper bound for Item22, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item22_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item22_NullValue
        {
            // Null marker for Item22, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item22_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item22_Step
        {
            // Step for Item22, or 1 so that it is never zero without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item22_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item22_BV.Step;
            }
        }
        
        //Hvac output scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item42
        {
            // Float for output 2, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item42_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item42_BV != null)
                {
                    _UCPThvacOutConfig_Item42_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item42 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item42_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item42_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item42_MinValue
        {
            // Lower bound for Item42, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item42_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item42_MaxValue
        {
            // Upper bound for Item42, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item42_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item42_NullValue
        {
            // Null marker for Item42, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item42_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item42_Step
        {
            // Step for Item42, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item42_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item42_BV.Step;
            }
        }


        //Analog output usage
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item52
        {
            // Float for output 2, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item52_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item52_BV != null)
                {
                    _UCPThvacOutConfig_Item52_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item52 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item52_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item52_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item52_MinValue
        {
            // Lower bound for Item52, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item52_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item52_MaxValue
        {
            // Upper bound for Item52, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item52_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item52_NullValue
        {
            // Null marker for Item52, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item52_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item52_Step
        {
            // Step for Item52, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item52_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item52_BV.Step;
            }
        }

        //DO usage: (DAC, Object type, ...)
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item62
        {
            // Float for output 2, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item62_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item62_BV != null)
                {
                    _UCPThvacOutConfig_Item62_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item62 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item62_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item62_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item62_MinValue
        {
            // Lower bound for Item62, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item62_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item62_MaxValue
        {
            // Upper bound for Item62, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item62_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item62_NullValue
        {
            // Null marker for Item62, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item62_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item62_Step
        {
            // Step for Item62, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item62_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item62_BV.Step;
            }
        }

        //Analog output usage2
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item72
        {
            // Float for output 2, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item72_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item72_BV != null)
                {
                    _UCPThvacOutConfig_Item72_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item72 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item72_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item72_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item72_MinValue
        {
            // Lower bound for Item72, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item72_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item72_MaxValue
        {
            // Upper bound for Item72, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item72_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item72_NullValue
        {
            // Null marker for Item72, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item72_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item72_Step
        {
            // Step for Item72, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item72_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item72_BV.Step;
            }
        }

        //DO usage2: (DAC, Object type, ...)
        [ValteVel(Import = true)]
        float UCPThvacOutConfig_Item82 {
            // Unlike its neighbours, this value is private and has no availability, bound or step
            // accessors. A missing holder still reads as 0.0f.
            get {
                float rt = 0.0f;
                if (_UCPThvacOutConfig_Item82_BV != null)
                {
                    rt = Convert.ToSingle(_UCPThvacOutConfig_Item82_BV.Value);
                }
                return rt;
            }
            // Stores the float only when the holder exists.
            set {
                if (_UCPThvacOutConfig_Item82_BV != null)
                {
                    _UCPThvacOutConfig_Item82_BV.Value = value;
                }
            }
        }

        //Hvac output type
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type3
        {
            // Same conversion as outputs 1 and 2: the stored byte goes through ToHvac_Out_Type_T,
            // and NO_VALUE is returned without a holder.
            get {
                byte rt = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type3_BV != null)
                {
                    rt = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type3_BV.Value));
                }
                return rt;
            }
            // Keeps mapping slot 3 in step with the type. DigitalOutputUsage_F2 writes through
            // here as well.
            set {
                if (_UCPThvacOutConfig_Output_Type3_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type3_BV.Value = value;
                    
                    // Setting NO_VALUE clears slot 3 to object 0 and function NO_VALUE. Any other
                    // code assigns an object and resets the function.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        this.UCPToutputMapping_Object3 = 0;
                        this.UCPToutputMapping_Function3 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Position 2 is the highest index used here, so the index table needs at
                        // least three entries.
                        this.UCPToutputMapping_Object3 = _softwareConfigurationObjectsIndexes[2];
                        this.UCPToutputMapping_Function3 = 0;
                    }
                }
            }
        }
        //is Hvac output type available
        public bool UCPThvacOutConfig_Output_Type3_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Output_Type3_BV != null);
            }
        }
        //is Hvac output type available as Output object
        public bool UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject
        {
            get {
            // Availability plus a type other than HOT_NUL, using the converted getter value.
            return UCPThvacOutConfig_Output_Type3_IsAvailable
            && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
            }
        }
        //access permission
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type3_AccessPermission
        {
            // Casts the holder permission to DataAccess, or returns None without a holder.
            get
            {
                if (_UCPThvacOutConfig_Output_Type3_BV != null)
                {
                    return (BusinessEnums.DataAccess)_UCPThvacOutConfig_Output_Type3_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }
        //DO(1): Usage
        public string DigitalOutputUsage_F2
        {
            // Pairs output type 3 with stage count 2, the same way F1 pairs type 2 with stage
            // count 1. Only HOT_FAN appends ",|," and the stage count.
            get {
            if (UCPThvacOutConfig_Output_Type3.Equals((byte)BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    return UCPThvacOutConfig_Output_Type3 + ",|," + UCPThvacOutConfig_Stage_Count2;
                }
                else
                {
                    return UCPThvacOutConfig_Output_Type3.ToString();
                }
            }
            set {
                // Splits on the whole ",|," token, keeping empty parts.
                string[] st = value.Split(new string[] { ",|," }, StringSplitOptions.None);
                BaseLNSEnums.Hvac_Out_Type_T hdType = BaseLNSEnums.ToHvac_Out_Type_T(st[0]);
                // Writing through the property runs the slot 3 mapping update before any stage
                // count is written.
                UCPThvacOutConfig_Output_Type3 = Convert.ToByte(hdType);
                // The second part is read only for HOT_FAN, and it must then be present and fit in
                // a byte. For other types, Stage_Count2 is left unchanged.
                if (hdType.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                {
                    UCPThvacOutConfig_Stage_Count2 = Convert.ToByte(st[1]);
                }
            }
        }


        //Hvac number of stages
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count2
        {
            // Stage count paired with output type 3. It is 0x00 without a holder.
            get
            {
                byte rt = 0x00;
                if (_UCPThvacOutConfig_Stage_Count2_BV != null)
                {
                    rt = Convert.ToByte(_UCPThvacOutConfig_Stage_Count2_BV.Value);
                }
                return rt;
            }
            // Write-through with the holder check. It is independent of the type setter.
            set
            {
                if (_UCPThvacOutConfig_Stage_Count2_BV != null)
                {
                    _UCPThvacOutConfig_Stage_Count2_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Stage_Count2 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Stage_Count2_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Stage_Count2_BV != null);
            }
        }
        //access permission
        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count2_AccessPermission
        {
            // Casts the holder permission to DataAccess, or returns None without a holder.
            get
            {
                if (_UCPThvacOutConfig_Stage_Count2_BV != null)
                {
                    return (BusinessEnums.DataAccess)_UCPThvacOutConfig_Stage_Count2_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }


        //Hvac IO specification
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec3
        {
            // IO specification for output 3. It is a raw byte with a 0x00 fallback.
            get {
                byte rt = 0x00;
                if (_UCPThvacOutConfig_IO_Spec3_BV != null)
                {
                    rt = Convert.ToByte(_UCPThvacOutConfig_IO_Spec3_BV.Value);
                }
                return rt;
            }
            // Stores the byte only when the holder exists.
            set {
                if (_UCPThvacOutConfig_IO_Spec3_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec3_BV.Value = value;
                }
            }
        }
        //is Hvac IO specification available
        public bool UCPThvacOutConfig_IO_Spec3_IsAvailable
        {
            // True when the IO_Spec3 holder exists.
            get
            {
                return (_UCPThvacOutConfig_IO_Spec3_BV != null);
            }
        }

        //Hvac IO scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item23
        {
            // Float for output 3, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item23_BV.Value);
            }
            set
            {
                // Stores the float without enforcing its bounds.
                if (_UCPThvacOutConfig_Item23_BV != null)
                {
                    _UCPThvacOutConfig_Item23_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item23 holder exists.
        /// </summary>
        public bool UCPThvacOutConfig_Item23_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item23_BV != null);
            }
        }
        //minValue
        public float UCPThvacOutConfig_Item23_MinValue
        {
            // Lower bound for Item23, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item23_BV.MinValue;
            }
        }
        //maxValue
        public float UCPThvacOutConfig_Item23_MaxValue
        {
            // Upper bound for Item23, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item23_BV.MaxValue;
            }
        }
        //null value
        public float UCPThvacOutConfig_Item23_NullValue
        {
            // Null marker for Item23, or 0.
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null) return 0;
                else return (float)_UCPThvacOutConfig_Item23_BV.NullValue;
            }
        }
        //step
        public float UCPThvacOutConfig_Item23_Step
        {
            // Step for Item23, or 1.
            get
            {
                if (_UCPThvacOutConfig_Item23_BV == null) return 1;
                else return (float)_UCPThvacOutConfig_Item23_BV.Step;
            }
        }
        
        //Hvac output scaling
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item43
        {
            // Float for output 3, or 0 without a holder.
            get
            {
                if (_UCPThvacOutConfig_Item43_BV == null) return 0;
                return Convert.ToSingle(_UCPThvacOutConfig_Item43_BV.Value);
            }
            set
            {
                // Writes only when the holder exists.
                if (_UCPThvacOutConfig_Item43_BV != null)
                {
                    _UCPThvacOutConfig_Item43_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// True when the Item43 holder exists, which lets callers tell a missing holder from a
        /// stored 0.
        /// </summary>
        public bool UCPThvacOutConfig_Item43_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item43_BV != null);
            }
        }
    }
}
