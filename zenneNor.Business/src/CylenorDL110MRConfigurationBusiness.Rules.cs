using System;
using System.Collections.Generic;

namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        /// <summary>
        /// Falls back to 0 when the backing value is absent, so bindings can read this before a
        /// device value is attached.
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_MaxValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0f;
                }
                return _UCPThvacOutConfig_Seq2MaxPos8_BV.MaxValue;
            }
        }

        /// <summary>
        /// Falls back to 0 when the backing value is absent, the same as the maximum fallback.
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_NullValue
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 0f;
                }
                return _UCPThvacOutConfig_Seq2MaxPos8_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to a step of 1, not 0, so anything that increments by the step still moves
        /// when no backing value is attached.
        /// </summary>
        public float UCPThvacOutConfig_Seq2MaxPos8_Step
        {
            get
            {
                if (_UCPThvacOutConfig_Seq2MaxPos8_BV == null)
                {
                    return 1f;
                }
                return _UCPThvacOutConfig_Seq2MaxPos8_BV.Step;
            }
        }

        /// <summary>
        /// Check rule
        /// </summary>
        /// <returns>true: valid; false: invalid</returns>
        public bool IsValid
        {
            // Every read runs the full rule set again. That run rebuilds BrokenRules and can
            // overwrite configuration values: sensor types and unused stage values. Reading this
            // property is therefore not free of side effects.
            get
            {
                // Read IsValid before BrokenRules. The list only holds the messages from the most
                // recent run.
                return CheckRules();
            }
        }

        /// <summary>
        /// Gets a message containing all the rule violations for this object.
        /// </summary>
        public List<string> BrokenRules
        {
            // Returns the list from the last CheckRules run. Before the first run it is whatever
            // the field was initialised to.
            get
            {
                return _brokenRules;
            }
        }

        /// <summary>
        /// Runs every rule and keeps going after a failure, so all broken rules are collected in
        /// one pass. Some branches also write back corrected or not-in-use values before the
        /// configuration is sent.
        /// </summary>
        private bool CheckRules()
        {
            // Starts valid; any broken rule below clears it, and nothing sets it back to true.
            bool isValid = true;
            // A fresh list each run keeps messages from earlier runs from piling up.
            _brokenRules = new List<string>();

            // Side A may use a wall module or a multisensor, but not both at once. Either set to
            // None passes.
            if (!BusinessEnums.IsEqualTo(this.WallModuleType, BusinessEnums.WallModuleType.None) && !BusinessEnums.IsEqualTo(this.MultisensorType, BusinessEnums.MultisensorType.None))
            {
                // When both are set, both selections on side A are reset to 255 rather than one
                // being kept. The rule is still reported as broken for this run.
                this.WallModuleType = 255;
                this.MultisensorType = 255;

                // The "A" argument tells the shared message which side the conflict is on.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("64", false, "A"));
                isValid = false;
            }

            // Side B gets the same one-or-the-other rule as side A, checked on its own.
            if (!BusinessEnums.IsEqualTo(this.WallModuleType_B, BusinessEnums.WallModuleType.None) && !BusinessEnums.IsEqualTo(this.MultisensorType_B, BusinessEnums.MultisensorType.None))
            {
                this.WallModuleType_B = 255;
                this.MultisensorType_B = 255;

                // Same message key as side A, with "B" naming the side.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("64", false, "B"));
                isValid = false;
            }


            // One out variable is shared by every range check. Each CheckRange call overwrites it,
            // so it is used straight after the call that filled it.
            List<string> sysMess;

            //
            // Rules for filed "Io Min value"
            //
            if (_UCPTanalogInputConfig_Min_Value_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPTanalogInputConfig_Min_Value_BV.Value;

                //
                // Rule for : The min value should between 0 ~ 10 if "Io range" equal "0~10V" (or "2" ~ 10 V if "Io range" equal "2~10V")
                //

                if (!_UCPTanalogInputConfig_Min_Value_BV.CheckRange(out sysMess, false))
                {
                    // The lower bound in the message follows the Io range. Range 1 reports 2 as
                    // the minimum; any other range reports 0. For example, range 1 with a value of
                    // 1 reports "2" as the limit.
                    string strMessage = UCPTanalogInputConfig_Io_Range.Equals((byte)1) ? "2" : "0";

                    // Range failures add two messages: the field-specific one with the offending
                    // value, then the generic message key "2" carrying the system text from
                    // CheckRange.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("29", false, strMessage, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;
                }
            }

            //
            // Rules for filed "Io Max value"
            //
            if (_UCPTanalogInputConfig_Max_Value_BV != null)
            {

                //
                // Get current value 
                //
                object value = _UCPTanalogInputConfig_Max_Value_BV.Value;

                //
                // Rule for : The max value should between 0 ~ 10 
                //

                if (!_UCPTanalogInputConfig_Max_Value_BV.CheckRange(out sysMess, false))
                {
                    // The upper limit in the message is always "10", whatever the Io range.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("29", false, "10", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }
            //
            // Rule for : The max value should greater than min value
            //

            if (!BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_NUL) && UCPTanalogInputConfig_Min_Value >= UCPTanalogInputConfig_Max_Value )
            {

                // Min must be strictly below max, so equal values fail too. The rule is skipped
                // when the input type is AIT_NUL. It compares the current values even if a range
                // check above has already failed.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("39", false, UCPTanalogInputConfig_Io_Range.Equals((byte)1) ? "2" : "0"));
                isValid = false;

            }

            //
            // Rules for filed "Start Hour "
            //
            if (_UCPTmaintTimeSpan__Start_Hour_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPTmaintTimeSpan__Start_Hour_BV.Value;

                //
                // Rule for : The Start Hour  should between 0 ~ 23 
                //

                if (!_UCPTmaintTimeSpan__Start_Hour_BV.CheckRange(out sysMess, false))
                {
                    // Start hour and start minute share message key "35". Only the value passed in
                    // tells the two apart.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rules for filed "Start Min "
            //
            if (_UCPTmaintTimeSpan__Start_Min_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPTmaintTimeSpan__Start_Min_BV.Value;

                //
                // Rule for : The Start Min should between 0 ~ 59 
                //

                if (!_UCPTmaintTimeSpan__Start_Min_BV.CheckRange(out sysMess, false))
                {
                    // Same key as the start hour, so a bad minute reads as a start-time error.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rules for filed "Stop Hour "
            //
            if (_UCPTmaintTimeSpan__Stop_Hour_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPTmaintTimeSpan__Stop_Hour_BV.Value;

                //
                // Rule for : The Stop Hour should between 0 ~ 23 
                //

                if (!_UCPTmaintTimeSpan__Stop_Hour_BV.CheckRange(out sysMess, false))
                {
                    // Stop hour and stop minute share key "36", in the same way the start fields
                    // share "35".
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rules for filed "Stop Min "
            //
            if (_UCPTmaintTimeSpan__Stop_Min_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPTmaintTimeSpan__Stop_Min_BV.Value;

                //
                // Rule for : The Stop Min should between 0 ~ 59 
                //

                if (!_UCPTmaintTimeSpan__Stop_Min_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            // These two helpers run before the output checks below, which read stage counts and
            // output types. Their return values are not combined into isValid here.
            CheckRules_UCPThvacOutConfig_Stage_Count1_3();
            CheckRules_UCPThvacOutConfig_Output_Type6();

            //
            // Rule for : Nhap gia tri K11
            //
            if (_UCPThvacOutConfig_Item21_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item21_BV.Value;

                //
                // Rule for : Nhap gia tri K11 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item21_BV.CheckRange(out sysMess, false))
                {
                    // The "K1" argument names the output in the message. Keys "88", "90", "81" and
                    // "86" repeat for each output field in the same order.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "K1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K12
            //
            if (_UCPThvacOutConfig_Item41_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item41_BV.Value;

                //
                // Rule for : Nhap gia tri K12 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item41_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "K1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K13
            //
            if (_UCPThvacOutConfig_Item51_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item51_BV.Value;

                //
                // Rule for : Nhap gia tri K13 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item51_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "K1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K14
            //
            if (_UCPThvacOutConfig_Item61_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item61_BV.Value;

                //
                // Rule for : Nhap gia tri K14 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item61_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "K1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri F11
            //
            if (_UCPThvacOutConfig_Item22_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item22_BV.Value;

                //
                // Rule for : Nhap gia tri F11 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item22_BV.CheckRange(out sysMess, false))
                {
                    // The message key depends on the output's type. HOT_FAN uses "115", and every
                    // other type uses "88". The same field therefore gets different wording by
                    // type.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "115" : "88"), true, "F1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K12
            //
            if (_UCPThvacOutConfig_Item42_BV != null)
            {
                // For a HOT_FAN output this field is never range-checked. With fewer than 2 stages
                // it is forced to 0; with 2 or more it is left as entered.
                if ( UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))  )
                {
                    // With 0 or 1 stages the value is unused, so it is cleared rather than
                    // validated.
                    if (UCPThvacOutConfig_Stage_Count1 < 2 )
                        UCPThvacOutConfig_Item42 = 0f;
                }
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item42_BV.Value;

                    //
                    // Rule for : Nhap gia tri K12 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item42_BV.CheckRange(out sysMess, false))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F1", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }

            //
            // Rule for : Nhap gia tri K13
            //
            if (_UCPThvacOutConfig_Item52_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item52_BV.Value;

                //
                // Rule for : Nhap gia tri K13 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item52_BV.CheckRange(out sysMess, false))
                {
                    // HOT_FAN outputs use keys "134"/"136" in place of "81"/"86" for the same
                    // fields.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "134" : "81"), true, "F1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K14
            //
            if (_UCPThvacOutConfig_Item62_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item62_BV.Value;

                //
                // Rule for : Nhap gia tri K14 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item62_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86"), true, "F1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K15
            //
            if (_UCPThvacOutConfig_Item72_BV != null)
            {
                // With fewer than 2 stages this field is overwritten with the not-in-use value and
                // not range-checked. A leftover value then cannot fail validation or reach the
                // device.
                if (UCPThvacOutConfig_Stage_Count1 < 2)
                    UCPThvacOutConfig_Item72 = Stage_Max__NotInUseValue;
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item72_BV.Value;

                    //
                    // Rule for : Nhap gia tri K15 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item72_BV.CheckRange(out sysMess, false))
                    {
                        // Key "137" is used only for this field and is the same for every output.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F1", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }

            //
            // Rule for : Nhap gia tri K16
            //
            if (_UCPThvacOutConfig_Item82_BV != null)
            {
                // This field is never taken from user input. With more than 2 stages it becomes
                // 100; otherwise it becomes the not-in-use value. For example, 3 stages gives 100
                // and 2 stages gives the not-in-use value.
                UCPThvacOutConfig_Item82 = UCPThvacOutConfig_Stage_Count1 > 2 ? Convert.ToSingle(100) : Stage_Max__NotInUseValue;
            }
            // This check runs after the resets above, so it compares the values as they will be
            // sent. It applies only to HOT_FAN with more than 2 stages.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN) && UCPThvacOutConfig_Stage_Count1 > 2)
            {
                // The lower stage value must be strictly below the next one, so equal values fail.
                // For example, 50 and 50 is reported.
                if (UCPThvacOutConfig_Item62 >= UCPThvacOutConfig_Item72)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("44"));
                    isValid = false;
                }
            }

            //
            // Rule for : Nhap gia tri K21
            //
            if (_UCPThvacOutConfig_Item23_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item23_BV.Value;

                //
                // Rule for : Nhap gia tri K21 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item23_BV.CheckRange(out sysMess, false))
                {
                    // Output F2 repeats the F1 pattern, keyed on Output_Type3 and Stage_Count2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))? "115": "88", true, "F2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K22
            //
            if (_UCPThvacOutConfig_Item43_BV != null)
            {
                // As for F1, a HOT_FAN output skips this range check and clears the value only
                // below 2 stages.
                if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) )
                {
                    if (UCPThvacOutConfig_Stage_Count2 < 2)
                    {
                        UCPThvacOutConfig_Item43 = 0f;
                    }
                }
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item43_BV.Value;

                    //
                    // Rule for : Nhap gia tri K22 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item43_BV.CheckRange(out sysMess, false))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F2", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }

            //
            // Rule for : Nhap gia tri K23
            //
            if (_UCPThvacOutConfig_Item53_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item53_BV.Value;

                //
                // Rule for : Nhap gia tri K23 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item53_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))? "134" : "81" ) , true, "F2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K24
            //
            if (_UCPThvacOutConfig_Item63_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item63_BV.Value;

                //
                // Rule for : Nhap gia tri K24 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item63_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86", true, "F2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K25
            //
            if (_UCPThvacOutConfig_Item73_BV != null)
            {
                // Below 2 stages the value is replaced with the not-in-use value instead of being
                // validated.
                if (UCPThvacOutConfig_Stage_Count2 < 2)
                {
                    UCPThvacOutConfig_Item73 = Stage_Max__NotInUseValue;
                }
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item73_BV.Value;

                    //
                    // Rule for : Nhap gia tri K25 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item73_BV.CheckRange(out sysMess, false))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F2", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }
            //
            // Rule for : Nhap gia tri K26
            //
            if (_UCPThvacOutConfig_Item83_BV != null)
            {
                // Derived value: 100 above 2 stages, otherwise not-in-use. Whatever was entered is
                // discarded.
                UCPThvacOutConfig_Item83 = UCPThvacOutConfig_Stage_Count2 > 2 ? Convert.ToSingle(100) : Stage_Max__NotInUseValue;
            }

            //
            // Rule for : Nhap gia tri K31
            //
            if (_UCPThvacOutConfig_Item24_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item24_BV.Value;

                //
                // Rule for : Nhap gia tri K31 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item24_BV.CheckRange(out sysMess, false))
                {
                    // Output F3 follows the same pattern, keyed on Output_Type4 and Stage_Count3.
                    // F2 and F3 have no stage-ordering check like the one for F1.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "115" : "88" ), true, "F3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K32
            //
            if (_UCPThvacOutConfig_Item44_BV != null)
            {
                // HOT_FAN skips the range check here too; the value is cleared only when fewer
                // than 2 stages are configured.
                if (UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) )
                {
                    if ( UCPThvacOutConfig_Stage_Count3 < 2)
                    UCPThvacOutConfig_Item44 = 0f;

                }
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item44_BV.Value;

                    //
                    // Rule for : Nhap gia tri K32 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item44_BV.CheckRange(out sysMess, false))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F3", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }

            //
            // Rule for : Nhap gia tri K33
            //
            if (_UCPThvacOutConfig_Item54_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item54_BV.Value;

                //
                // Rule for : Nhap gia tri K33 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item54_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))? "134" : "81" ), true, "F3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K34
            //
            if (_UCPThvacOutConfig_Item64_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item64_BV.Value;

                //
                // Rule for : Nhap gia tri K34 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item64_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86" ), true, "F3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K35
            //
            if (_UCPThvacOutConfig_Item74_BV != null)
            {
                // Below 2 stages the value is replaced with the not-in-use value instead of being
                // validated.
                if (UCPThvacOutConfig_Stage_Count3 < 2)
                {
                    UCPThvacOutConfig_Item74 = Stage_Max__NotInUseValue;
                }
                else
                {
                    //
                    // Get current value 
                    //
                    object value = _UCPThvacOutConfig_Item74_BV.Value;

                    //
                    // Rule for : Nhap gia tri K35 present in valid range  
                    //

                    if (!_UCPThvacOutConfig_Item74_BV.CheckRange(out sysMess, false))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F3", Convert.ToString(value)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                        isValid = false;

                    }
                }
            }

            //
            // Rule for : Nhap gia tri K36
            //
            if (_UCPThvacOutConfig_Item84_BV != null)
            {
                // Derived value: 100 above 2 stages, otherwise not-in-use.
                UCPThvacOutConfig_Item84 = UCPThvacOutConfig_Stage_Count3 > 2 ? Convert.ToSingle(100) : Stage_Max__NotInUseValue;
            }

            //
            // Rule for : Nhap gia tri K41
            //
            if (_UCPThvacOutConfig_Item25_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item25_BV.Value;

                //
                // Rule for : Nhap gia tri K41 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item25_BV.CheckRange(out sysMess, false))
                {
                    // Output Y1 uses the plain keys with no type-dependent wording.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "Y1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K42
            //
            if (_UCPThvacOutConfig_Item45_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item45_BV.Value;

                //
                // Rule for : Nhap gia tri K42 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item45_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "Y1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K43
            //
            if (_UCPThvacOutConfig_Item55_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item55_BV.Value;

                //
                // Rule for : Nhap gia tri K43 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item55_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "Y1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K44
            //
            if (_UCPThvacOutConfig_Item65_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item65_BV.Value;

                //
                // Rule for : Nhap gia tri K44 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item65_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "Y1", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            // Applies only when Y2's output type is HOT_3P, although the fields compared are the
            // Y1 items.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_3P))
            {
                // The rule is skipped while the first item still holds its null value. Otherwise
                // the second item must be strictly more than twice the third. For example, with a
                // third item of 10, a second item of 20 fails and 21 passes.
                if (!UCPThvacOutConfig_Item25.Equals(UCPThvacOutConfig_Item25_NullValue) && UCPThvacOutConfig_Item45 <= 2 * UCPThvacOutConfig_Item55)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("40"));
                    isValid = false;
                }
            }

            //
            // Rule for : Nhap gia tri K51
            //
            if (_UCPThvacOutConfig_Item26_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item26_BV.Value;

                //
                // Rule for : Nhap gia tri K51 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item26_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "Y2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K52
            //
            if (_UCPThvacOutConfig_Item46_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item46_BV.Value;

                //
                // Rule for : Nhap gia tri K52 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item46_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "Y2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K53
            //
            if (_UCPThvacOutConfig_Item56_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item56_BV.Value;

                //
                // Rule for : Nhap gia tri K53 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item56_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "Y2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K54
            //
            if (_UCPThvacOutConfig_Item66_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item66_BV.Value;

                //
                // Rule for : Nhap gia tri K54 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item66_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "Y2", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K61
            //
            if (_UCPThvacOutConfig_Item27_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item27_BV.Value;

                //
                // Rule for : Nhap gia tri K61 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item27_BV.CheckRange(out sysMess, false))
                {
                    // Y3 and Y4 switch wording on HOT_FAN_CONT rather than HOT_FAN. HOT_FAN_CONT
                    // uses keys "115" and "113".
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT))? "115" : "88"), true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K62
            //
            if (_UCPThvacOutConfig_Item47_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item47_BV.Value;

                //
                // Rule for : Nhap gia tri K62 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item47_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "113" : "90"), true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K63
            //
            if (_UCPThvacOutConfig_Seq1MinPos7_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq1MinPos7_BV.Value;

                //
                // Rule for : Nhap gia tri K63 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq1MinPos7_BV.CheckRange(out sysMess, false))
                {
                    // Keys "119" to "122" cover the four sequence positions of outputs Y3 and Y4
                    // in order: seq 1 min, seq 1 max, seq 2 min, seq 2 max.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("119", true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K64
            //
            if (_UCPThvacOutConfig_Seq1MaxPos7_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq1MaxPos7_BV.Value;

                //
                // Rule for : Nhap gia tri K64 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq1MaxPos7_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("120", true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K65
            //
            if (_UCPThvacOutConfig_Seq2MinPos7_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq2MinPos7_BV.Value;

                //
                // Rule for : Nhap gia tri K65 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq2MinPos7_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("121", true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K66
            //
            if (_UCPThvacOutConfig_Seq2MaxPos7_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq2MaxPos7_BV.Value;

                //
                // Rule for : Nhap gia tri K66 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq2MaxPos7_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("122", true, "Y3", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            // For a HOT_6W output the four positions must rise strictly: Seq1Min < Seq1Max <
            // Seq2Min < Seq2Max. Each neighbouring pair is checked and reported on its own, with
            // "3" naming the output. For example, 0, 40, 40, 100 breaks only the middle pair and
            // adds one message.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_6W) )
            {
                // This compares the current values even when their range checks above have failed,
                // so one bad value can produce both a range message and an order message.
                if (UCPThvacOutConfig_Seq1MinPos7 >= UCPThvacOutConfig_Seq1MaxPos7)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("41", false, "3"));
                    isValid = false;
                }
                if (UCPThvacOutConfig_Seq1MaxPos7 >= UCPThvacOutConfig_Seq2MinPos7)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("42" , false, "3"));
                    isValid = false;
                }
                if (UCPThvacOutConfig_Seq2MinPos7 >= UCPThvacOutConfig_Seq2MaxPos7)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("43", false, "3" ));
                    isValid = false;
                }

            }


            //
            // Rule for : Nhap gia tri K71
            //
            if (_UCPThvacOutConfig_Item28_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item28_BV.Value;

                //
                // Rule for : Nhap gia tri K71 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item28_BV.CheckRange(out sysMess, false))
                {
                    // Y4 repeats the Y3 rules against its own fields and Output_Type8.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "115" : "88"), true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K72
            //
            if (_UCPThvacOutConfig_Item48_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Item48_BV.Value;

                //
                // Rule for : Nhap gia tri K72 present in valid range  
                //

                if (!_UCPThvacOutConfig_Item48_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey((UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "113" : "90"), true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K73
            //
            if (_UCPThvacOutConfig_Seq1MinPos8_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq1MinPos8_BV.Value;

                //
                // Rule for : Nhap gia tri K73 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq1MinPos8_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("119", true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K74
            //
            if (_UCPThvacOutConfig_Seq1MaxPos8_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq1MaxPos8_BV.Value;

                //
                // Rule for : Nhap gia tri K74 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq1MaxPos8_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("120", true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K75
            //
            if (_UCPThvacOutConfig_Seq2MinPos8_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq2MinPos8_BV.Value;

                //
                // Rule for : Nhap gia tri K75 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq2MinPos8_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("121", true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            //
            // Rule for : Nhap gia tri K76
            //
            if (_UCPThvacOutConfig_Seq2MaxPos8_BV != null)
            {
                //
                // Get current value 
                //
                object value = _UCPThvacOutConfig_Seq2MaxPos8_BV.Value;

                //
                // Rule for : Nhap gia tri K76 present in valid range  
                //

                if (!_UCPThvacOutConfig_Seq2MaxPos8_BV.CheckRange(out sysMess, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("122", true, "Y4", Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, sysMess));
                    isValid = false;

                }
            }

            // Same strict HOT_6W ordering as for Y3, reported with "4" as the output.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_6W))
            {
                if (UCPThvacOutConfig_Seq1MinPos8 >= UCPThvacOutConfig_Seq1MaxPos8)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("41", false, "4"));
                    isValid = false;
                }
                if (UCPThvacOutConfig_Seq1MaxPos8 >= UCPThvacOutConfig_Seq2MinPos8)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("42", false, "4"));
                    isValid = false;
                }
                if (UCPThvacOutConfig_Seq2MinPos8 >= UCPThvacOutConfig_Seq2MaxPos8)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("43", false, "4"));
                    isValid = false;
                }

            }


            // Returns false if any rule failed. Values reset during this run, such as sensor types
            // and unused stages, stay changed whatever the result.
            return isValid;
        }
    }
}
