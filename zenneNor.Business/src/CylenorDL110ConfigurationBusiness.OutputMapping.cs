/*
 * Exposes device configuration settings as typed properties, each backed by a value holder field
 * that may be null. Each setting has a main property whose getter converts the holder's stored
 * Value and whose setter writes back, plus companion properties for availability, limits, step and
 * access permission. A null holder means the setting is absent: getters return fixed defaults and
 * setters do nothing. Writing an HVAC output type also updates a private object/function mapping
 * pair for that output, with the object taken from _softwareConfigurationObjectsIndexes by
 * position. A string property packs the chain 2 output type and stage count into one delimited
 * value and unpacks it through the same setters, so the mapping side effects still run.
 */
namespace zenneNor.Business
{
    using System;

    public partial class CylenorDL110ConfigurationBusiness
    {
        #region Properties - USER CONFIGURATION PARAMETERS TIMESPAN

        /// <summary>
        /// Availability depends only on whether the holder exists. Every other Start_Hour companion
        /// below checks the same null and returns a default instead of throwing.
        /// </summary>
        public bool UCPTmaintTimeSpan__Start_Hour_IsAvailable => _UCPTmaintTimeSpan__Start_Hour_BV != null;
        /// <summary>
        /// Limits come from the holder and are converted to int. A fractional stored limit is
        /// rounded by Convert.ToInt32 to the nearest integer, with ties going to even (23.5 becomes
        /// 24, 22.5 becomes 22). Without a holder the range collapses to 0..0.
        /// </summary>
        public int UCPTmaintTimeSpan__Start_Hour_MinValue => _UCPTmaintTimeSpan__Start_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.MinValue);
        public int UCPTmaintTimeSpan__Start_Hour_MaxValue => _UCPTmaintTimeSpan__Start_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.MaxValue);
        public int UCPTmaintTimeSpan__Start_Hour_NullValue => _UCPTmaintTimeSpan__Start_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.NullValue);
        /// <summary>
        /// Step falls back to 1, not 0 like the other companions, so an absent setting still
        /// reports a non-zero increment.
        /// </summary>
        public int UCPTmaintTimeSpan__Start_Hour_Step => _UCPTmaintTimeSpan__Start_Hour_BV == null ? 1 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.Step);
        /// <summary>
        /// An absent holder reports DataAccess.None, so a missing setting reads the same as one
        /// with no access.
        /// </summary>
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Start_Hour_AccessPermission => _UCPTmaintTimeSpan__Start_Hour_BV == null ? BusinessEnums.DataAccess.None : _UCPTmaintTimeSpan__Start_Hour_BV.AccessPermission;

        [ValteVel(Import = true)]
        public int UCPTmaintTimeSpan__Start_Min
        {
            // Reads 0 when the holder is absent, which looks the same as a stored 0. Check
            // Start_Min_IsAvailable to tell them apart.
            get { return _UCPTmaintTimeSpan__Start_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.Value); }
            set
            {
                // Writes are dropped silently when the holder is absent, so writing and then
                // reading an unavailable setting gives 0, not the written number. This setter does
                // not check the value against MinValue or MaxValue.
                if (_UCPTmaintTimeSpan__Start_Min_BV != null)
                    _UCPTmaintTimeSpan__Start_Min_BV.Value = value;
            }
        }
        public bool UCPTmaintTimeSpan__Start_Min_IsAvailable => _UCPTmaintTimeSpan__Start_Min_BV != null;
        public int UCPTmaintTimeSpan__Start_Min_MinValue => _UCPTmaintTimeSpan__Start_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.MinValue);
        public int UCPTmaintTimeSpan__Start_Min_MaxValue => _UCPTmaintTimeSpan__Start_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.MaxValue);
        public int UCPTmaintTimeSpan__Start_Min_NullValue => _UCPTmaintTimeSpan__Start_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.NullValue);
        public int UCPTmaintTimeSpan__Start_Min_Step => _UCPTmaintTimeSpan__Start_Min_BV == null ? 1 : Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.Step);
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Start_Min_AccessPermission => _UCPTmaintTimeSpan__Start_Min_BV == null ? BusinessEnums.DataAccess.None : _UCPTmaintTimeSpan__Start_Min_BV.AccessPermission;

        [ValteVel(Import = true)]
        public int UCPTmaintTimeSpan__Stop_Hour
        {
            // Uses the same read/write pattern as Start_Min. The four time fields are independent,
            // and nothing here checks how the stop time relates to the start time.
            get { return _UCPTmaintTimeSpan__Stop_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.Value); }
            set
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV != null)
                    _UCPTmaintTimeSpan__Stop_Hour_BV.Value = value;
            }
        }
        public bool UCPTmaintTimeSpan__Stop_Hour_IsAvailable => _UCPTmaintTimeSpan__Stop_Hour_BV != null;
        public int UCPTmaintTimeSpan__Stop_Hour_MinValue => _UCPTmaintTimeSpan__Stop_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.MinValue);
        public int UCPTmaintTimeSpan__Stop_Hour_MaxValue => _UCPTmaintTimeSpan__Stop_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.MaxValue);
        public int UCPTmaintTimeSpan__Stop_Hour_NullValue => _UCPTmaintTimeSpan__Stop_Hour_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.NullValue);
        public int UCPTmaintTimeSpan__Stop_Hour_Step => _UCPTmaintTimeSpan__Stop_Hour_BV == null ? 1 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.Step);
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Stop_Hour_AccessPermission => _UCPTmaintTimeSpan__Stop_Hour_BV == null ? BusinessEnums.DataAccess.None : _UCPTmaintTimeSpan__Stop_Hour_BV.AccessPermission;

        [ValteVel(Import = true)]
        public int UCPTmaintTimeSpan__Stop_Min
        {
            get { return _UCPTmaintTimeSpan__Stop_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.Value); }
            set
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV != null)
                    _UCPTmaintTimeSpan__Stop_Min_BV.Value = value;
            }
        }
        public bool UCPTmaintTimeSpan__Stop_Min_IsAvailable => _UCPTmaintTimeSpan__Stop_Min_BV != null;
        public int UCPTmaintTimeSpan__Stop_Min_MinValue => _UCPTmaintTimeSpan__Stop_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.MinValue);
        public int UCPTmaintTimeSpan__Stop_Min_MaxValue => _UCPTmaintTimeSpan__Stop_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.MaxValue);
        public int UCPTmaintTimeSpan__Stop_Min_NullValue => _UCPTmaintTimeSpan__Stop_Min_BV == null ? 0 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.NullValue);
        public int UCPTmaintTimeSpan__Stop_Min_Step => _UCPTmaintTimeSpan__Stop_Min_BV == null ? 1 : Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.Step);
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Stop_Min_AccessPermission => _UCPTmaintTimeSpan__Stop_Min_BV == null ? BusinessEnums.DataAccess.None : _UCPTmaintTimeSpan__Stop_Min_BV.AccessPermission;

        #endregion

        #region Properties - USER CONFIGURATION PARAMETERS TEMP_SENSORS

        [ValteVel(Import = true)]
        public byte UCPTtempSensType1
        {
            // The getter passes the raw stored byte through BaseLNSEnums.ToTemp_Sensor_Type_T
            // before returning it. The setter stores the byte as given, without that conversion.
            get
            {
                // NO_VALUE, not 0, is the fallback when the sensor holder is absent.
                byte val = BaseLNSEnums.NO_VALUE;
                if (_UCPTtempSensType1_BV != null)
                    val = BaseLNSEnums.ToTemp_Sensor_Type_T(Convert.ToByte(_UCPTtempSensType1_BV.Value));

                return val;
            }
            set
            {
                if (_UCPTtempSensType1_BV != null)
                    _UCPTtempSensType1_BV.Value = value;
            }
        }
        /// <summary>
        /// Only the holder's presence is checked, so a present holder counts as available whatever
        /// type it stores.
        /// </summary>
        public bool UCPTtempSensType1_IsAvailable => _UCPTtempSensType1_BV != null;
        /// <summary>
        /// Counts as a software object only when the holder exists and the converted type equals
        /// TST_NTC10K25. Any other result gives false, including NO_VALUE.
        /// </summary>
        public bool UCPTtempSensType1_IsAvailableAsSWObject => UCPTtempSensType1_IsAvailable && BaseLNSEnums.IsEqualTo(UCPTtempSensType1, BaseLNSEnums.Temp_Sensor_Type_T.TST_NTC10K25);
        public BusinessEnums.DataAccess UCPTtempSensType1_AccessPermission => _UCPTtempSensType1_BV == null ? BusinessEnums.DataAccess.None : _UCPTtempSensType1_BV.AccessPermission;

        [ValteVel(Import = true)]
        public byte UCPTtempSensType2
        {
            get
            {
                byte val = BaseLNSEnums.NO_VALUE;
                if (_UCPTtempSensType2_BV != null)
                    val = BaseLNSEnums.ToTemp_Sensor_Type_T(Convert.ToByte(_UCPTtempSensType2_BV.Value));

                return val;
            }
            set
            {
                if (_UCPTtempSensType2_BV != null)
                    _UCPTtempSensType2_BV.Value = value;
            }
        }
        public bool UCPTtempSensType2_IsAvailable => _UCPTtempSensType2_BV != null;
        /// <summary>
        /// Unlike sensor 1, sensor 2 also qualifies when the analog input type equals
        /// AIT_TEMP_SENSOR, whatever its own type is. The parentheses matter: &amp;&amp; applies to
        /// the whole OR, so the sensor 2 holder must exist in both cases.
        /// </summary>
        public bool UCPTtempSensType2_IsAvailableAsSWObject => UCPTtempSensType2_IsAvailable && (BaseLNSEnums.IsEqualTo(UCPTtempSensType2, BaseLNSEnums.Temp_Sensor_Type_T.TST_NTC10K25) || BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_TEMP_SENSOR));
        public BusinessEnums.DataAccess UCPTtempSensType2_AccessPermission => _UCPTtempSensType2_BV == null ? BusinessEnums.DataAccess.None : _UCPTtempSensType2_BV.AccessPermission;

        #endregion

        #region Properties - INTERNAL VARIABLES (CONTROL)

        /// <summary>
        /// In this file the Object/Function pairs are written only by the Output_Type setters. When
        /// its holder is absent, an Object reads 0, the same value the setters write when an output
        /// is cleared.
        /// </summary>
        private byte UCPToutputMapping_Object1
        {
            get { byte value = 0; if (_UCPToutputMapping_Object1_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object1_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object1_BV != null) _UCPToutputMapping_Object1_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function1
        {
            // Function falls back to NO_VALUE rather than 0. An absent holder therefore reads the
            // same as a cleared slot, while 0 is the value written for an active output.
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function1_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function1_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function1_BV != null) _UCPToutputMapping_Function1_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object2
        {
            // Slot 2 follows the same pattern as slot 1 and is driven by
            // UCPThvacOutConfig_Output_Type2.
            get { byte value = 0; if (_UCPToutputMapping_Object2_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object2_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object2_BV != null) _UCPToutputMapping_Object2_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function2
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function2_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function2_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function2_BV != null) _UCPToutputMapping_Function2_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object3
        {
            get { byte value = 0; if (_UCPToutputMapping_Object3_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object3_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object3_BV != null) _UCPToutputMapping_Object3_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function3
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function3_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function3_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function3_BV != null) _UCPToutputMapping_Function3_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object4
        {
            get { byte value = 0; if (_UCPToutputMapping_Object4_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object4_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object4_BV != null) _UCPToutputMapping_Object4_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function4
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function4_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function4_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function4_BV != null) _UCPToutputMapping_Function4_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object5
        {
            get { byte value = 0; if (_UCPToutputMapping_Object5_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object5_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object5_BV != null) _UCPToutputMapping_Object5_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function5
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function5_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function5_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function5_BV != null) _UCPToutputMapping_Function5_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object6
        {
            get { byte value = 0; if (_UCPToutputMapping_Object6_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object6_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object6_BV != null) _UCPToutputMapping_Object6_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function6
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function6_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function6_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function6_BV != null) _UCPToutputMapping_Function6_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object7
        {
            get { byte value = 0; if (_UCPToutputMapping_Object7_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object7_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object7_BV != null) _UCPToutputMapping_Object7_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function7
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function7_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function7_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function7_BV != null) _UCPToutputMapping_Function7_BV.Value = value; }
        }

        private byte UCPToutputMapping_Object8
        {
            get { byte value = 0; if (_UCPToutputMapping_Object8_BV != null) value = Convert.ToByte(_UCPToutputMapping_Object8_BV.Value); return value; }
            set { if (_UCPToutputMapping_Object8_BV != null) _UCPToutputMapping_Object8_BV.Value = value; }
        }
        private byte UCPToutputMapping_Function8
        {
            get { byte value = BaseLNSEnums.NO_VALUE; if (_UCPToutputMapping_Function8_BV != null) value = Convert.ToByte(_UCPToutputMapping_Function8_BV.Value); return value; }
            set { if (_UCPToutputMapping_Function8_BV != null) _UCPToutputMapping_Function8_BV.Value = value; }
        }

        #endregion

        #region Properties - OUTPUTS (HVAC) - CHAIN 1

        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type1
        {
            // The getter converts the stored byte through ToHvac_Out_Type_T and yields NO_VALUE
            // when there is no holder.
            get
            {
                byte val = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type1_BV != null)
                    val = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type1_BV.Value));

                return val;
            }
            // When the type holder is absent, neither the write nor the mapping update happens.
            // Otherwise the type is stored first, and then output mapping slot 1 is set to match
            // it.
            set
            {
                if (_UCPThvacOutConfig_Output_Type1_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type1_BV.Value = value;

                    // The comparison uses the raw incoming byte, not the getter's converted value.
                    // NO_VALUE clears slot 1 to object 0 and function NO_VALUE, which are also the
                    // values the mapping getters report when their holders are absent.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object1 = 0;
                        UCPToutputMapping_Function1 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        // Any other type points slot 1 at the first element of
                        // _softwareConfigurationObjectsIndexes, with function 0. Chain n uses
                        // element n-1, so chain 2 below reads element 1. The collection must have
                        // an element at that position, or the indexer throws before the mapping is
                        // written.
                        UCPToutputMapping_Object1 = _softwareConfigurationObjectsIndexes[0];
                        UCPToutputMapping_Function1 = 0;
                    }
                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type1_IsAvailable => _UCPThvacOutConfig_Output_Type1_BV != null;
        /// <summary>
        /// True when the holder exists and the converted type is anything other than HOT_NUL.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject => UCPThvacOutConfig_Output_Type1_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type1, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type1_AccessPermission => _UCPThvacOutConfig_Output_Type1_BV == null ? BusinessEnums.DataAccess.None : _UCPThvacOutConfig_Output_Type1_BV.AccessPermission;

        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec1
        {
            // IO_Spec1 has only an availability companion. An absent holder reads as 0 and ignores
            // writes.
            get { byte value = 0; if (_UCPThvacOutConfig_IO_Spec1_BV != null) value = Convert.ToByte(_UCPThvacOutConfig_IO_Spec1_BV.Value); return value; }
            set { if (_UCPThvacOutConfig_IO_Spec1_BV != null) _UCPThvacOutConfig_IO_Spec1_BV.Value = value; }
        }
        public bool UCPThvacOutConfig_IO_Spec1_IsAvailable => _UCPThvacOutConfig_IO_Spec1_BV != null;

        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item21
        {
            // Convert.ToSingle turns the stored value into a float on read. If the stored value is
            // a double, any precision beyond float's roughly seven significant digits is lost.
            get { return _UCPThvacOutConfig_Item21_BV == null ? 0 : Convert.ToSingle(_UCPThvacOutConfig_Item21_BV.Value); }
            set
            {
                if (_UCPThvacOutConfig_Item21_BV != null)
                    _UCPThvacOutConfig_Item21_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item21_IsAvailable => _UCPThvacOutConfig_Item21_BV != null;
        /// <summary>
        /// The float items return the holder's MinValue, MaxValue and NullValue directly, without
        /// the int conversion the time fields use, and fall back to 0 when the holder is absent.
        /// </summary>
        public float UCPThvacOutConfig_Item21_MinValue => _UCPThvacOutConfig_Item21_BV == null ? 0 : _UCPThvacOutConfig_Item21_BV.MinValue;
        public float UCPThvacOutConfig_Item21_MaxValue => _UCPThvacOutConfig_Item21_BV == null ? 0 : _UCPThvacOutConfig_Item21_BV.MaxValue;
        public float UCPThvacOutConfig_Item21_NullValue => _UCPThvacOutConfig_Item21_BV == null ? 0 : _UCPThvacOutConfig_Item21_BV.NullValue;
        /// <summary>
        /// As with the int fields, step falls back to 1 when there is no holder.
        /// </summary>
        public float UCPThvacOutConfig_Item21_Step => _UCPThvacOutConfig_Item21_BV == null ? 1 : _UCPThvacOutConfig_Item21_BV.Step;

        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item41
        {
            get { return _UCPThvacOutConfig_Item41_BV == null ? 0 : Convert.ToSingle(_UCPThvacOutConfig_Item41_BV.Value); }
            set
            {
                if (_UCPThvacOutConfig_Item41_BV != null)
                    _UCPThvacOutConfig_Item41_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item41_IsAvailable => _UCPThvacOutConfig_Item41_BV != null;
        public float UCPThvacOutConfig_Item41_MinValue => _UCPThvacOutConfig_Item41_BV == null ? 0 : _UCPThvacOutConfig_Item41_BV.MinValue;
        public float UCPThvacOutConfig_Item41_MaxValue => _UCPThvacOutConfig_Item41_BV == null ? 0 : _UCPThvacOutConfig_Item41_BV.MaxValue;
        public float UCPThvacOutConfig_Item41_NullValue => _UCPThvacOutConfig_Item41_BV == null ? 0 : _UCPThvacOutConfig_Item41_BV.NullValue;
        public float UCPThvacOutConfig_Item41_Step => _UCPThvacOutConfig_Item41_BV == null ? 1 : _UCPThvacOutConfig_Item41_BV.Step;

        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item51
        {
            get { return _UCPThvacOutConfig_Item51_BV == null ? 0 : Convert.ToSingle(_UCPThvacOutConfig_Item51_BV.Value); }
            set
            {
                if (_UCPThvacOutConfig_Item51_BV != null)
                    _UCPThvacOutConfig_Item51_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item51_IsAvailable => _UCPThvacOutConfig_Item51_BV != null;
        public float UCPThvacOutConfig_Item51_MinValue => _UCPThvacOutConfig_Item51_BV == null ? 0 : _UCPThvacOutConfig_Item51_BV.MinValue;
        public float UCPThvacOutConfig_Item51_MaxValue => _UCPThvacOutConfig_Item51_BV == null ? 0 : _UCPThvacOutConfig_Item51_BV.MaxValue;
        public float UCPThvacOutConfig_Item51_NullValue => _UCPThvacOutConfig_Item51_BV == null ? 0 : _UCPThvacOutConfig_Item51_BV.NullValue;
        public float UCPThvacOutConfig_Item51_Step => _UCPThvacOutConfig_Item51_BV == null ? 1 : _UCPThvacOutConfig_Item51_BV.Step;

        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item61
        {
            get { return _UCPThvacOutConfig_Item61_BV == null ? 0 : Convert.ToSingle(_UCPThvacOutConfig_Item61_BV.Value); }
            set
            {
                if (_UCPThvacOutConfig_Item61_BV != null)
                    _UCPThvacOutConfig_Item61_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item61_IsAvailable => _UCPThvacOutConfig_Item61_BV != null;
        public float UCPThvacOutConfig_Item61_MinValue => _UCPThvacOutConfig_Item61_BV == null ? 0 : _UCPThvacOutConfig_Item61_BV.MinValue;
        public float UCPThvacOutConfig_Item61_MaxValue => _UCPThvacOutConfig_Item61_BV == null ? 0 : _UCPThvacOutConfig_Item61_BV.MaxValue;
        public float UCPThvacOutConfig_Item61_NullValue => _UCPThvacOutConfig_Item61_BV == null ? 0 : _UCPThvacOutConfig_Item61_BV.NullValue;
        public float UCPThvacOutConfig_Item61_Step => _UCPThvacOutConfig_Item61_BV == null ? 1 : _UCPThvacOutConfig_Item61_BV.Step;
        #endregion

        #region Properties - OUTPUTS (HVAC) - CHAIN 2

        /// <summary>
        /// Chain 2 mirrors chain 1, except that it drives mapping slot 2 and reads element 1 of
        /// _softwareConfigurationObjectsIndexes.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Output_Type2
        {
            get
            {
                byte val = BaseLNSEnums.NO_VALUE;
                if (_UCPThvacOutConfig_Output_Type2_BV != null)
                    val = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(_UCPThvacOutConfig_Output_Type2_BV.Value));

                return val;
            }
            set
            {
                if (_UCPThvacOutConfig_Output_Type2_BV != null)
                {
                    _UCPThvacOutConfig_Output_Type2_BV.Value = value;

                    // Clearing uses the same markers as chain 1: object 0 and function NO_VALUE.
                    if (value.Equals(BaseLNSEnums.NO_VALUE))
                    {
                        UCPToutputMapping_Object2 = 0;
                        UCPToutputMapping_Function2 = BaseLNSEnums.NO_VALUE;
                    }
                    else
                    {
                        UCPToutputMapping_Object2 = _softwareConfigurationObjectsIndexes[1];
                        UCPToutputMapping_Function2 = 0;
                    }
                }
            }
        }
        public bool UCPThvacOutConfig_Output_Type2_IsAvailable => _UCPThvacOutConfig_Output_Type2_BV != null;
        /// <summary>
        /// True when the chain 2 holder exists and the converted type is anything other than
        /// HOT_NUL.
        /// </summary>
        public bool UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject => UCPThvacOutConfig_Output_Type2_IsAvailable && !BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
        public BusinessEnums.DataAccess UCPThvacOutConfig_Output_Type2_AccessPermission => _UCPThvacOutConfig_Output_Type2_BV == null ? BusinessEnums.DataAccess.None : _UCPThvacOutConfig_Output_Type2_BV.AccessPermission;

        /// <summary>
        /// Packs chain 2's output type into one string, adding the stage count after a ',|,'
        /// separator when the type is a fan, and unpacks it again on write. Example: a non-fan type
        /// gives only its number as text, and a fan type with stage count 3 gives the fan type's
        /// number followed by ',|,3'.
        /// </summary>
        public string DigitalOutputUsage_F1
        {
            get
            {
                // HOT_FAN is converted to byte before the comparison, because Equals on a byte
                // only matches another byte. When chain 2 is unavailable, the getter returns
                // NO_VALUE, which takes the non-fan branch.
                if (!UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                    return UCPThvacOutConfig_Output_Type2.ToString();
                else
                    return UCPThvacOutConfig_Output_Type2 + ",|," + UCPThvacOutConfig_Stage_Count1;
            }
            // The setter goes through the public properties, so writing the type here also updates
            // output mapping slot 2. Each write is dropped if its holder is absent.
            set
            {
                // StringSplitOptions.None keeps empty tokens, so ',|,' on its own splits into two
                // empty strings. A value without the separator gives a single token.
                string[] doCHVL = value.Split(new string[] { ",|," }, StringSplitOptions.None);
                // Only the first token decides the type. Later tokens are read only when that type
                // is a fan.
                BaseLNSEnums.Hvac_Out_Type_T hvacOutType = BaseLNSEnums.ToHvac_Out_Type_T(doCHVL[0]);
                // The type is stored, and mapping slot 2 updated, before the stage count is
                // written.
                UCPThvacOutConfig_Output_Type2 = Convert.ToByte(hvacOutType);
                // For a fan, a second token must be present and parse as a byte from 0 to 255.
                // Otherwise an exception is thrown after the type has already been stored.
                if (hvacOutType.Equals(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                    UCPThvacOutConfig_Stage_Count1 = Convert.ToByte(doCHVL[1]);
            }
        }

        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_Stage_Count1
        {
            // Stage count is written through DigitalOutputUsage_F1 only when the type is a fan. A
            // write with a non-fan type leaves any earlier count unchanged.
            get { byte value = 0; if (_UCPThvacOutConfig_Stage_Count1_BV != null) value = Convert.ToByte(_UCPThvacOutConfig_Stage_Count1_BV.Value); return value; }
            set { if (_UCPThvacOutConfig_Stage_Count1_BV != null) _UCPThvacOutConfig_Stage_Count1_BV.Value = value; }
        }
        public bool UCPThvacOutConfig_Stage_Count1_IsAvailable => _UCPThvacOutConfig_Stage_Count1_BV != null;
        /// <summary>
        /// Like the other permissions, it falls back to DataAccess.None when the holder is absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPThvacOutConfig_Stage_Count1_AccessPermission => _UCPThvacOutConfig_Stage_Count1_BV == null ? BusinessEnums.DataAccess.None : _UCPThvacOutConfig_Stage_Count1_BV.AccessPermission;

        [ValteVel(Import = true)]
        public byte UCPThvacOutConfig_IO_Spec2
        {
            // Uses the same pattern as IO_Spec1: it reads 0 and drops writes when there is no
            // holder.
            get { byte value = 0; if (_UCPThvacOutConfig_IO_Spec2_BV != null) value = Convert.ToByte(_UCPThvacOutConfig_IO_Spec2_BV.Value); return value; }
            set { if (_UCPThvacOutConfig_IO_Spec2_BV != null) _UCPThvacOutConfig_IO_Spec2_BV.Value = value; }
        }
        public bool UCPThvacOutConfig_IO_Spec2_IsAvailable => _UCPThvacOutConfig_IO_Spec2_BV != null;

        [ValteVel(Import = true)]
        public float UCPThvacOutConfig_Item22
        {
            // Uses the same float read/write pattern as the chain 1 items, including the
            // Convert.ToSingle narrowing on read.
            get { return _UCPThvacOutConfig_Item22_BV == null ? 0 : Convert.ToSingle(_UCPThvacOutConfig_Item22_BV.Value); }
            set
            {
                if (_UCPThvacOutConfig_Item22_BV != null)
                    _UCPThvacOutConfig_Item22_BV.Value = value;
            }
        }
        public bool UCPThvacOutConfig_Item22_IsAvailable => _UCPThvacOutConfig_Item22_BV != null;
        /// <summary>
        /// When the holder is absent, the minimum falls back to 0, as with the chain 1 items.
        /// </summary>
        public float UCPThvacOutConfig_Item22_MinValue => _UCPThvacOutConfig_Item22_BV == null ? 0 : _UCPThvacOutConfig_Item22_BV.MinValue;

        #endregion
    }
}
