using System;
using zenneNor;
using zenneNor.Business;

namespace zenneNor.Business
{
    #region ************ zenneNor.Business: CylenorDL110MRConfigurationBusiness ************
    // ================>>>>>>>>>>> CylenorDL110MRConfigurationBusiness <<<<<<<<<<<<================


    ///
    /// The business class "CylenorDL110MRConfigurationBusiness" contains all variables to show the NV-properties of CP "<strong>CylenorDL110MR-Configuration</strong>"
    /// 
    public partial class CylenorDL110MRConfigurationBusiness
    {
        #region PIR evaluation

        /// 
        /// Access permission for the network variable "UCPTmsConfig_Pir_Treatment" (SNVT_switch / Direct PIR evaluation)
        /// <br/> *** PIR evaluation ***
        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Treatment_AccessPermission
        {
            get
            {
                // The accessor returns DataAccess.None when the backing value is absent. No value,
                // IsAvailable or limit properties exist in this class for this variable, only the
                // permission.
                if (_UCPTmsConfig_Pir_Treatment_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Pir_Treatment_BV.AccessPermission;
            }
        }


        #endregion

        #region PIR Threshold

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTmsConfig_Pir_Threshold" (SNVT_luminance / Threshold of PIR input / 0=Off .. 255 lx)
        /// <br/> *** Threshold PIR ***
        [ValteVel(Import = true)]
        public System.Byte UCPTmsConfig_Pir_Threshold
        {
            get
            {
                // Defaults to 0 when the backing value is missing. The description lists 0 as Off,
                // so a missing variable reads as Off.
                System.Byte _UCPTmsConfig_Pir_ThresholdLocal = 0;
                if (_UCPTmsConfig_Pir_Threshold_BV != null)
                    _UCPTmsConfig_Pir_ThresholdLocal = System.Convert.ToByte(_UCPTmsConfig_Pir_Threshold_BV.Value);
                return _UCPTmsConfig_Pir_ThresholdLocal;
            }
            set
            {
                // Writes are dropped silently when the backing value is absent. The setter does no
                // range check of its own.
                if (_UCPTmsConfig_Pir_Threshold_BV != null)
                    _UCPTmsConfig_Pir_Threshold_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmsConfig_Pir_Threshold" is available (SNVT_luminance / Threshold of PIR input / 0=Off .. 255 lx)
        /// <br/> *** Threshold PIR ***
        /// 
        public Boolean UCPTmsConfig_Pir_Threshold_IsAvailable
        {
            get { return _UCPTmsConfig_Pir_Threshold_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTmsConfig_Pir_Threshold" (SNVT_luminance / Threshold of PIR input / 0=Off .. 255 lx)
        /// <br/> *** Threshold PIR ***
        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Threshold_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Pir_Threshold_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Pir_Threshold_BV.AccessPermission;
            }
        }


        #endregion

        #region LED

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTmsConfig_Led_Use_B" (SNVT_count / Use LED at Brightness Sensing / (0..127))
        /// <br/> *** LED ***
        [ValteVel(Import = true)]
        public System.Byte UCPTmsConfig_Led_Use_B
        {
            get
            {
                // Defaults to 0 when the variable is missing. The description gives a range of
                // 0..127, but the byte type does not enforce it, so values up to 255 pass through.
                System.Byte _UCPTmsConfig_Led_Use_BLocal = 0;
                if (_UCPTmsConfig_Led_Use_B_BV != null)
                    _UCPTmsConfig_Led_Use_BLocal = System.Convert.ToByte(_UCPTmsConfig_Led_Use_B_BV.Value);
                return _UCPTmsConfig_Led_Use_BLocal;
            }
            set
            {
                // No range check here, so a value above 127 is passed to the backing value
                // unchanged.
                if (_UCPTmsConfig_Led_Use_B_BV != null)
                    _UCPTmsConfig_Led_Use_B_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmsConfig_Led_Use_B" is available (SNVT_count / Use LED at Brightness Sensing / (0..127))
        /// <br/> *** LED ***
        /// 
        public Boolean UCPTmsConfig_Led_Use_B_IsAvailable
        {
            get { return _UCPTmsConfig_Led_Use_B_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTmsConfig_Led_Use_B" (SNVT_count / Use LED at Brightness Sensing / (0..127))
        /// <br/> *** LED ***
        public BusinessEnums.DataAccess UCPTmsConfig_Led_Use_B_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Led_Use_B_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Led_Use_B_BV.AccessPermission;
            }
        }


        #endregion

        #region Use IR-Commands

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTmsConfig_Ir_Code_B" (SNVT_count / IR-Command / (0..255))
        /// <br/> *** Use IR-Commands ***
        [ValteVel(Import = true)]
        public System.Byte UCPTmsConfig_Ir_Code_B
        {
            get
            {
                // Defaults to 0 when the backing value is absent.
                System.Byte _UCPTmsConfig_Ir_Code_BLocal = 0;
                if (_UCPTmsConfig_Ir_Code_B_BV != null)
                    _UCPTmsConfig_Ir_Code_BLocal = System.Convert.ToByte(_UCPTmsConfig_Ir_Code_B_BV.Value);
                return _UCPTmsConfig_Ir_Code_BLocal;
            }
            set
            {
                if (_UCPTmsConfig_Ir_Code_B_BV != null)
                    _UCPTmsConfig_Ir_Code_B_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmsConfig_Ir_Code_B" is available (SNVT_count / IR-Command / (0..255))
        /// <br/> *** Use IR-Commands ***
        /// 
        public Boolean UCPTmsConfig_Ir_Code_B_IsAvailable
        {
            get { return _UCPTmsConfig_Ir_Code_B_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTmsConfig_Ir_Code_B" (SNVT_count / IR-Command / (0..255))
        /// <br/> *** Use IR-Commands ***
        public BusinessEnums.DataAccess UCPTmsConfig_Ir_Code_B_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Ir_Code_B_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Ir_Code_B_BV.AccessPermission;
            }
        }


        #endregion

        #region PIR evaluation

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTmsConfig_Pir_Treatment_B" (SNVT_count / Command for PIR evaluation / Byte Wert)
        /// <br/> *** PIR evaluation ***
        [ValteVel(Import = true)]
        public System.Byte UCPTmsConfig_Pir_Treatment_B
        {
            get
            {
                // Defaults to 0 when the backing value is absent.
                System.Byte _UCPTmsConfig_Pir_Treatment_BLocal = 0;
                if (_UCPTmsConfig_Pir_Treatment_B_BV != null)
                    _UCPTmsConfig_Pir_Treatment_BLocal = System.Convert.ToByte(_UCPTmsConfig_Pir_Treatment_B_BV.Value);
                return _UCPTmsConfig_Pir_Treatment_BLocal;
            }
            set
            {
                if (_UCPTmsConfig_Pir_Treatment_B_BV != null)
                    _UCPTmsConfig_Pir_Treatment_B_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmsConfig_Pir_Treatment_B" is available (SNVT_count / Command for PIR evaluation / Byte Wert)
        /// <br/> *** PIR evaluation ***
        /// 
        public Boolean UCPTmsConfig_Pir_Treatment_B_IsAvailable
        {
            get { return _UCPTmsConfig_Pir_Treatment_B_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTmsConfig_Pir_Treatment_B" (SNVT_count / Command for PIR evaluation / Byte Wert)
        /// <br/> *** PIR evaluation ***
        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Treatment_B_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Pir_Treatment_B_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Pir_Treatment_B_BV.AccessPermission;
            }
        }


        #endregion

        #region PIR Threshold

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTmsConfig_Pir_Threshold_B" (SNVT_count / Threshold of PIR / (0..255))
        /// <br/> *** Threshold PIR ***
        [ValteVel(Import = true)]
        public System.Byte UCPTmsConfig_Pir_Threshold_B
        {
            get
            {
                // Defaults to 0 when the backing value is absent.
                System.Byte _UCPTmsConfig_Pir_Threshold_BLocal = 0;
                if (_UCPTmsConfig_Pir_Threshold_B_BV != null)
                    _UCPTmsConfig_Pir_Threshold_BLocal = System.Convert.ToByte(_UCPTmsConfig_Pir_Threshold_B_BV.Value);
                return _UCPTmsConfig_Pir_Threshold_BLocal;
            }
            set
            {
                if (_UCPTmsConfig_Pir_Threshold_B_BV != null)
                    _UCPTmsConfig_Pir_Threshold_B_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmsConfig_Pir_Threshold_B" is available (SNVT_count / Threshold of PIR / (0..255))
        /// <br/> *** Threshold PIR ***
        /// 
        public Boolean UCPTmsConfig_Pir_Threshold_B_IsAvailable
        {
            get { return _UCPTmsConfig_Pir_Threshold_B_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTmsConfig_Pir_Threshold_B" (SNVT_count / Threshold of PIR / (0..255))
        /// <br/> *** Threshold PIR ***
        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Threshold_B_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Pir_Threshold_B_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmsConfig_Pir_Threshold_B_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTanalogInputConfig_Io_Type" (SNVT_count_f / Type of Analog Input)
        /// <br/> 
        /// <br/><strong>Special conversion of the value to write:</strong>
        /// <br/> The value will be converted with the 'BaseLNSEnums.ToAnalog_Input_Type_T' function before it is written.
        [ValteVel(Import = true)]
        public System.Byte UCPTanalogInputConfig_Io_Type
        {
            get
            {
                // 255 rather than 0 is the default here, so an absent variable stays distinct from
                // type 0.
                System.Byte _UCPTanalogInputConfig_Io_TypeLocal = 255;
                if (_UCPTanalogInputConfig_Io_Type_BV != null)
                    _UCPTanalogInputConfig_Io_TypeLocal = System.Convert.ToByte(_UCPTanalogInputConfig_Io_Type_BV.Value);
                return _UCPTanalogInputConfig_Io_TypeLocal;
            }
            // Writes go through ToAnalog_Input_Type_T, but the getter returns the stored byte
            // without converting it back. Read and write therefore use different representations.
            set
            {
                if (_UCPTanalogInputConfig_Io_Type_BV != null)
                    _UCPTanalogInputConfig_Io_Type_BV.Value = BaseLNSEnums.ToAnalog_Input_Type_T(value);
            }
        }

        /// 
        /// Check, if the network variable "UCPTanalogInputConfig_Io_Type" is available (SNVT_count_f / Type of Analog Input)
        /// <br/> 
        public Boolean UCPTanalogInputConfig_Io_Type_IsAvailable
        {
            get { return _UCPTanalogInputConfig_Io_Type_BV != null; }
        }
        /// 
        /// Check, if the network variable "nviTAnConfig_Io_Type" (SNVT_count_f / Type of Analog Input) is available AND has the same value as the AI-Object
        /// 
        public Boolean UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject
        {
            // Reports true only when the backing value is present and BaseLNSEnums.IsEqualTo
            // matches it against AIT_AIR_QUALITY. Any other input type gives false, even when the
            // value is available.
            get { return UCPTanalogInputConfig_Io_Type_IsAvailable && BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY); }
        }
        /// 
        /// Access permission for the network variable "UCPTanalogInputConfig_Io_Type" (SNVT_count_f / Type of Analog Input)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTanalogInputConfig_Io_Type_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Io_Type_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTanalogInputConfig_Io_Type_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTanalogInputConfig_Io_Range" (SNVT_count_f / Input Range)
        /// <br/> 
        [ValteVel(Import = true)]
        public System.Byte UCPTanalogInputConfig_Io_Range
        {
            get
            {
                // Defaults to 0 when the backing value is absent. The setter writes the byte
                // unconverted.
                System.Byte _UCPTanalogInputConfig_Io_RangeLocal = 0;
                if (_UCPTanalogInputConfig_Io_Range_BV != null)
                    _UCPTanalogInputConfig_Io_RangeLocal = System.Convert.ToByte(_UCPTanalogInputConfig_Io_Range_BV.Value);
                return _UCPTanalogInputConfig_Io_RangeLocal;
            }
            set
            {
                if (_UCPTanalogInputConfig_Io_Range_BV != null)
                    _UCPTanalogInputConfig_Io_Range_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTanalogInputConfig_Io_Range" is available (SNVT_count_f / Input Range)
        /// <br/> 
        /// 
        public Boolean UCPTanalogInputConfig_Io_Range_IsAvailable
        {
            get { return _UCPTanalogInputConfig_Io_Range_BV != null; }
        }
        /// 
        /// Access permission for the network variable "UCPTanalogInputConfig_Io_Range" (SNVT_count_f / Input Range)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTanalogInputConfig_Io_Range_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Io_Range_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTanalogInputConfig_Io_Range_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Single"/>) of the network variable "UCPTanalogInputConfig_Min_Value" (SNVT_count_f / Min-Value)
        /// <br/> 
        /// <br/><strong>Special conversion of the display value:</strong>
        /// <br/> The value will be calculated with the 'CalcAnalogInputConfigValue' function.
        [ValteVel(Import = true)]
        public System.Single UCPTanalogInputConfig_Min_Value
        {
            // The display value is CalcAnalogInputConfigValue(stored, true). The setter applies
            // the same function with false, so those two calls must remain each other's inverse or
            // a round trip will drift.
            get
            {
                System.Single _UCPTanalogInputConfig_Min_ValueLocal = 0;
                if (_UCPTanalogInputConfig_Min_Value_BV != null)
                    _UCPTanalogInputConfig_Min_ValueLocal = CalcAnalogInputConfigValue(System.Convert.ToSingle(_UCPTanalogInputConfig_Min_Value_BV.Value), true);
                return _UCPTanalogInputConfig_Min_ValueLocal;
            }
            // Converts the display value back to stored form with the false direction before
            // writing. Nothing is written when the backing value is missing.
            set
            {
                if (_UCPTanalogInputConfig_Min_Value_BV != null)
                    _UCPTanalogInputConfig_Min_Value_BV.Value = CalcAnalogInputConfigValue(value, false);
            }
        }

        /// 
        /// Check, if the network variable "UCPTanalogInputConfig_Min_Value" is available (SNVT_count_f / Min-Value)
        /// <br/> 
        /// 
        public Boolean UCPTanalogInputConfig_Min_Value_IsAvailable
        {
            get { return _UCPTanalogInputConfig_Min_Value_BV != null; }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Min_Value_MinValue
        {
            // Returned unconverted, unlike MaxValue, so it is in stored units. The fallback is 0
            // when no backing value exists.
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null)
                    return 0;
                else
                    return _UCPTanalogInputConfig_Min_Value_BV.MinValue;
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Min_Value_MaxValue
        {
            // The maximum is passed through the display conversion, but MinValue, NullValue and
            // Step in this group are returned raw. Only this limit is in display units.
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null)
                    return 0;
                else
                    return CalcAnalogInputConfigValue(_UCPTanalogInputConfig_Min_Value_BV.MaxValue, true);
            }
            // Converts to stored form and passes it to ChangeMaxValue with a second argument of 0.
            // The setter does nothing when the backing value is absent.
            set
            {
                if (_UCPTanalogInputConfig_Min_Value_BV != null)
                    _UCPTanalogInputConfig_Min_Value_BV.ChangeMaxValue(CalcAnalogInputConfigValue(value, false), 0);
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Min_Value_NullValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null)
                    return 0;
                else
                    return _UCPTanalogInputConfig_Min_Value_BV.NullValue;
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Min_Value_Step
        {
            get
            {
                // The fallback step is 1, not 0, so a missing variable never yields a zero step.
                if (_UCPTanalogInputConfig_Min_Value_BV == null)
                    return 1;
                else
                    return _UCPTanalogInputConfig_Min_Value_BV.Step;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTanalogInputConfig_Min_Value" (SNVT_count_f / Min-Value)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTanalogInputConfig_Min_Value_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTanalogInputConfig_Min_Value_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Single"/>) of the network variable "UCPTanalogInputConfig_Max_Value" (SNVT_count_f / Max-Value)
        /// <br/> 
        /// <br/><strong>Special conversion of the display value:</strong>
        /// <br/> The value will be calculated with the 'CalcAnalogInputConfigValue' function.
        [ValteVel(Import = true)]
        public System.Single UCPTanalogInputConfig_Max_Value
        {
            // Displayed through CalcAnalogInputConfigValue(stored, true), the same way as the
            // Min-Value group. The setter undoes it with false.
            get
            {
                System.Single _UCPTanalogInputConfig_Max_ValueLocal = 0;
                if (_UCPTanalogInputConfig_Max_Value_BV != null)
                    _UCPTanalogInputConfig_Max_ValueLocal = CalcAnalogInputConfigValue(System.Convert.ToSingle(_UCPTanalogInputConfig_Max_Value_BV.Value), true);
                return _UCPTanalogInputConfig_Max_ValueLocal;
            }
            set
            {
                if (_UCPTanalogInputConfig_Max_Value_BV != null)
                    _UCPTanalogInputConfig_Max_Value_BV.Value = CalcAnalogInputConfigValue(value, false);
            }
        }

        /// 
        /// Check, if the network variable "UCPTanalogInputConfig_Max_Value" is available (SNVT_count_f / Max-Value)
        /// <br/> 
        /// 
        public Boolean UCPTanalogInputConfig_Max_Value_IsAvailable
        {
            get { return _UCPTanalogInputConfig_Max_Value_BV != null; }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Max_Value_MinValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null)
                    return 0;
                else
                    return _UCPTanalogInputConfig_Max_Value_BV.MinValue;
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Max_Value_MaxValue
        {
            // Only this limit is converted to display units. MinValue, NullValue and Step below
            // stay raw.
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null)
                    return 0;
                else
                    return CalcAnalogInputConfigValue(_UCPTanalogInputConfig_Max_Value_BV.MaxValue, true);
            }
            // The new maximum is converted to stored units before ChangeMaxValue, with 0 as the
            // second argument.
            set
            {
                if (_UCPTanalogInputConfig_Max_Value_BV != null)
                    _UCPTanalogInputConfig_Max_Value_BV.ChangeMaxValue(CalcAnalogInputConfigValue(value, false), 0);
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Max_Value_NullValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null)
                    return 0;
                else
                    return _UCPTanalogInputConfig_Max_Value_BV.NullValue;
            }
        }
        /// 
        public System.Single UCPTanalogInputConfig_Max_Value_Step
        {
            get
            {
                // 1 is the fallback step when the backing value is missing.
                if (_UCPTanalogInputConfig_Max_Value_BV == null)
                    return 1;
                else
                    return _UCPTanalogInputConfig_Max_Value_BV.Step;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTanalogInputConfig_Max_Value" (SNVT_count_f / Max-Value)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTanalogInputConfig_Max_Value_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTanalogInputConfig_Max_Value_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTbinaryInputConfig1" (SNVT_switch / Function binary-input digital 1)
        /// <br/> 
        [ValteVel(Import = true)]
        public System.Byte UCPTbinaryInputConfig1
        {
            get
            {
                // 255 here matches the value that IsAvailableAsSWObject treats as unused, so a
                // missing variable reads as unused.
                System.Byte _UCPTbinaryInputConfig1Local = 255;
                if (_UCPTbinaryInputConfig1_BV != null)
                    _UCPTbinaryInputConfig1Local = System.Convert.ToByte(_UCPTbinaryInputConfig1_BV.Value);
                return _UCPTbinaryInputConfig1Local;
            }
            set
            {
                if (_UCPTbinaryInputConfig1_BV != null)
                    _UCPTbinaryInputConfig1_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTbinaryInputConfig1" is available (SNVT_switch / Function binary-input digital 1)
        /// <br/> 
        /// 
        public Boolean UCPTbinaryInputConfig1_IsAvailable
        {
            get { return _UCPTbinaryInputConfig1_BV != null; }
        }
        /// 
        /// Check, if the network variable "nviTDigInConfig1_Property" (SNVT_switch / Function binary-input digital 1) is available AND has another value than 255
        /// 
        public Boolean UCPTbinaryInputConfig1_IsAvailableAsSWObject
        {
            // 255 is treated as "not used". The input counts only when the backing value exists
            // and the byte is anything other than 255. Because the getter also returns 255 when
            // the value is missing, both cases give false.
            get
            {
                if (this.UCPTbinaryInputConfig1_IsAvailable)
                    return UCPTbinaryInputConfig1.Equals((System.Byte)255) == false;
                else
                    return false;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTbinaryInputConfig1" (SNVT_switch / Function binary-input digital 1)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTbinaryInputConfig1_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig1_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTbinaryInputConfig1_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTbinaryInputConfig2" (SNVT_switch / Function binary-input digital 2)
        /// <br/> 
        [ValteVel(Import = true)]
        public System.Byte UCPTbinaryInputConfig2
        {
            get
            {
                // 255 is the default, which counts as unused for the SW-object check.
                System.Byte _UCPTbinaryInputConfig2Local = 255;
                if (_UCPTbinaryInputConfig2_BV != null)
                    _UCPTbinaryInputConfig2Local = System.Convert.ToByte(_UCPTbinaryInputConfig2_BV.Value);
                return _UCPTbinaryInputConfig2Local;
            }
            set
            {
                if (_UCPTbinaryInputConfig2_BV != null)
                    _UCPTbinaryInputConfig2_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTbinaryInputConfig2" is available (SNVT_switch / Function binary-input digital 2)
        /// <br/> 
        /// 
        public Boolean UCPTbinaryInputConfig2_IsAvailable
        {
            get { return _UCPTbinaryInputConfig2_BV != null; }
        }
        /// 
        /// Check, if the network variable "nviTDigInConfig2_Property" (SNVT_switch / Function binary-input digital 2) is available AND has another value than 255
        /// 
        public Boolean UCPTbinaryInputConfig2_IsAvailableAsSWObject
        {
            // Same rule as input 1: the input is available and its value is not 255.
            get
            {
                if (this.UCPTbinaryInputConfig2_IsAvailable)
                    return UCPTbinaryInputConfig2.Equals((System.Byte)255) == false;
                else
                    return false;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTbinaryInputConfig2" (SNVT_switch / Function binary-input digital 2)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTbinaryInputConfig2_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig2_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTbinaryInputConfig2_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTbinaryInputConfig3" (SNVT_switch / Function binary-input digital 3)
        /// <br/> 
        [ValteVel(Import = true)]
        public System.Byte UCPTbinaryInputConfig3
        {
            get
            {
                // 255 is the default, matching the unused marker.
                System.Byte _UCPTbinaryInputConfig3Local = 255;
                if (_UCPTbinaryInputConfig3_BV != null)
                    _UCPTbinaryInputConfig3Local = System.Convert.ToByte(_UCPTbinaryInputConfig3_BV.Value);
                return _UCPTbinaryInputConfig3Local;
            }
            set
            {
                if (_UCPTbinaryInputConfig3_BV != null)
                    _UCPTbinaryInputConfig3_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTbinaryInputConfig3" is available (SNVT_switch / Function binary-input digital 3)
        /// <br/> 
        /// 
        public Boolean UCPTbinaryInputConfig3_IsAvailable
        {
            get { return _UCPTbinaryInputConfig3_BV != null; }
        }
        /// 
        /// Check, if the network variable "nviTDigInConfig3_Property" (SNVT_switch / Function binary-input digital 3) is available AND has another value than 255
        /// 
        public Boolean UCPTbinaryInputConfig3_IsAvailableAsSWObject
        {
            // Counts only when the input is available and its value is not 255.
            get
            {
                if (this.UCPTbinaryInputConfig3_IsAvailable)
                    return UCPTbinaryInputConfig3.Equals((System.Byte)255) == false;
                else
                    return false;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTbinaryInputConfig3" (SNVT_switch / Function binary-input digital 3)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTbinaryInputConfig3_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig3_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTbinaryInputConfig3_BV.AccessPermission;
            }
        }


        #endregion

        #region 

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTbinaryInputConfig4" (SNVT_switch / Function binary-input digital 4)
        /// <br/> 
        [ValteVel(Import = true)]
        public System.Byte UCPTbinaryInputConfig4
        {
            get
            {
                // 255 is the default, matching the unused marker.
                System.Byte _UCPTbinaryInputConfig4Local = 255;
                if (_UCPTbinaryInputConfig4_BV != null)
                    _UCPTbinaryInputConfig4Local = System.Convert.ToByte(_UCPTbinaryInputConfig4_BV.Value);
                return _UCPTbinaryInputConfig4Local;
            }
            set
            {
                if (_UCPTbinaryInputConfig4_BV != null)
                    _UCPTbinaryInputConfig4_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTbinaryInputConfig4" is available (SNVT_switch / Function binary-input digital 4)
        /// <br/> 
        /// 
        public Boolean UCPTbinaryInputConfig4_IsAvailable
        {
            get { return _UCPTbinaryInputConfig4_BV != null; }
        }
        /// 
        /// Check, if the network variable "nviTDigInConfig4_Property" (SNVT_switch / Function binary-input digital 4) is available AND has another value than 255
        /// 
        public Boolean UCPTbinaryInputConfig4_IsAvailableAsSWObject
        {
            // Counts only when the input is available and its value is not 255.
            get
            {
                if (this.UCPTbinaryInputConfig4_IsAvailable)
                    return UCPTbinaryInputConfig4.Equals((System.Byte)255) == false;
                else
                    return false;
            }
        }
        /// 
        /// Access permission for the network variable "UCPTbinaryInputConfig4" (SNVT_switch / Function binary-input digital 4)
        /// <br/> 
        public BusinessEnums.DataAccess UCPTbinaryInputConfig4_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig4_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTbinaryInputConfig4_BV.AccessPermission;
            }
        }


        #endregion

        #region Maintenance Timespan

        /// 
        /// Variable (<see cref="System.Int32"/>) of the network variable "UCPTmaintTimeSpan__Start_Hour" (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        [ValteVel(Import = true)]
        public System.Int32 UCPTmaintTimeSpan__Start_Hour
        {
            get
            {
                // Defaults to 0 when the backing value is missing. Nothing in this class checks
                // that the start lies before the stop.
                System.Int32 _UCPTmaintTimeSpan__Start_HourLocal = 0;
                if (_UCPTmaintTimeSpan__Start_Hour_BV != null)
                    _UCPTmaintTimeSpan__Start_HourLocal = System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.Value);
                return _UCPTmaintTimeSpan__Start_HourLocal;
            }
            set
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV != null)
                    _UCPTmaintTimeSpan__Start_Hour_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmaintTimeSpan__Start_Hour" is available (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        /// 
        public Boolean UCPTmaintTimeSpan__Start_Hour_IsAvailable
        {
            get { return _UCPTmaintTimeSpan__Start_Hour_BV != null; }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Hour_MinValue
        {
            get
            {
                // The limits come from the backing value, converted to Int32. The fallback is 0,
                // so a missing variable gives a min of 0 and a max of 0.
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.MinValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Hour_MaxValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.MaxValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Hour_NullValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.NullValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Hour_Step
        {
            get
            {
                // The fallback step is 1 so that a missing variable never reports a zero step.
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null)
                    return 1;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.Step);
            }
        }
        /// 
        /// Access permission for the network variable "UCPTmaintTimeSpan__Start_Hour" (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Start_Hour_AccessPermission
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmaintTimeSpan__Start_Hour_BV.AccessPermission;
            }
        }


        #endregion
        
        #region Maintenance Timespan

        /// 
        /// Variable (<see cref="System.Int32"/>) of the network variable "UCPTmaintTimeSpan__Start_Min" (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        [ValteVel(Import = true)]
        public System.Int32 UCPTmaintTimeSpan__Start_Min
        {
            get
            {
                // Defaults to 0 when the backing value is missing.
                System.Int32 _UCPTmaintTimeSpan__Start_MinLocal = 0;
                if (_UCPTmaintTimeSpan__Start_Min_BV != null)
                    _UCPTmaintTimeSpan__Start_MinLocal = System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.Value);
                return _UCPTmaintTimeSpan__Start_MinLocal;
            }
            set
            {
                if (_UCPTmaintTimeSpan__Start_Min_BV != null)
                    _UCPTmaintTimeSpan__Start_Min_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmaintTimeSpan__Start_Min" is available (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        /// 
        public Boolean UCPTmaintTimeSpan__Start_Min_IsAvailable
        {
            get { return _UCPTmaintTimeSpan__Start_Min_BV != null; }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Min_MinValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.MinValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Min_MaxValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.MaxValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Min_NullValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.NullValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Start_Min_Step
        {
            get
            {
                // The fallback step is 1.
                if (_UCPTmaintTimeSpan__Start_Min_BV == null)
                    return 1;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Start_Min_BV.Step);
            }
        }
        /// 
        /// Access permission for the network variable "UCPTmaintTimeSpan__Start_Min" (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Start_Min_AccessPermission
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Min_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmaintTimeSpan__Start_Min_BV.AccessPermission;
            }
        }


        #endregion

        #region Maintenance Timespan

        /// 
        /// Variable (<see cref="System.Int32"/>) of the network variable "UCPTmaintTimeSpan__Stop_Hour" (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        [ValteVel(Import = true)]
        public System.Int32 UCPTmaintTimeSpan__Stop_Hour
        {
            get
            {
                // Defaults to 0 when the backing value is missing.
                System.Int32 _UCPTmaintTimeSpan__Stop_HourLocal = 0;
                if (_UCPTmaintTimeSpan__Stop_Hour_BV != null)
                    _UCPTmaintTimeSpan__Stop_HourLocal = System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.Value);
                return _UCPTmaintTimeSpan__Stop_HourLocal;
            }
            set
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV != null)
                    _UCPTmaintTimeSpan__Stop_Hour_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmaintTimeSpan__Stop_Hour" is available (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        /// 
        public Boolean UCPTmaintTimeSpan__Stop_Hour_IsAvailable
        {
            get { return _UCPTmaintTimeSpan__Stop_Hour_BV != null; }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Hour_MinValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.MinValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Hour_MaxValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.MaxValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Hour_NullValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.NullValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Hour_Step
        {
            get
            {
                // The fallback step is 1.
                if (_UCPTmaintTimeSpan__Stop_Hour_BV == null)
                    return 1;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Hour_BV.Step);
            }
        }
        /// 
        /// Access permission for the network variable "UCPTmaintTimeSpan__Stop_Hour" (SNVT_count / Maintenance timespan in h (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Stop_Hour_AccessPermission
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Hour_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmaintTimeSpan__Stop_Hour_BV.AccessPermission;
            }
        }


        #endregion
        
        #region Maintenance Timespan

        /// 
        /// Variable (<see cref="System.Int32"/>) of the network variable "UCPTmaintTimeSpan__Stop_Min" (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        [ValteVel(Import = true)]
        public System.Int32 UCPTmaintTimeSpan__Stop_Min
        {
            get
            {
                // Defaults to 0 when the backing value is missing.
                System.Int32 _UCPTmaintTimeSpan__Stop_MinLocal = 0;
                if (_UCPTmaintTimeSpan__Stop_Min_BV != null)
                    _UCPTmaintTimeSpan__Stop_MinLocal = System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.Value);
                return _UCPTmaintTimeSpan__Stop_MinLocal;
            }
            set
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV != null)
                    _UCPTmaintTimeSpan__Stop_Min_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTmaintTimeSpan__Stop_Min" is available (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        /// 
        public Boolean UCPTmaintTimeSpan__Stop_Min_IsAvailable
        {
            get { return _UCPTmaintTimeSpan__Stop_Min_BV != null; }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Min_MinValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.MinValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Min_MaxValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.MaxValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Min_NullValue
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV == null)
                    return 0;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.NullValue);
            }
        }
        /// 
        public System.Int32 UCPTmaintTimeSpan__Stop_Min_Step
        {
            get
            {
                // The fallback step is 1.
                if (_UCPTmaintTimeSpan__Stop_Min_BV == null)
                    return 1;
                else
                    return System.Convert.ToInt32(_UCPTmaintTimeSpan__Stop_Min_BV.Step);
            }
        }
        /// 
        /// Access permission for the network variable "UCPTmaintTimeSpan__Stop_Min" (SNVT_count / Maintenance timespan in min (EEPROM))
        /// <br/> *** Maintenance Timespan ***
        public BusinessEnums.DataAccess UCPTmaintTimeSpan__Stop_Min_AccessPermission
        {
            get
            {
                if (_UCPTmaintTimeSpan__Stop_Min_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTmaintTimeSpan__Stop_Min_BV.AccessPermission;
            }
        }


        #endregion
        
        #region Temperature Sensor Type 1

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTtempSensType1" (SNVT_count_f / Sensor type temperature input 1 (EEPROM))
        /// <br/> *** Temperature Sensor Type 1 ***
        /// <br/>
        /// <br/><strong>Special conversion of the display value:</strong>
        /// <br/> The value will be converted from the internal ENUM value to the external value with the 'BaseLNSEnums.ToTemp_Sensor_Type_T' function.
        [ValteVel(Import = true)]
        public System.Byte UCPTtempSensType1
        {
            // Reading converts the stored byte with ToTemp_Sensor_Type_T, but writing stores the
            // byte as given with no reverse conversion. A value read and then written back can
            // therefore differ from what was stored before.
            get
            {
                // 255 is returned when there is no backing value, so a missing variable reads
                // differently from a stored 0.
                System.Byte _UCPTtempSensType1Local = 255;
                if (_UCPTtempSensType1_BV != null)
                    _UCPTtempSensType1Local = BaseLNSEnums.ToTemp_Sensor_Type_T(System.Convert.ToByte(_UCPTtempSensType1_BV.Value));
                return _UCPTtempSensType1Local;
            }
            set
            {
                if (_UCPTtempSensType1_BV != null)
                    _UCPTtempSensType1_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTtempSensType1" is available (SNVT_count_f / Sensor type temperature input 1 (EEPROM))
        /// <br/> *** Temperature Sensor Type 1 ***
        /// <br/>
        public Boolean UCPTtempSensType1_IsAvailable
        {
            get { return _UCPTtempSensType1_BV != null; }
        }
        /// 
        /// Check, if the network variable "UCPTtempSensType1" (SNVT_count_f / Sensor type temperature input 1 (EEPROM)) is available AND has the same value as the AI-Object
        /// <br/> *** Temperature Sensor Type 1 ***
        public Boolean UCPTtempSensType1_IsAvailableAsSWObject
        {
            // True only for an available value that compares equal to TST_NTC10K25. The getter has
            // already run the value through ToTemp_Sensor_Type_T, so the compare sees the
            // converted value and not the raw stored byte.
            get { return UCPTtempSensType1_IsAvailable && BaseLNSEnums.IsEqualTo(UCPTtempSensType1, BaseLNSEnums.Temp_Sensor_Type_T.TST_NTC10K25); }
        }
        /// 
        /// Access permission for the network variable "UCPTtempSensType1" (SNVT_count_f / Sensor type temperature input 1 (EEPROM))
        /// <br/> *** Temperature Sensor Type 1 ***
        /// <br/>
        public BusinessEnums.DataAccess UCPTtempSensType1_AccessPermission
        {
            get
            {
                if (_UCPTtempSensType1_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTtempSensType1_BV.AccessPermission;
            }
        }


        #endregion

        #region Temperature Sensor Type 2

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPTtempSensType2" (SNVT_count_f / Sensor type temperature input 2 (EEPROM))
        /// <br/> *** Temperature Sensor Type 2 ***
        /// <br/>
        /// <br/><strong>Special conversion of the display value:</strong>
        /// <br/> The value will be converted from the internal ENUM value to the external value with the 'BaseLNSEnums.ToTemp_Sensor_Type_T' function.
        [ValteVel(Import = true)]
        public System.Byte UCPTtempSensType2
        {
            // Same asymmetry as sensor type 1. The getter converts with ToTemp_Sensor_Type_T,
            // while the setter writes the raw byte unchanged.
            get
            {
                // 255 is the fallback when the backing value is absent.
                System.Byte _UCPTtempSensType2Local = 255;
                if (_UCPTtempSensType2_BV != null)
                    _UCPTtempSensType2Local = BaseLNSEnums.ToTemp_Sensor_Type_T(System.Convert.ToByte(_UCPTtempSensType2_BV.Value));
                return _UCPTtempSensType2Local;
            }
            set
            {
                if (_UCPTtempSensType2_BV != null)
                    _UCPTtempSensType2_BV.Value = value;
            }
        }

        /// 
        /// Check, if the network variable "UCPTtempSensType2" is available (SNVT_count_f / Sensor type temperature input 2 (EEPROM))
        /// <br/> *** Temperature Sensor Type 2 ***
        /// <br/>
        public Boolean UCPTtempSensType2_IsAvailable
        {
            get { return _UCPTtempSensType2_BV != null; }
        }
        /// 
        /// Check, if the network variable "UCPTtempSensType2" (SNVT_count_f / Sensor type temperature input 2 (EEPROM)) is available AND has the same value as the AI-Object
        /// <br/> *** Temperature Sensor Type 2 ***
        public Boolean UCPTtempSensType2_IsAvailableAsSWObject
        {
            // Same rule as sensor type 1. The converted getter value must compare equal to
            // TST_NTC10K25, and a missing backing value always gives false.
            get { return UCPTtempSensType2_IsAvailable && BaseLNSEnums.IsEqualTo(UCPTtempSensType2, BaseLNSEnums.Temp_Sensor_Type_T.TST_NTC10K25); }
        }
        /// 
        /// Access permission for the network variable "UCPTtempSensType2" (SNVT_count_f / Sensor type temperature input 2 (EEPROM))
        /// <br/> *** Temperature Sensor Type 2 ***
        /// <br/>
        public BusinessEnums.DataAccess UCPTtempSensType2_AccessPermission
        {
            get
            {
                if (_UCPTtempSensType2_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTtempSensType2_BV.AccessPermission;
            }
        }


        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Object1" (SNVT_count / Object1:Function1 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Object1
        {
            // A private accessor with no availability or permission property. It reads 0 when the
            // backing value is absent.
            get
            {
                // 0 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Object1Local = 0;
                if (_UCPToutputMapping_Object1_BV != null)
                    _UCPToutputMapping_Object1Local = System.Convert.ToByte(_UCPToutputMapping_Object1_BV.Value);
                return _UCPToutputMapping_Object1Local;
            }
            set
            {
                if (_UCPToutputMapping_Object1_BV != null)
                    _UCPToutputMapping_Object1_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Function1" (SNVT_count / Function1:Function1 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Function1
        {
            get
            {
                // The Function entries default to 255, while the Object entries default to 0.
                System.Byte _UCPToutputMapping_Function1Local = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function1_BV != null)
                    _UCPToutputMapping_Function1Local = System.Convert.ToByte(_UCPToutputMapping_Function1_BV.Value);
                return _UCPToutputMapping_Function1Local;
            }
            set
            {
                if (_UCPToutputMapping_Function1_BV != null)
                    _UCPToutputMapping_Function1_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Object2" (SNVT_count / Object2:Function2 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Object2
        {
            get
            {
                // 0 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Object2Local = 0;
                if (_UCPToutputMapping_Object2_BV != null)
                    _UCPToutputMapping_Object2Local = System.Convert.ToByte(_UCPToutputMapping_Object2_BV.Value);
                return _UCPToutputMapping_Object2Local;
            }
            set
            {
                if (_UCPToutputMapping_Object2_BV != null)
                    _UCPToutputMapping_Object2_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Function2" (SNVT_count / Function2:Function2 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Function2
        {
            get
            {
                // 255 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Function2Local = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function2_BV != null)
                    _UCPToutputMapping_Function2Local = System.Convert.ToByte(_UCPToutputMapping_Function2_BV.Value);
                return _UCPToutputMapping_Function2Local;
            }
            set
            {
                if (_UCPToutputMapping_Function2_BV != null)
                    _UCPToutputMapping_Function2_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Object3" (SNVT_count / Object3:Function3 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Object3
        {
            get
            {
                // 0 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Object3Local = 0;
                if (_UCPToutputMapping_Object3_BV != null)
                    _UCPToutputMapping_Object3Local = System.Convert.ToByte(_UCPToutputMapping_Object3_BV.Value);
                return _UCPToutputMapping_Object3Local;
            }
            set
            {
                if (_UCPToutputMapping_Object3_BV != null)
                    _UCPToutputMapping_Object3_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Function3" (SNVT_count / Function3:Function3 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Function3
        {
            get
            {
                // 255 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Function3Local = BaseLNSEnums.NO_VALUE;
                if (_UCPToutputMapping_Function3_BV != null)
                    _UCPToutputMapping_Function3Local = System.Convert.ToByte(_UCPToutputMapping_Function3_BV.Value);
                return _UCPToutputMapping_Function3Local;
            }
            set
            {
                if (_UCPToutputMapping_Function3_BV != null)
                    _UCPToutputMapping_Function3_BV.Value = value;
            }
        }

        #endregion

        #region Output Mapping

        /// 
        /// Variable (<see cref="System.Byte"/>) of the network variable "UCPToutputMapping_Object4" (SNVT_count / Object4:Function4 (EEPROM))
        /// <br/> *** Output Mapping ***
        private System.Byte UCPToutputMapping_Object4
        {
            get
            {
                // 0 is the default when the backing value is missing.
                System.Byte _UCPToutputMapping_Object4Local = 0;
                if (_UCPToutputMapping_Object4_BV != null)
                    _UCPToutputMapping_Object4Local = System.Convert.ToByte(_UCPToutputMapping_Object4_BV.Value);
                return _UCPToutputMapping_Object4Local;
            }
            set
            {
                if (_UCPToutputMapping_Object4_BV != null)
                    _UCPToutputMapping_Object4_BV.Value = value;
            }
        }

        #endregion


    } // Ende-Klasse

    // ================<<<<<<<<<<< CylenorDL110MRConfigurationBusiness >>>>>>>>>>>>================
    #endregion
}
