/*
 * Exposes device configuration values held in nullable backing fields (the _..._BV fields) as
 * typed properties, and derives boolean feature flags from them. Each value property shown here
 * reads and writes through its backing field and converts to the property type. When the field is
 * null, it returns fixed defaults: 0 for values and limits, 1 for Step, DataAccess.None for
 * access, and 255 for the fan sequence. The _IsAvailable properties report whether the backing
 * field exists, so callers can tell a stored zero from a missing value. The Is... flags combine
 * these and other properties of the partial class through BaseLNSEnums tests, and some have
 * private setters that write values back into the underlying settings.
 */
using System.Collections.Generic;
using System;

namespace zenneNor.Business {
    public partial class SpaceComfortControllerConfigurationBusiness {

        /// <summary>
        /// Only the access permission of this backing value is exposed here, and a missing backing
        /// value reports DataAccess.None.
        /// </summary>
        public BusinessEnums.DataAccess UCPTelecRegCooling_Run_Level_AccessPermission { 
            get {
                if(_UCPTelecRegCooling_Run_Level_BV == null) {
                    return BusinessEnums.DataAccess.None;
                }

                return _UCPTelecRegCooling_Run_Level_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Reads convert the stored value with Convert.ToSingle. When the backing value is missing,
        /// writes are dropped without any signal, so only the _IsAvailable property tells whether a
        /// write could have taken effect.
        /// </summary>
        [ValteVel(Import=true)]
        public float NviScElHeatEnbl__SCPTpwrUpState_Value {
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return 0;
                }

                return Convert.ToSingle(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV.Value);
            }

            set {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV != null) {
                    _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Check this before trusting Value, MinValue, MaxValue or NullValue, because each of them
        /// also returns 0 when the backing value is absent.
        /// </summary>
        public bool NviScElHeatEnbl__SCPTpwrUpState_Value_IsAvailable { 
            get {
                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV != null;
            }
        }

        public float NviScElHeatEnbl__SCPTpwrUpState_Value_MinValue { 
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return 0;
                }

                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.MinValue;
            }
        }

        public float NviScElHeatEnbl__SCPTpwrUpState_Value_MaxValue { 
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return 0;
                }

                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.MaxValue;
            }
        }

        public float NviScElHeatEnbl__SCPTpwrUpState_Value_NullValue { 
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return 0;
                }

                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.NullValue;
            }
        }

        /// <summary>
        /// Step falls back to 1 rather than 0 when unavailable, so a missing backing value never
        /// yields a zero step.
        /// </summary>
        public float NviScElHeatEnbl__SCPTpwrUpState_Value_Step { 
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return 1;
                }

                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NviScElHeatEnbl__SCPTpwrUpState_Value_AccessPermission { 
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_Value_BV == null) {
                    return BusinessEnums.DataAccess.None;
                }

                return _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Declared without an access modifier, so it is private to the class. It converts the
        /// stored value with Convert.ToSByte and returns 0 when the backing value is missing.
        /// </summary>
        sbyte NviScElHeatEnbl__SCPTpwrUpState_State {
            get {
                if(_NviScElHeatEnbl__SCPTpwrUpState_State_BV == null) {
                    return Convert.ToSByte(0);
                }

                return Convert.ToSByte(_NviScElHeatEnbl__SCPTpwrUpState_State_BV.Value);
            }

            set {
                if(_NviScElHeatEnbl__SCPTpwrUpState_State_BV != null) {
                    _NviScElHeatEnbl__SCPTpwrUpState_State_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 0 when unavailable. IsHeatingSystem and IsCoolingSystem below test this
        /// value, so without a backing value they compare 0 against the sequence constants.
        /// </summary>
        [ValteVel(Import=true)]
        public byte UCPThvacSequences {
            get {
                byte result = 0;

                if(_UCPThvacSequences_BV != null) {
                    result = Convert.ToByte(_UCPThvacSequences_BV.Value);
                }

                return result;
            }

            set {
                if(_UCPThvacSequences_BV != null) {
                    _UCPThvacSequences_BV.Value = value;
                }
            }
        }

        public bool UCPThvacSequences_IsAvailable { 
            get {
                return _UCPThvacSequences_BV != null;
            }
        }

        public BusinessEnums.DataAccess UCPThvacSequences_AccessPermission { 
            get {
                if(_UCPThvacSequences_BV == null) {
                    return BusinessEnums.DataAccess.None;
                }

                return _UCPThvacSequences_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPThvacSequences_FunctionEntity { 
            get { 
                return _UCPThvacSequences_BV.FunctionEntity; 
            }
        }

        /// <summary>
        /// Same null handling as the float value above: reads give 0 and writes are ignored when
        /// the backing value is missing.
        /// </summary>
        [ValteVel(Import=true)]
        public int UCPTvalveLockTime {
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return 0;
                }

                return Convert.ToInt32(_UCPTvalveLockTime_BV.Value);
            }

            set {
                if(_UCPTvalveLockTime_BV != null) {
                    _UCPTvalveLockTime_BV.Value = value;
                }
            }
        }

        public bool UCPTvalveLockTime_IsAvailable { 
            get {
                return _UCPTvalveLockTime_BV != null;
            }
        }

        /// <summary>
        /// The limits come from the backing value and are converted with Convert.ToInt32. With a
        /// missing backing value, both MinValue and MaxValue are 0.
        /// </summary>
        public int UCPTvalveLockTime_MinValue { 
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return 0;
                }

                return Convert.ToInt32(_UCPTvalveLockTime_BV.MinValue);
            }
        }

        public int UCPTvalveLockTime_MaxValue { 
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return 0;
                }

                return Convert.ToInt32(_UCPTvalveLockTime_BV.MaxValue);
            }
        }

        public int UCPTvalveLockTime_NullValue { 
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return 0;
                }

                return Convert.ToInt32(_UCPTvalveLockTime_BV.NullValue);
            }
        }

        public int UCPTvalveLockTime_Step { 
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return 1;
                }

                return Convert.ToInt32(_UCPTvalveLockTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess UCPTvalveLockTime_AccessPermission { 
            get {
                if(_UCPTvalveLockTime_BV == null) {
                    return BusinessEnums.DataAccess.None;
                }

                return _UCPTvalveLockTime_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTvalveLockTime_FunctionEntity { 
            get { 
                return _UCPTvalveLockTime_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Unlike the other values, this one defaults to 255 when unavailable. Both reads and
        /// writes pass through BaseLNSEnums.ToFan_Seq_Tbyte, so the stored byte and the exposed
        /// byte go through the same mapping.
        /// </summary>
        [ValteVel(Import=true)]
        public byte UCPTfanSequences {
            get {
                byte result = 255;

                if(_UCPTfanSequences_BV != null) {
                    result = BaseLNSEnums.ToFan_Seq_Tbyte(Convert.ToByte(_UCPTfanSequences_BV.Value));
                }

                return result;
            }

            set {
                if(_UCPTfanSequences_BV != null) {
                    _UCPTfanSequences_BV.Value = BaseLNSEnums.ToFan_Seq_Tbyte(value);
                }
            }
        }

        public bool UCPTfanSequences_IsAvailable { 
            get {
                return _UCPTfanSequences_BV != null;
            }
        }

        public BusinessEnums.DataAccess UCPTfanSequences_AccessPermission { 
            get {
                if(_UCPTfanSequences_BV == null) {
                    return BusinessEnums.DataAccess.None;
                }

                return _UCPTfanSequences_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTfanSequences_FunctionEntity { 
            get { 
                return _UCPTfanSequences_BV.FunctionEntity;
            }
        }

        
        /// <summary>
        /// HS_HC_AUTO and HS_HC_EXT count as both heating and cooling, so either sequence makes
        /// this flag and IsCoolingSystem true. Only HS_HEAT is heating-only.
        /// </summary>
        public bool IsHeatingSystem {
            get {
                return BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                              BaseLNSEnums.Hvac_Seq_T.HS_HEAT) ||
                    BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                           BaseLNSEnums.Hvac_Seq_T.HS_HC_AUTO) ||
                    BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                           BaseLNSEnums.Hvac_Seq_T.HS_HC_EXT);
            }
        }

        /// <summary>
        /// Mirror of IsHeatingSystem: HS_COOL is cooling-only, while the two combined sequences
        /// also make this true.
        /// </summary>
        public bool IsCoolingSystem {
            get {
                return BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                              BaseLNSEnums.Hvac_Seq_T.HS_COOL) ||
                    BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                           BaseLNSEnums.Hvac_Seq_T.HS_HC_AUTO) ||
                    BaseLNSEnums.IsEqualTo(UCPThvacSequences,
                                           BaseLNSEnums.Hvac_Seq_T.HS_HC_EXT);
            }
        }

        /// <summary>
        /// True when any control output has an auxiliary heating or auxiliary cooling value, as
        /// tested by the two properties below.
        /// </summary>
        public bool IsSecondarySystemUsed {
            get {
                return IsSecondaryHeatingSystemUsed || IsSecondaryCoolingSystemUsed;
            }
        }

        /// <summary>
        /// The grouping comments name the outputs, not the test. Every output, including the
        /// cooling, fan and damper outputs, is checked with IsAuxHeatValue, and one match is enough
        /// to return true.
        /// </summary>
        public bool IsSecondaryHeatingSystemUsed {
            get {
                return //Heating
                    BaseLNSEnums.IsAuxHeatValue(NvoScHeatOutput__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxHeatValue(NvoScSecHeatOut__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxHeatValue(NvoScAuxHeatOut__UCPTsccCtrlValue) ||
                    //Cooling
                    BaseLNSEnums.IsAuxHeatValue(NvoScCoolOutput__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxHeatValue(NvoScSecCoolOut__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxHeatValue(NvoScAuxCoolOut__UCPTsccCtrlValue) ||
                    //Fan
                    BaseLNSEnums.IsAuxHeatValue(NvoScFanSpeed__UCPTsccCtrlValue) ||
                    //Damper
                    BaseLNSEnums.IsAuxHeatValue(NvoScDamper__UCPTsccCtrlValue);
            }
        }

        /// <summary>
        /// Checks the same eight outputs as IsSecondaryHeatingSystemUsed, each with IsAuxCoolValue.
        /// Evaluation stops at the first output that matches.
        /// </summary>
        public bool IsSecondaryCoolingSystemUsed {
            get {
                return //Heating
                    BaseLNSEnums.IsAuxCoolValue(NvoScHeatOutput__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxCoolValue(NvoScSecHeatOut__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxCoolValue(NvoScAuxHeatOut__UCPTsccCtrlValue) ||
                    //Cooling
                    BaseLNSEnums.IsAuxCoolValue(NvoScCoolOutput__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxCoolValue(NvoScSecCoolOut__UCPTsccCtrlValue) ||
                    BaseLNSEnums.IsAuxCoolValue(NvoScAuxCoolOut__UCPTsccCtrlValue) ||
                    //Fan
                    BaseLNSEnums.IsAuxCoolValue(NvoScFanSpeed__UCPTsccCtrlValue) ||
                    //Damper
                    BaseLNSEnums.IsAuxCoolValue(NvoScDamper__UCPTsccCtrlValue);
            }
        }

        /// <summary>
        /// The fan counts as used for any fan mode whose Man_Control_T conversion is not CO_OFF.
        /// </summary>
        public bool IsFanUsed {
            get {
                return !BaseLNSEnums.ToMan_Control_T(UCPTfanMode).Equals(BaseLNSEnums.Man_Control_T.CO_OFF);
            }
        }

        /// <summary>
        /// Uses the converted fan sequence, so when that value is unavailable the test receives
        /// 255.
        /// </summary>
        public bool IsFanUsedForHeating {
            get {
                return BaseLNSEnums.IsFanHeatValue(UCPTfanSequences);
            }
        }

        public bool IsFanUsedForCooling {
            get {
                return BaseLNSEnums.IsFanCoolValue(UCPTfanSequences);
            }
        }

        /// <summary>
        /// True if the fan sequence includes heating or the heating supply-air sequence is a VAV
        /// value. Unlike IsVAVUsed, the cooling supply-air sequence is not considered here.
        /// </summary>
        public bool IsFanOrVAVUsedForHeating {
            get {
                return BaseLNSEnums.IsFanHeatValue(UCPTfanSequences) ||
                    BaseLNSEnums.IsVAVValue(UCPTsupplyAirSeq_Heating);
            }
        }

        public bool IsVAVUsed {
            get {
                return BaseLNSEnums.IsVAVValue(UCPTsupplyAirSeq_Heating) ||
                    BaseLNSEnums.IsVAVValue(UCPTsupplyAirSeq_Cooling);
            }
        }

        public bool IsElecHeaterUsed {
            get {
                return BaseLNSEnums.IsElecHeaterValue(UCPTelecHeatSeq);
            }
        }

        /// <summary>
        /// Uses the same damper output test as IsEconomizerEnabled, so the two flags always agree.
        /// </summary>
        public bool IsOutdoorAirDamperUsed {
            get {
                return BaseLNSEnums.IsOADValue(NvoScDamper__UCPTsccCtrlValue);
            }
        }

        /// <summary>
        /// The setter encodes the flag in the offset itself: true writes 6 and false writes the
        /// offset's null value. The getter compares string forms, so after enabling, "6" differs
        /// from the null value's text (unless that is also 6) and the flag reads true. Any other
        /// offset that is not the null value also reads as used.
        /// </summary>
        public bool IsSummerCompensationUsed {
            private set {
                UCPTsummerComp_Max_Offset = value ? 6 : UCPTsummerComp_Max_Offset_NullValue;
            }

            get {
                return !Convert.ToString(UCPTsummerComp_Max_Offset).Equals(UCPTsummerComp_Max_Offset_NullValue.ToString());
            }
        }

        /// <summary>
        /// Same scheme as summer compensation, with 4 as the offset written when enabling.
        /// </summary>
        public bool IsWinterCompensationUsed {
            private set {
                UCPTwinterComp_Max_Offset = value ? 4 : UCPTwinterComp_Max_Offset_NullValue;
            }

            get {
                return !Convert.ToString(UCPTwinterComp_Max_Offset).Equals(UCPTwinterComp_Max_Offset_NullValue.ToString());
            }
        }

        /// <summary>
        /// Enabling picks the first entry of the mode's allowed values. If that list is null or
        /// empty, the mode is left unchanged, so the flag can stay false after being set to true.
        /// </summary>
        public bool IsNightPurgeUsed {
            private set {
                if(value) {
                    //Select first allowed value
                    if(UCPTnightPrgMode_FunctionEntity.AllowedValues != null && UCPTnightPrgMode_FunctionEntity.AllowedValues.Count > 0) {
                        UCPTnightPrgMode = BaseLNSEnums.ToNight_Purge_Mode_T(UCPTnightPrgMode_FunctionEntity.AllowedValues[0]);
                    }
                } else {
                    // Disabling writes 0 directly; the getter reports unused only if this value's
                    // string form matches NPM_OFF.
                    UCPTnightPrgMode = 0;
                }
            }

            get {
                // The mode is compared through its string form against NPM_OFF, so any other
                // stored mode, including one not in the allowed list, counts as night purge in
                // use.
                return !BaseLNSEnums.IsEqualTo(UCPTnightPrgMode.ToString(), BaseLNSEnums.Night_Purge_Mode_T.NPM_OFF);
            }
        }

        public bool IsAirQualityUsed {
            private set {
                // Enabling always writes mode 2, with no check against allowed values; disabling
                // writes 0, which the getter treats as unused only if it matches AQM_OFF.
                UCPTairQualMode = value ? (byte)2 : (byte)0;
            }

            get {
                return !BaseLNSEnums.IsEqualTo(UCPTairQualMode.ToString(), BaseLNSEnums.Aq_Mode_T.AQM_OFF);
            }
        }

        public bool IsEconomizerEnabled {
            get {
                return BaseLNSEnums.IsOADValue(NvoScDamper__UCPTsccCtrlValue);
            }
        }

        /// <summary>
        /// Runs CheckRules on every read rather than caching the result, so repeated reads repeat
        /// the rule checks.
        /// </summary>
        public bool IsValid {
            get {
                return CheckRules();
            }
        }

        /// <summary>
        /// Returns the class's own list instance, not a copy, so changes a caller makes to it
        /// affect the list the class holds.
        /// </summary>
        public List<string> BrokenRules {
            get {
                return _brokenRules;
            }
        }


    }
}
