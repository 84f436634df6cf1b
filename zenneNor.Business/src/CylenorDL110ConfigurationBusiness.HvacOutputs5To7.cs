/*
 * Exposes the configuration values of HVAC outputs 5 to 7 as typed properties. Each property reads
 * and writes through a backing object held in a field with the same name plus a _BV suffix.
 * Numeric items also pass through that object's MinValue, MaxValue, NullValue and Step. The output
 * type properties also report an access permission and whether the output counts as a software
 * object. When a backing object is null, reads fall back to fixed defaults and writes are dropped
 * without error, so a caller cannot tell a real 0 from an absent item unless it checks the
 * matching IsAvailable property first. Setting an output type also rewrites that output's mapping
 * object and function, which ties these properties to the mapping setters and to the shared
 * _softwareConfigurationObjectsIndexes array.
 */
using System;
using System.Xml.Serialization;

namespace zenneNor.Business
{
    public partial class CylenorDL110ConfigurationBusiness
    {
        /// <summary>
        /// Falls back to 0 when the backing object is absent, so a caller that bounds input by this
        /// maximum gets 0 instead of a NullReferenceException.
        /// </summary>
        public float UCPThvacOutConfig_Item74_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item74_BV.MaxValue;
            }
        }
        /// <summary>
        /// Falls back to 0 when absent. That is also what every numeric value getter in this file
        /// returns for an absent item, so an absent value and its null marker compare equal.
        /// </summary>
        public float UCPThvacOutConfig_Item74_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item74_BV.NullValue;
            }
        }
        /// <summary>
        /// Step is the only companion that falls back to 1 rather than 0. Code that advances a
        /// value by Step, or divides a range by it, therefore never gets zero from the fallback.
        /// For example, an absent item with range 0 to 0 and step 1 gives exactly one position, 0.
        /// </summary>
        public float UCPThvacOutConfig_Item74_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item74_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item74_BV.Step;
            }
        }
        /// <summary>
        /// Private, unlike the other values here, and it has no availability or range companions.
        /// Code inside the class relies on the 0 read fallback and the silent write drop when the
        /// backing object is missing. The read goes through Convert.ToSingle, so the stored Value
        /// can be any type that converts to float.
        /// </summary>
        [ValteVel(Import = true)]
        private float UCPThvacOutConfig_Item84
        {
            get
            {
                // Starts at 0 so that an absent backing object yields 0 without throwing.
                float value_ = 0;
                if (_UCPThvacOutConfig_Item84_BV != null)
                {
                    value_ = Convert.ToSingle(_UCPThvacOutConfig_Item84_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_Item84_BV != null)
                {
                    _UCPThvacOutConfig_Item84_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Type of output 5. Unlike the plain byte items it has a side effect on write and a
        /// converted read, so it is the property to be most careful with when changing this file.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_Output_Type5
        {
            get
            {
                // Starts from NO_VALUE instead of 0, so an absent output reads as the same marker
                // that the setter treats as "no output" when it clears the mapping.
                Byte value_ = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type5_BV != null)
                {
                    // The raw stored value is first turned into a byte, and Convert.ToByte throws
                    // OverflowException if it lies outside 0 to 255. The byte is then passed
                    // through ToHvac_Out_Type_T. The getter can therefore return a different byte
                    // from the one the setter last stored, because the setter writes the value
                    // unconverted.
                    value_ = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type5_BV.Value));
                }
                return value_;
            }
            // The whole body, including the mapping update, is skipped when the backing object is
            // null, so an unavailable output never changes its mapping. When the object exists,
            // the type is stored first and the mapping is rewritten second.
            set
            {
                if (_UCPThvacOutConfig_Output_Type5_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type5_BV.Value = value;
                    // Byte.Equals compares by value. NO_VALUE means "no output": the mapping
                    // object is reset to 0 and the mapping function is set to NO_VALUE as well.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object5 = 0;
                        UCPToutputMapping_Function5 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Any other type links the output to its software configuration object.
                        // The array is zero-based, so output 5 takes element 4; output 6 takes 5
                        // and output 7 takes 6. The function is reset to 0. If the array has fewer
                        // than five elements, this line throws IndexOutOfRangeException after the
                        // new type has already been stored.
                        UCPToutputMapping_Object5 = _softwareConfigurationObjectsIndexes[4];
                        UCPToutputMapping_Function5 = 0;
                    }

                }
            }
        }
        /// <summary>
        /// True exactly when the backing object exists. Every other member for this output falls
        /// back to its default when this is false.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type5_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Output_Type5_BV != null);
            }
        }
        /// <summary>
        /// The &amp;&amp; short-circuits, so the type getter is not consulted for an unavailable
        /// output. An available output counts as a software object unless its converted type equals
        /// HOT_NUL according to IsEqualTo.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject
        {
            get
            {
                return (UCPThvacOutConfig_Output_Type5_IsAvailable && BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL) == false);
            }
        }
        /// <summary>
        /// Passes the backing object's permission through unchanged. An absent output reports
        /// DataAccess.None, so a permission check fails closed instead of throwing.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type5_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type5_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Output_Type5_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Plain byte with no enum conversion and no mapping side effect: the getter returns the
        /// stored value through Convert.ToByte, or 0 when absent. The setter stores whatever byte
        /// it is given, without any range check.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_IO_Spec5
        {
            get
            {
                Byte value_ = 0;
                if (_UCPThvacOutConfig_IO_Spec5_BV != null)
                {
                    value_ = Convert.ToByte(_UCPThvacOutConfig_IO_Spec5_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec5_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec5_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_IO_Spec5_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Spec5_BV != null);
            }
        }
        /// <summary>
        /// Float item for output 5. The setter does not clamp to MinValue or MaxValue and does not
        /// round to Step, so validation is left to the caller. For example, with a range of 0 to 10
        /// and a step of 0.5, writing 10.3 stores 10.3 unchanged.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item25
        {
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item25_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item25_BV != null)
                {
                    _UCPThvacOutConfig_Item25_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Guards the value and its four companions that follow. Each of them returns its fallback
        /// (0, or 1 for Step) when this is false.
        /// </summary>
        public bool UCPThvacOutConfig_Item25_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item25_BV != null);
            }
        }
        /// <summary>
        /// MinValue and MaxValue both fall back to 0, so an absent item reports the single-point
        /// range 0 to 0.
        /// </summary>
        public float UCPThvacOutConfig_Item25_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item25_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item25_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item25_BV.MaxValue;
            }
        }
        /// <summary>
        /// Passed through from the backing object. Callers comparing the value against it to detect
        /// "unset" should check IsAvailable first, because both fall back to 0.
        /// </summary>
        public float UCPThvacOutConfig_Item25_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item25_BV.NullValue;
            }
        }
        /// <summary>
        /// Falls back to 1 so that stepping through an absent item's 0 to 0 range still terminates
        /// after one position.
        /// </summary>
        public float UCPThvacOutConfig_Item25_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item25_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item25_BV.Step;
            }
        }
        /// <summary>
        /// Every read calls Convert.ToSingle on the backing object's current Value, and nothing is
        /// cached here. A change made to the backing object by other code therefore shows up on the
        /// very next read.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item45
        {
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item45_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item45_BV != null)
                {
                    _UCPThvacOutConfig_Item45_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Same guard role as the other IsAvailable properties, for this item's value and
        /// companions.
        /// </summary>
        public bool UCPThvacOutConfig_Item45_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item45_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item45_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item45_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item45_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item45_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item45_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item45_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item45_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item45_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item45_BV.Step;
            }
        }
        /// <summary>
        /// The setter hands the float straight to the backing object's Value, and the getter
        /// converts back with Convert.ToSingle. Any rounding or range enforcement can happen only
        /// inside that backing object, not here.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item55
        {
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item55_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item55_BV != null)
                {
                    _UCPThvacOutConfig_Item55_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item55_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item55_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item55_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item55_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item55_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item55_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item55_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item55_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item55_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item55_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item55_BV.Step;
            }
        }
        /// <summary>
        /// Last float item of output 5 in this file. Its companions below follow the same
        /// fallbacks: 0 for range and null value, 1 for step.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item65
        {
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item65_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item65_BV != null)
                {
                    _UCPThvacOutConfig_Item65_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item65_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item65_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item65_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item65_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item65_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item65_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item65_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item65_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item65_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item65_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item65_BV.Step;
            }
        }
        /// <summary>
        /// Byte item that has only an availability companion and no range or step properties. The
        /// only limit on its value here is the 0 to 255 span enforced by the byte type and by
        /// Convert.ToByte on read.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_Calib_Function5
        {
            get
            {
                Byte value_ = 0;
                if (_UCPThvacOutConfig_Calib_Function5_BV != null)
                {
                    value_ = Convert.ToByte(_UCPThvacOutConfig_Calib_Function5_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_Calib_Function5_BV != null)
                {
                    _UCPThvacOutConfig_Calib_Function5_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Calib_Function5_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Calib_Function5_BV != null);
            }
        }
        /// <summary>
        /// Type of output 6. It behaves like the output 5 type, but its setter writes the output 6
        /// mapping properties and reads element 5 of the shared index array.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_Output_Type6
        {
            get
            {
                // NO_VALUE default for an absent backing object, matching the marker the setter
                // uses to clear the mapping.
                Byte value_ = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type6_BV != null)
                {
                    // Converted through ToHvac_Out_Type_T on read, so the value read back can
                    // differ from the byte last written.
                    value_ = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type6_BV.Value));
                }
                return value_;
            }
            set
            {
                // Skipped entirely for an unavailable output, leaving the output 6 mapping
                // untouched.
                if (_UCPThvacOutConfig_Output_Type6_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type6_BV.Value = value;
                    // Clearing case: mapping object 0 and mapping function NO_VALUE.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object6 = 0;
                        UCPToutputMapping_Function6 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Element 5 of the zero-based array belongs to output 6. An array with
                        // fewer than six elements throws here, after the type has already been
                        // stored.
                        UCPToutputMapping_Object6 = _softwareConfigurationObjectsIndexes[5];
                        UCPToutputMapping_Function6 = 0;
                    }

                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type6_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Output_Type6_BV != null);
            }
        }
        /// <summary>
        /// Available and not HOT_NUL. The HOT_NUL check runs only when the output is available.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject
        {
            get
            {
                return (UCPThvacOutConfig_Output_Type6_IsAvailable && BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type6, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL) == false);
            }
        }
        /// <summary>
        /// DataAccess.None when the backing object is absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type6_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type6_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Output_Type6_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Raw byte with a 0 fallback. A stored value outside 0 to 255 makes Convert.ToByte throw
        /// on read.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_IO_Spec6
        {
            get
            {
                Byte value_ = 0;
                if (_UCPThvacOutConfig_IO_Spec6_BV != null)
                {
                    value_ = Convert.ToByte(_UCPThvacOutConfig_IO_Spec6_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec6_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec6_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_IO_Spec6_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Spec6_BV != null);
            }
        }
        /// <summary>
        /// Float item for output 6, with the same no-clamp setter as the output 5 items. Range and
        /// step are advisory values for the caller.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item26
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item26_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item26_BV != null)
                {
                    _UCPThvacOutConfig_Item26_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Guards the value and the four companions that follow for this item.
        /// </summary>
        public bool UCPThvacOutConfig_Item26_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item26_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item26_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item26_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item26_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item26_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item26_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item26_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item26_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item26_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item26_BV.Step;
            }
        }
        /// <summary>
        /// Same pattern: 0 on read and a dropped write when absent. The companions below expose the
        /// bounds the caller is expected to respect.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item46
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item46_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item46_BV != null)
                {
                    _UCPThvacOutConfig_Item46_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item46_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item46_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item46_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item46_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item46_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item46_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item46_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item46_BV.NullValue;
            }
        }
        /// <summary>
        /// Step falls back to 1, not 0, as with every Step property in this file.
        /// </summary>
        public float UCPThvacOutConfig_Item46_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item46_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item46_BV.Step;
            }
        }
        /// <summary>
        /// Float item for output 6. Writing to an absent item is silently lost, and a later read
        /// still returns 0.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item56
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item56_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item56_BV != null)
                {
                    _UCPThvacOutConfig_Item56_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item56_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item56_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item56_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item56_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item56_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item56_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item56_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item56_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item56_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item56_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item56_BV.Step;
            }
        }
        /// <summary>
        /// Last float item of output 6 here, with the same fallbacks as the others.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item66
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item66_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item66_BV != null)
                {
                    _UCPThvacOutConfig_Item66_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item66_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item66_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item66_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item66_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item66_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item66_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item66_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item66_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item66_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item66_BV == null)
                {
                    return 1;
                }
                // Returns the backing object's own step when present. A step of 0 stored there
                // would pass through unchanged, since only the absent case is replaced by 1.
                return _UCPThvacOutConfig_Item66_BV.Step;
            }
        }
        /// <summary>
        /// Type of output 7. It mirrors outputs 5 and 6, writing the output 7 mapping and reading
        /// element 6 of the shared index array.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_Output_Type7
        {
            get
            {
                Byte value_ = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type7_BV != null)
                {
                    // Convert.ToByte followed by ToHvac_Out_Type_T, as for the other two outputs.
                    value_ = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type7_BV.Value));
                }
                return value_;
            }
            set
            {
                // Nothing is stored and no mapping changes when the backing object is null.
                if (_UCPThvacOutConfig_Output_Type7_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type7_BV.Value = value;
                    // NO_VALUE clears the mapping: object 0, function NO_VALUE.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object7 = 0;
                        UCPToutputMapping_Function7 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Element 6 is the highest index used in this file, so the array needs at
                        // least seven elements before output 7 can be given any type other than
                        // NO_VALUE without throwing.
                        UCPToutputMapping_Object7 = _softwareConfigurationObjectsIndexes[6];
                        UCPToutputMapping_Function7 = 0;
                    }

                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Output_Type7_BV != null);
            }
        }
        /// <summary>
        /// The getter's NO_VALUE fallback is never reached here, because unavailability
        /// short-circuits the &amp;&amp; first.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject
        {
            get
            {
                return (UCPThvacOutConfig_Output_Type7_IsAvailable && BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL) == false);
            }
        }
        /// <summary>
        /// DataAccess.None for an absent output, so permission checks fail closed.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type7_AccessPermission
        {
            get
            {
                if (_UCPThvacOutConfig_Output_Type7_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPThvacOutConfig_Output_Type7_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Raw byte: 0 when absent, and a stored value is returned without enum conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_IO_Spec7
        {
            get
            {
                Byte value_ = 0;
                if (_UCPThvacOutConfig_IO_Spec7_BV != null)
                {
                    value_ = Convert.ToByte(_UCPThvacOutConfig_IO_Spec7_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Spec7_BV != null)
                {
                    _UCPThvacOutConfig_IO_Spec7_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_IO_Spec7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Spec7_BV != null);
            }
        }
        /// <summary>
        /// Float item for output 7. The setter stores values as given, with no clamping or step
        /// rounding.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item27
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item27_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item27_BV != null)
                {
                    _UCPThvacOutConfig_Item27_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item27_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item27_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item27_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item27_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item27_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item27_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item27_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item27_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item27_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item27_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item27_BV.Step;
            }
        }
        /// <summary>
        /// Float item for output 7, following the same read fallback of 0 and the silent write
        /// drop.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item47
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Item47_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Item47_BV != null)
                {
                    _UCPThvacOutConfig_Item47_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Item47_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Item47_BV != null);
            }
        }
        public float UCPThvacOutConfig_Item47_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item47_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Item47_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item47_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Item47_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Item47_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Item47_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Item47_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Item47_BV.Step;
            }
        }
        /// <summary>
        /// Byte with a 0 fallback and only an availability companion. Convert.ToByte throws on read
        /// if the stored value does not fit in a byte.
        /// </summary>
        [ValteVel(Import = true)]
        public Byte UCPThvacOutConfig_IO_Range7
        {
            get
            {
                Byte value_ = 0;
                if (_UCPThvacOutConfig_IO_Range7_BV != null)
                {
                    value_ = Convert.ToByte(_UCPThvacOutConfig_IO_Range7_BV.Value);
                }
                return value_;
            }
            set
            {
                if (_UCPThvacOutConfig_IO_Range7_BV != null)
                {
                    _UCPThvacOutConfig_IO_Range7_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_IO_Range7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_IO_Range7_BV != null);
            }
        }
        /// <summary>
        /// First of the sequence positions for output 7. The setters do not relate the positions to
        /// each other, so no min-not-above-max rule is enforced. For example, writing 80 here while
        /// Seq1MaxPos7 holds 20 stores both values as given.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MinPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MinPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV != null)
                {
                    _UCPThvacOutConfig_Seq1MinPos7_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Guards this position and its range, null value and step companions.
        /// </summary>
        public bool UCPThvacOutConfig_Seq1MinPos7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq1MinPos7_BV != null);
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MinPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MinPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MinPos7_BV.NullValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MinPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MinPos7_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Seq1MinPos7_BV.Step;
            }
        }
        /// <summary>
        /// Paired with Seq1MinPos7 only by name. Writing one never reads or adjusts the other.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq1MaxPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Seq1MaxPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV != null)
                {
                    _UCPThvacOutConfig_Seq1MaxPos7_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Seq1MaxPos7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq1MaxPos7_BV != null);
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq1MaxPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.NullValue;
            }
        }
        /// <summary>
        /// 1 when absent, otherwise the backing object's step.
        /// </summary>
        public float UCPThvacOutConfig_Seq1MaxPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq1MaxPos7_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Seq1MaxPos7_BV.Step;
            }
        }
        /// <summary>
        /// Same behaviour as the sequence 1 positions. Absent reads give 0 and writes are dropped.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MinPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MinPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV != null)
                {
                    _UCPThvacOutConfig_Seq2MinPos7_BV.Value = value;
                }
            }
        }
        public bool UCPThvacOutConfig_Seq2MinPos7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq2MinPos7_BV != null);
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_MinValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq2MinPos7_BV.MinValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq2MinPos7_BV.MaxValue;
            }
        }
        public float UCPThvacOutConfig_Seq2MinPos7_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null)
                {
                    return 0;
                }
                return _UCPThvacOutConfig_Seq2MinPos7_BV.NullValue;
            }
        }
        /// <summary>
        /// Step with the usual fallback of 1.
        /// </summary>
        public float UCPThvacOutConfig_Seq2MinPos7_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MinPos7_BV == null)
                {
                    return 1;
                }
                return _UCPThvacOutConfig_Seq2MinPos7_BV.Step;
            }
        }
        /// <summary>
        /// Upper position of sequence 2. Nothing here checks it against Seq2MinPos7.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Seq2MaxPos7
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV == null)
                {
                    return 0;
                }
                return Convert.ToSingle(_UCPThvacOutConfig_Seq2MaxPos7_BV.Value);
            }
            set
            {
                if (_UCPThvacOutConfig_Seq2MaxPos7_BV != null)
                {
                    _UCPThvacOutConfig_Seq2MaxPos7_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// The only companion shown for this position. A caller should check it before writing,
        /// since a write to an absent item is lost without error.
        /// </summary>
        public bool UCPThvacOutConfig_Seq2MaxPos7_IsAvailable
        {
            get
            {
                return (_UCPThvacOutConfig_Seq2MaxPos7_BV != null);
            }
        }
    }
}
