/*
 * Validates the CylenorDL110ConfigurationBusiness settings and adjusts some dependent ones in a
 * single pass. CheckRules first empties the shared _brokenRules list. It then range-checks each
 * value whose _BV holder is set and applies cross-field rules to analog input, maintenance times
 * and HVAC outputs. It returns false if any rule failed, but it always runs every later check so
 * that all messages are collected. Before the HVAC checks it calls two helpers that write 255 into
 * some output types, and during those checks it overwrites several stage values, so the call
 * changes the configuration as well as reporting on it.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Reflection.Emit;

namespace zenneNor.Business
{
    public partial class CylenorDL110ConfigurationBusiness
    {

        /// <summary>
        /// Runs every rule in a fixed order and returns true only if none failed. A failure clears
        /// state but never stops the pass, so _brokenRules ends up with messages for all failures.
        /// Besides checking, it writes back to the configuration: output types through the two
        /// helpers, and the Item42–44, Item72–74 and Item82–84 values. Callers should expect
        /// property values to differ after the call, even when it returns true.
        /// </summary>
        private bool CheckRules()
        {
            // Starts true and is only ever set to false. No branch sets it back, so one failure
            // anywhere makes the whole result false.
            bool state = true;
            // A new list on each call drops the messages from the previous call. Any reference to
            // the earlier list, taken before this call, still holds the old messages and does not
            // see the new ones.
            _brokenRules = new List<string>();

            #region "  Analog Input  ************************************"

            #region "   UCPTanalogInputConfig_Min_Value   "
            // A null value holder skips this rule completely: no message is added and state is
            // unchanged. The same guard opens every range block below.
            if (_UCPTanalogInputConfig_Min_Value_BV != null)
            {
                List<string> rulesBroken;
                // The value is read before CheckRange runs, so the message shows the value that
                // was checked, formatted with Convert.ToString.
                object oActualValue = _UCPTanalogInputConfig_Min_Value_BV.Value;
                // CheckRange reports failure through its return value and fills rulesBroken with
                // the details. A failing value adds two messages in this order: one naming the
                // setting and its value, then key 2 carrying the rulesBroken list.
                if (!_UCPTanalogInputConfig_Min_Value_BV.CheckRange(out rulesBroken))
                {
                    // Item13: Min. value of {0} setpoint input must be at {1}.
                    string s0 = UCPTanalogInputConfig_Io_Range.Equals((byte)1) ? "2" : "0";
                    // s0 is "2" when Io_Range equals the byte 1 and "0" for any other value. For
                    // example, Io_Range 0 gives "0". It is passed as the first format argument,
                    // ahead of the actual value.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("29", false, s0, Convert.ToString(oActualValue)));
                    // Unlike the line above, this call passes true and the rulesBroken list itself
                    // rather than formatted strings. Every failed range check in this method ends
                    // with this same call.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTanalogInputConfig_Min_Value   

            #region "   UCPTanalogInputConfig_Max_Value   "
            // Follows the same pattern as the minimum. The first argument is the fixed text "10"
            // rather than a choice based on Io_Range, so this message never depends on the range
            // setting.
            if (_UCPTanalogInputConfig_Max_Value_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPTanalogInputConfig_Max_Value_BV.Value;
                if (!_UCPTanalogInputConfig_Max_Value_BV.CheckRange(out rulesBroken))
                {
                    // Item14: Max. value of 10V setpoint input must be at {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("29", false, "10", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTanalogInputConfig_Max_Value   

            #region "   UCPTanalogInputConfig_Min_Value < UCPTanalogInputConfig_Max_Value   "
            // The ordering rule applies only when the input type is neither AIT_NUL nor
            // AIT_SETPOINT. It fails when the minimum is not strictly below the maximum: Min 5
            // with Max 5 fails, Min 4 with Max 5 passes. It also runs when a range check above has
            // already failed, so one bad value can produce messages from both.
            if (!BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_NUL)
                && !BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_SETPOINT)
                && UCPTanalogInputConfig_Min_Value >= UCPTanalogInputConfig_Max_Value)
            {
                // Makes the same "2" / "0" choice as s0. It is recomputed here because s0 exists
                // only inside the minimum's block.
                string s1 = UCPTanalogInputConfig_Io_Range.Equals((byte)1) ? "2" : "0"; 
                // Item114: Max. value of 10V setpoint input must be greater than Min. value of {0} setpoint input.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("39", false, s1));
                // Only one message is added here, with no rulesBroken detail, because this failure
                // is between two values rather than a single range.
                state = false;
            }
            #endregion  UCPTanalogInputConfig_Min_Value < UCPTanalogInputConfig_Max_Value   
            #endregion  Analog Input

            #region "   Maintenance   ************************************"

            #region "   UCPTmaintTimeSpan__Start_Hour   "
            // The four maintenance blocks follow the range pattern. The hour and minute of each
            // time share one message key: 35 for start, 36 for stop. The message therefore carries
            // the failing value but not whether it came from the hour or the minute.
            if (_UCPTmaintTimeSpan__Start_Hour_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPTmaintTimeSpan__Start_Hour_BV.Value;
                if (!_UCPTmaintTimeSpan__Start_Hour_BV.CheckRange(out rulesBroken))
                {
                    // Item32: Start Time Hour must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTmaintTimeSpan__Start_Hour   

            #region "   UCPTmaintTimeSpan__Start_Min   "
            // Reuses key 35 from the start-hour check, with this minute value as its only
            // formatted argument.
            if (_UCPTmaintTimeSpan__Start_Min_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPTmaintTimeSpan__Start_Min_BV.Value;
                if (!_UCPTmaintTimeSpan__Start_Min_BV.CheckRange(out rulesBroken))
                {
                    // Item32: Start Time Hour must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTmaintTimeSpan__Start_Min   

            #region "   UCPTmaintTimeSpan__Stop_Hour   "
            // Stop time uses key 36 for both its hour and its minute, mirroring the start-time
            // pair above.
            if (_UCPTmaintTimeSpan__Stop_Hour_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPTmaintTimeSpan__Stop_Hour_BV.Value;
                if (!_UCPTmaintTimeSpan__Stop_Hour_BV.CheckRange(out rulesBroken))
                {
                    // Item33: Stop Time Hour must be from {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTmaintTimeSpan__Stop_Hour

            #region "   UCPTmaintTimeSpan__Stop_Min   "
            // As with the start minute, this block adds the same messages as the stop-hour block
            // except for the value shown.
            if (_UCPTmaintTimeSpan__Stop_Min_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPTmaintTimeSpan__Stop_Min_BV.Value;
                if (!_UCPTmaintTimeSpan__Stop_Min_BV.CheckRange(out rulesBroken))
                {
                    // Item33: Stop Time Hour must be from {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion  UCPTmaintTimeSpan__Stop_Min

            #endregion  Maintenance

            #region "  HVAC config  ************************************"

            // The helpers run before any HVAC check so that the 255 values they write are what the
            // key choices and cross-field rules below read. Run after the checks, those checks
            // would see the output types as configured rather than as overridden.
            CheckRules_UCPThvacOutConfig_Stage_Count1_3();
            // Does not depend on the call above: it reads only Output_Type5 and writes only
            // Output_Type6.
            CheckRules_UCPThvacOutConfig_Output_Type6();
            
            #region "   UCPThvacOutConfig_Item21"
            // The K1 blocks (Item21, Item41, Item51, Item61) use the fixed keys 88, 90, 81 and 86
            // with the label "K1". The F1–F3 blocks further down choose between two keys depending
            // on the output type.
            if (_UCPThvacOutConfig_Item21_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item21_BV.Value;
                if (!_UCPThvacOutConfig_Item21_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {K1:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "K1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item21
            #region "   UCPThvacOutConfig_Item41"
            // Item41 uses key 90 for every output type. Compare Item42 below, whose check depends
            // on the fan type.
            if (_UCPThvacOutConfig_Item41_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item41_BV.Value;
                if (!_UCPThvacOutConfig_Item41_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {K1:1} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "K1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item41
            #region "   UCPThvacOutConfig_Item51"
            if (_UCPThvacOutConfig_Item51_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item51_BV.Value;
                if (!_UCPThvacOutConfig_Item51_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {K1:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "K1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item51
            #region "   UCPThvacOutConfig_Item61"
            if (_UCPThvacOutConfig_Item61_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item61_BV.Value;
                if (!_UCPThvacOutConfig_Item61_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {K1:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "K1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item61
            #region "   UCPThvacOutConfig_Item22"
            // For F1 the key depends on Output_Type2: 115 when it equals HOT_FAN converted to a
            // byte, otherwise 88. Neither helper writes Output_Type2, so this compares the
            // configured type.
            if (_UCPThvacOutConfig_Item22_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item22_BV.Value;
                if (!_UCPThvacOutConfig_Item22_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F1:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type2.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "115" : "88", true, "F1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item22
            #region "   UCPThvacOutConfig_Item42"
            if (_UCPThvacOutConfig_Item42_BV != null)
            {
                // Under HOT_FAN, Item42 is not range-checked. It is set to 0 only when
                // Stage_Count1 is below 2 and is otherwise left as it is. For any other type it
                // goes through the usual range check with key 90.
                if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    // For example, Stage_Count1 1 makes Item42 become 0, while Stage_Count1 2 or 3
                    // leaves it unchanged.
                    if (UCPThvacOutConfig_Stage_Count1 < 2)
                        UCPThvacOutConfig_Item42 = 0;
                }
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item42_BV.Value;
                    if (!_UCPThvacOutConfig_Item42_BV.CheckRange(out rulesBroken))
                    {
                        // Item49: Value of {F1:1} must be form {0}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F1", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item42
            #region "   UCPThvacOutConfig_Item52"
            // Key 134 under HOT_FAN, otherwise 81. The fan test is the same one used for Item22.
            if (_UCPThvacOutConfig_Item52_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item52_BV.Value;
                if (!_UCPThvacOutConfig_Item52_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F1:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type2.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "134" : "81", true, "F1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item52
            #region "   UCPThvacOutConfig_Item62"
            // Key 136 under HOT_FAN, otherwise 86, following the same pattern as Item22 and
            // Item52.
            if (_UCPThvacOutConfig_Item62_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item62_BV.Value;
                if (!_UCPThvacOutConfig_Item62_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F1:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type2.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86", true, "F1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item62
            #region "   UCPThvacOutConfig_Item72"
            // Item72 has no type test. When Stage_Count1 is below 2, the value is replaced by
            // Stage_Max__NotInUseValue without any range check. Otherwise it is range-checked and
            // reported with key 137. For example, Stage_Count1 1 overwrites it, while 2 checks it.
            if (_UCPThvacOutConfig_Item72_BV != null)
            {
                if (UCPThvacOutConfig_Stage_Count1 < 2)
                    UCPThvacOutConfig_Item72 = Stage_Max__NotInUseValue;
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item72_BV.Value;
                    if (!_UCPThvacOutConfig_Item72_BV.CheckRange(out rulesBroken))
                    {
                        // item137 All values of {F1:{0}} must be form {1}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F1", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item72
            #region "   UCPThvacOutConfig_Item82   Stage_Max_Value	[3..4] must be:	100		NotInUseValue"
            // Item82 is never range-checked; it is recomputed on every call. Stage_Count1 above 2
            // gives 100, and 2 or less gives Stage_Max__NotInUseValue. For example, 3 gives 100
            // and 2 gives the not-in-use value.
            if (_UCPThvacOutConfig_Item82_BV != null)
            {
                UCPThvacOutConfig_Item82 = (UCPThvacOutConfig_Stage_Count1 > 2 ? 100 : Stage_Max__NotInUseValue);
            }
            #endregion UCPThvacOutConfig_Item82

            // Cross-field rule for a fan on Output_Type2 with more than 2 stages: Item62 must be
            // strictly below Item72. Item62 60 with Item72 80 passes; 80 with 80 fails with key
            // 44. With more than 2 stages the Item72 block above did not overwrite Item72, so this
            // compares the configured value.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)
                && UCPThvacOutConfig_Stage_Count1 > 2
                && UCPThvacOutConfig_Item62 >= UCPThvacOutConfig_Item72)
            {
                // Key 44 is added with no arguments, and no rulesBroken detail follows it.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("44"));
                state = false;
            }

            #region "   UCPThvacOutConfig_Item23"
            // The F2 blocks repeat the F1 logic against Output_Type3 and Stage_Count2.
            // Output_Type3 may already be 255 from CheckRules_UCPThvacOutConfig_Stage_Count1_3, in
            // which case the overwritten value decides the key, not the configured one.
            if (_UCPThvacOutConfig_Item23_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item23_BV.Value;
                if (!_UCPThvacOutConfig_Item23_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F2:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type3.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "115" : "88", true, "F2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item23
            #region "   UCPThvacOutConfig_Item43"
            // Same HOT_FAN branch as Item42, now tested on Output_Type3 with Stage_Count2.
            if (_UCPThvacOutConfig_Item43_BV != null)
            {
                if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    if (UCPThvacOutConfig_Stage_Count2 < 2)
                        UCPThvacOutConfig_Item43 = 0;
                }
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item43_BV.Value;
                    if (!_UCPThvacOutConfig_Item43_BV.CheckRange(out rulesBroken))
                    {
                        // Item49: Value of {F2:1} must be form {0}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F2", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item43
            #region "   UCPThvacOutConfig_Item53"
            // Key 134 or 81, chosen by the possibly overwritten Output_Type3.
            if (_UCPThvacOutConfig_Item53_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item53_BV.Value;
                if (!_UCPThvacOutConfig_Item53_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F2:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type3.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "134" : "81", true, "F2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item53
            #region "   UCPThvacOutConfig_Item63"
            if (_UCPThvacOutConfig_Item63_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item63_BV.Value;
                if (!_UCPThvacOutConfig_Item63_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F2:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type3.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86", true, "F2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item63
            #region "   UCPThvacOutConfig_Item73"
            // Same as Item72, but driven by Stage_Count2: below 2 the value is overwritten,
            // otherwise it is range-checked with key 137.
            if (_UCPThvacOutConfig_Item73_BV != null)
            {
                if (UCPThvacOutConfig_Stage_Count2 < 2)
                    UCPThvacOutConfig_Item73 = Stage_Max__NotInUseValue;
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item73_BV.Value;
                    if (!_UCPThvacOutConfig_Item73_BV.CheckRange(out rulesBroken))
                    {
                        // item137 All values of {F2:{0}} must be form {1}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F2", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item73
            #region "   UCPThvacOutConfig_Item83   Stage_Max_Value	[3..4] must be:	100		NotInUseValue"
            // Recomputed from Stage_Count2 on every call; for example, 3 gives 100 and 1 gives
            // Stage_Max__NotInUseValue.
            if (_UCPThvacOutConfig_Item83_BV != null)
            {
                UCPThvacOutConfig_Item83 = (UCPThvacOutConfig_Stage_Count2 > 2 ? 100 : Stage_Max__NotInUseValue);
            }
            #endregion UCPThvacOutConfig_Item83

            #region "   UCPThvacOutConfig_Item24"
            // The F3 blocks use Output_Type4 and Stage_Count3. The helper may already have set
            // Output_Type4 to 255 when output #2 or #3 holds a fan with enough stages.
            if (_UCPThvacOutConfig_Item24_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item24_BV.Value;
                if (!_UCPThvacOutConfig_Item24_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F3:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type4.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "115" : "88", true, "F3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item24
            #region "   UCPThvacOutConfig_Item44"
            // Same fan branch again, on Output_Type4 with Stage_Count3.
            if (_UCPThvacOutConfig_Item44_BV != null)
            {
                if (UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    if (UCPThvacOutConfig_Stage_Count3 < 2)
                        UCPThvacOutConfig_Item44 = 0;
                }
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item44_BV.Value;
                    if (!_UCPThvacOutConfig_Item44_BV.CheckRange(out rulesBroken))
                    {
                        // Item49: Value of {F3:1} must be form {0}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "F3", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item44
            #region "   UCPThvacOutConfig_Item54"
            if (_UCPThvacOutConfig_Item54_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item54_BV.Value;
                if (!_UCPThvacOutConfig_Item54_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F3:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type4.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "134" : "81", true, "F3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item54
            #region "   UCPThvacOutConfig_Item64"
            if (_UCPThvacOutConfig_Item64_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item64_BV.Value;
                if (!_UCPThvacOutConfig_Item64_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {F3:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type4.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) ? "136" : "86", true, "F3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item64
            #region "   UCPThvacOutConfig_Item74"
            // Below 2 stages on Stage_Count3, Item74 is overwritten with Stage_Max__NotInUseValue;
            // otherwise it is range-checked.
            if (_UCPThvacOutConfig_Item74_BV != null)
            {
                if (UCPThvacOutConfig_Stage_Count3 < 2)
                    UCPThvacOutConfig_Item74 = Stage_Max__NotInUseValue;
                else
                {
                    List<string> rulesBroken;
                    object oActualValue = _UCPThvacOutConfig_Item74_BV.Value;
                    if (!_UCPThvacOutConfig_Item74_BV.CheckRange(out rulesBroken))
                    {
                        // item137 All values of {F3:{0}} must be form {1}.
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("137", true, "F3", Convert.ToString(oActualValue)));
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                        state = false;
                    }
                }
            }
            #endregion UCPThvacOutConfig_Item74
            #region "   UCPThvacOutConfig_Item84   Stage_Max_Value	[3..4] must be:	100		NotInUseValue"
            // Recomputed from Stage_Count3, following the same 100 / not-in-use choice as Item82
            // and Item83.
            if (_UCPThvacOutConfig_Item84_BV != null)
            {
                UCPThvacOutConfig_Item84 = (UCPThvacOutConfig_Stage_Count3 > 2 ? 100 : Stage_Max__NotInUseValue);
            }
            #endregion UCPThvacOutConfig_Item84

            #region "   UCPThvacOutConfig_Item25"
            // The Y1 blocks use the fixed keys 88, 90, 81 and 86 with the label "Y1", just like
            // K1.
            if (_UCPThvacOutConfig_Item25_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item25_BV.Value;
                if (!_UCPThvacOutConfig_Item25_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y1:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "Y1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item25
            #region "   UCPThvacOutConfig_Item45"
            if (_UCPThvacOutConfig_Item45_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item45_BV.Value;
                if (!_UCPThvacOutConfig_Item45_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y1:1} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "Y1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item45
            #region "   UCPThvacOutConfig_Item55"
            if (_UCPThvacOutConfig_Item55_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item55_BV.Value;
                if (!_UCPThvacOutConfig_Item55_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y1:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "Y1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item55
            #region "   UCPThvacOutConfig_Item65"
            if (_UCPThvacOutConfig_Item65_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item65_BV.Value;
                if (!_UCPThvacOutConfig_Item65_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y1:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "Y1", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item65
            // Three-point rule on Output_Type5: when Item25 differs from
            // UCPThvacOutConfig_Item25_NullValue, Item45 must be more than twice Item55. With
            // Item55 30, Item45 60 fails (60 ≤ 60) and 61 passes. When Item25 equals its null
            // value, the rule is skipped.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_3P))
            {
                if (!UCPThvacOutConfig_Item25.Equals(UCPThvacOutConfig_Item25_NullValue)
                    && UCPThvacOutConfig_Item45 <= 2 * UCPThvacOutConfig_Item55)
                {
                    // Item?? Output #1: #1: Max. Actuation Time of Y1:1 must be greater than two times of Y1:2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("40"));
                    state = false;
                }
            }

            #region "   UCPThvacOutConfig_Item26"
            // The Y2 blocks use the same fixed keys as Y1, and no cross-field rule follows them.
            if (_UCPThvacOutConfig_Item26_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item26_BV.Value;
                if (!_UCPThvacOutConfig_Item26_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y2:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("88", true, "Y2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item26
            #region "   UCPThvacOutConfig_Item46"
            if (_UCPThvacOutConfig_Item46_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item46_BV.Value;
                if (!_UCPThvacOutConfig_Item46_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y2:1} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("90", true, "Y2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item46
            #region "   UCPThvacOutConfig_Item56"
            if (_UCPThvacOutConfig_Item56_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item56_BV.Value;
                if (!_UCPThvacOutConfig_Item56_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y2:2} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("81", true, "Y2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item56
            #region "   UCPThvacOutConfig_Item66"
            if (_UCPThvacOutConfig_Item66_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item66_BV.Value;
                if (!_UCPThvacOutConfig_Item66_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y2:3} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("86", true, "Y2", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item66

            #region "   UCPThvacOutConfig_Item27"
            // For Y3 the key choice tests Output_Type7 against HOT_FAN_CONT rather than HOT_FAN:
            // 115 versus 88 here, and 113 versus 90 for Item47.
            if (_UCPThvacOutConfig_Item27_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item27_BV.Value;
                if (!_UCPThvacOutConfig_Item27_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type7.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "115" : "88", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item27
            #region "   UCPThvacOutConfig_Item47"
            // Key 113 when Output_Type7 equals HOT_FAN_CONT, otherwise 90.
            if (_UCPThvacOutConfig_Item47_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item47_BV.Value;
                if (!_UCPThvacOutConfig_Item47_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:1} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type7.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "113" : "90", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item47
            #region "   UCPThvacOutConfig_Seq1MinPos7"
            // The four sequence positions for Y3 use keys 119 to 122 with the label "Y3", whatever
            // the output type. Their ordering is checked after all four range blocks.
            if (_UCPThvacOutConfig_Seq1MinPos7_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq1MinPos7_BV.Value;
                if (!_UCPThvacOutConfig_Seq1MinPos7_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:H} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("119", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq1MinPos7
            #region "   UCPThvacOutConfig_Seq1MaxPos7"
            if (_UCPThvacOutConfig_Seq1MaxPos7_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq1MaxPos7_BV.Value;
                if (!_UCPThvacOutConfig_Seq1MaxPos7_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:E} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("120", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq1MaxPos7
            #region "   UCPThvacOutConfig_Seq2MinPos7"
            if (_UCPThvacOutConfig_Seq2MinPos7_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq2MinPos7_BV.Value;
                if (!_UCPThvacOutConfig_Seq2MinPos7_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:C} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("121", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq2MinPos7
            #region "   UCPThvacOutConfig_Seq2MaxPos7"
            if (_UCPThvacOutConfig_Seq2MaxPos7_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq2MaxPos7_BV.Value;
                if (!_UCPThvacOutConfig_Seq2MaxPos7_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y3:N} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("122", true, "Y3", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq2MaxPos7

            // For a HOT_6W output the four positions must rise strictly: Seq1Min < Seq1Max <
            // Seq2Min < Seq2Max. Each neighbouring pair is tested separately, so one bad value can
            // add more than one message. For example, 10, 40, 50, 90 passes, while 50, 40, 30, 90
            // fails keys 41 and 42.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_6W))
            {
                // The "3" argument is passed to all three ordering messages for this output; the
                // Output_Type8 copy below passes "4".
                if (UCPThvacOutConfig_Seq1MinPos7 >= UCPThvacOutConfig_Seq1MaxPos7)
                {
                    // Item?? Output #1: #1: Min. Sequential Position of Y1:1 must be less than Max. Sequential Position of Y1:1.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("41", false, "3"));
                    state = false;
                }
                if (UCPThvacOutConfig_Seq1MaxPos7 >= UCPThvacOutConfig_Seq2MinPos7)
                {
                    // Item?? Output #1: #1: Max. Sequential Position of Y1:1 must be less than Min. Sequential Position of Y1:2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("42", false, "3"));
                    state = false;
                }
                if (UCPThvacOutConfig_Seq2MinPos7 >= UCPThvacOutConfig_Seq2MaxPos7)
                {
                    // Item?? Output #1: #1: Min. Sequential Position of Y1:2 must be less than Max. Sequential Position of Y1:2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("43", false, "3"));
                    state = false;
                }
            }

            #region "   UCPThvacOutConfig_Item28"
            // The Y4 blocks repeat the Y3 logic against Output_Type8, with the same HOT_FAN_CONT
            // key choices.
            if (_UCPThvacOutConfig_Item28_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item28_BV.Value;
                if (!_UCPThvacOutConfig_Item28_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:0} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type8.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "115" : "88", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item28
            #region "   UCPThvacOutConfig_Item48"
            if (_UCPThvacOutConfig_Item48_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Item48_BV.Value;
                if (!_UCPThvacOutConfig_Item48_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:1} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(UCPThvacOutConfig_Output_Type8.Equals(System.Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)) ? "113" : "90", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Item48
            #region "   UCPThvacOutConfig_Seq1MinPos8"
            // Keys 119 to 122 again, now with the label "Y4".
            if (_UCPThvacOutConfig_Seq1MinPos8_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq1MinPos8_BV.Value;
                if (!_UCPThvacOutConfig_Seq1MinPos8_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:H} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("119", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq1MinPos8
            #region "   UCPThvacOutConfig_Seq1MaxPos8"
            if (_UCPThvacOutConfig_Seq1MaxPos8_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq1MaxPos8_BV.Value;
                if (!_UCPThvacOutConfig_Seq1MaxPos8_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:E} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("120", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq1MaxPos8
            #region "   UCPThvacOutConfig_Seq2MinPos8"
            if (_UCPThvacOutConfig_Seq2MinPos8_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq2MinPos8_BV.Value;
                if (!_UCPThvacOutConfig_Seq2MinPos8_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:C} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("121", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq2MinPos8
            #region "   UCPThvacOutConfig_Seq2MaxPos8"
            if (_UCPThvacOutConfig_Seq2MaxPos8_BV != null)
            {
                List<string> rulesBroken;
                object oActualValue = _UCPThvacOutConfig_Seq2MaxPos8_BV.Value;
                if (!_UCPThvacOutConfig_Seq2MaxPos8_BV.CheckRange(out rulesBroken))
                {
                    // Item49: Value of {Y4:N} must be form {0}.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("122", true, "Y4", Convert.ToString(oActualValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rulesBroken));
                    state = false;
                }
            }
            #endregion UCPThvacOutConfig_Seq2MaxPos8

            // Same ordering rule as for Output_Type7, applied to the Seq…8 values.
            if (BaseLNSEnums.IsEqualTo(UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_6W))
            {
                if (UCPThvacOutConfig_Seq1MinPos8 >= UCPThvacOutConfig_Seq1MaxPos8)
                {
                    // Item?? Output #1: #1: Min. Sequential Position of Y1:1 must be less than Max. Sequential Position of Y1:1.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("41", false, "4"));
                    state = false;
                }
                // Compares the end of the first sequence with the start of the second, so the two
                // sequences cannot overlap or touch.
                if (UCPThvacOutConfig_Seq1MaxPos8 >= UCPThvacOutConfig_Seq2MinPos8)
                {
                    // Item?? Output #1: #1: Max. Sequential Position of Y1:1 must be less than Min. Sequential Position of Y1:2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("42", false, "4"));
                    state = false;
                }
                if (UCPThvacOutConfig_Seq2MinPos8 >= UCPThvacOutConfig_Seq2MaxPos8)
                {
                    // Item?? Output #1: #1: Min. Sequential Position of Y1:2 must be less than Max. Sequential Position of Y1:2.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("43", false, "4"));
                    state = false;
                }
            }
            #endregion  HVAC config

            // False if any rule above failed. The messages sit in _brokenRules in the order the
            // checks ran.
            return state;
        }

        /// <summary>
        /// Only the exact stage counts 2 and 3 have any effect, compared as bytes through Equals;
        /// counts such as 1 or 4 change nothing. This method only ever writes 255 and never
        /// restores a type it overwrote.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Stage_Count1_3()
        {
            // A fan output on output #2 that uses 3 stages also occupies outputs #3 and #4,
            // with 2 stages it also occupies output #3; both are then marked as not available (255).
            // A fan output on output #3 that uses 2 stages also occupies output #4.
            if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count1.Equals((byte)3))
                {
                    // Both types receive the same value, so writing Output_Type4 before
                    // Output_Type3 has no effect on the result.
                    byte i = 255;
                    UCPThvacOutConfig_Output_Type4 = i;
                    UCPThvacOutConfig_Output_Type3 = i;
                }
                else if (UCPThvacOutConfig_Stage_Count1.Equals((byte)2))
                    UCPThvacOutConfig_Output_Type3 = 255;
            }
            // Tested after the block above, so if that block replaced Output_Type3 with 255, this
            // test sees 255 rather than the configured type.
            if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count2.Equals((byte)2))
                    UCPThvacOutConfig_Output_Type4 = 255;
            }
        }

        /// <summary>
        /// Writes Output_Type6 only when Output_Type5 equals HOT_3P. Otherwise Output_Type6 is left
        /// as it is, including any 255 written by an earlier call.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Output_Type6()
        {
            // Output #5 is configured to use 3-point controlling,
            // output #6 is then marked as not available (255)
            if (UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P)))
                UCPThvacOutConfig_Output_Type6 = 255;
        }

        /// <summary>
        /// Starts empty at construction. CheckRules neither reads nor writes it.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();
        /// <summary>
        /// Replaced by a fresh list at the start of each CheckRules call, so this initial list
        /// matters only before the first call.
        /// </summary>
        private List<string> _brokenRules = new List<string>();

        #region "-- Ctors ---------------------------------------------------------------------------------

        /// <summary>
        /// Private, so code outside the class cannot create an instance through this parameterless
        /// constructor.
        /// </summary>
        private CylenorDL110ConfigurationBusiness()
        {
        }
        #endregion  Ctors
    }
}
