/*
 * Copies what the user entered in the space comfort controller form into the business object held
 * in the session, validates that object, and then writes it out through the business layer while
 * logging progress to a protocol control. Save is the entry point. It calls SaveState first, so
 * validation and the write both see the freshly entered values rather than what the object held
 * before. The two methods share no fields of their own: their only shared state is
 * EnvironmentHelper.Session.CurrentBusinessObject, which each one re-reads and casts. If rules are
 * broken, Save repaints the form and throws before any writing is logged; if the write fails, it
 * logs the exception and rethrows; if it succeeds, it logs the written entities and rebinds the
 * form.
 */
using AjaxControlToolkit;
using zenneNor.Business;
using static zenneNor.Enums;
using System;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : UserControl
    {

        #region State and Save Methods

        /// <summary>
        /// Saves the current state of the business object
        /// </summary>
        private void SaveState()
        {

            // The session's current business object must already be a
            // SpaceComfortControllerConfigurationBusiness, or this cast throws
            // InvalidCastException. Every assignment below changes that same session object in
            // place, so Save later validates and writes exactly what this method left on it.
            var businessObject = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // Every line follows one pattern: a property is overwritten only when its
            // AccessPermission equals DataAccess.Save. A property without that permission keeps
            // its earlier value and its control is never read or parsed, so a bad entry in that
            // control cannot make saving fail. This first value is assigned from the selector
            // control without any conversion.
            if (businessObject.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTconfigState = ucValteVelSystem.SelectedValue;

            // Each conversion can throw, and there is no rollback. If any field fails, SaveState
            // stops there, and the properties assigned before it stay changed on the session
            // object while the ones after it keep their old values.
            if (businessObject.SCPTsetPnts_Occupied_Heat_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Occupied_Heat = Convert.ToSingle(txtHeizenKomfortTemperatur.Text);
            if (businessObject.SCPTsetPnts_Standby_Heat_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Standby_Heat = Convert.ToSingle(txtHeizenStandbyTemperatur.Text);
            if (businessObject.SCPTsetPnts_Unoccupied_Heat_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Unoccupied_Heat = Convert.ToSingle(txtHeizenEconomyTemperatur.Text);
            if (businessObject.UCPTprotSetptHeat_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTprotSetptHeat = Convert.ToSingle(txtHeizenGebaeudeschutz.Text);
            if (businessObject.SCPTsetPnts_Occupied_Cool_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Occupied_Cool = Convert.ToSingle(txtKuehlenKomfortTemperatur.Text);
            if (businessObject.SCPTsetPnts_Standby_Cool_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Standby_Cool = Convert.ToSingle(txtKuehlenStandbyTemperatur.Text);
            if (businessObject.SCPTsetPnts_Unoccupied_Cool_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTsetPnts_Unoccupied_Cool = Convert.ToSingle(txtKuehlenEconomyTemperatur.Text);
            if (businessObject.UCPTprotSetptCool_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTprotSetptCool = Convert.ToSingle(txtKuehlenGebaeudeschutz.Text);
            if (businessObject.UCPTprotSetptFrost_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTprotSetptFrost = Convert.ToSingle(txtGebaeudeschutzFrostalarmierung.Text);
            // Convert.ToByte needs a whole number from 0 to 255 in the dropdown's SelectedValue.
            // An empty value throws FormatException, and something like "300" throws
            // OverflowException.
            if (businessObject.NviScSetpoint__UCPTsetptMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScSetpoint__UCPTsetptMode = Convert.ToByte(ddlSollwertNviScSetpoint.SelectedValue);
            if (businessObject.UCPToffsetOnStdby_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPToffsetOnStdby = Convert.ToByte(ddlNutzerverhaltenVerschiebung.SelectedValue);
            // Convert.ToInt32 accepts only whole numbers. Text such as "15.5" or an empty box
            // throws FormatException, so every integer field on the form must be filled with a
            // plain whole number whenever its permission is Save.
            if (businessObject.SCPTbypassTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTbypassTime = Convert.ToInt32(txtKomfortverlaengerungDauer.Text);
            if (businessObject.NviScManOADamper__UCPTautoOffTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScManOADamper__UCPTautoOffTime = Convert.ToInt32(txtNutzerverhaltenAbschaltenNach.Text);

            // Convert.ToSingle parses with the current thread culture, so the decimal separator
            // follows the request's culture. Under a German culture "21,5" gives 21.5, while under
            // an invariant culture the same text is read differently or rejected.
            if (businessObject.UCPTfanOnAirSupply_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanOnAirSupply = Convert.ToSingle(txtFanOnAirSupply.Text);
            if (businessObject.UCPTeconParams_Setpt_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTeconParams_Setpt = Convert.ToSingle(txtEconSetpt.Text);
            if (businessObject.UCPTeconParams_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTeconParams_Min = Convert.ToSingle(txtEconMin.Text);
            // The air quality mode is stored only when the selector control reports air quality as
            // used, and the conversion is done by BaseLNSEnums.ToAq_Mode_T. Otherwise a literal
            // byte 0 is stored and the dropdown is not read.
            if (businessObject.UCPTairQualMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTairQualMode = ucValteVelSystem.IsAirQualityUsed ? BaseLNSEnums.ToAq_Mode_T(ddlAirQualMode.SelectedValue) : (Byte)0;
            if (businessObject.UCPTiaqSetpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTiaqSetpoint = Convert.ToSingle(txtIaqSetpoint.Text);
            if (businessObject.UCPTairQualParams2_V_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTairQualParams2_V_Min = Convert.ToSingle(txtAirQualParams2VMin.Text);
            if (businessObject.UCPTairQualParams2_V_Max_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTairQualParams2_V_Max = Convert.ToSingle(txtAirQualParams2VMax.Text);
            if (businessObject.UCPTairQualDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTairQualDelay = Convert.ToSingle(txtAirQualDelay.Text);
            if (businessObject.UCPTairQualParams2_Proportional_Gain_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTairQualParams2_Proportional_Gain = Convert.ToSingle(txtAirQualParams2ProportionalGain.Text);
            // This is the first checkbox-gated field, and the heartbeat fields below follow the
            // same rule. When the checkbox is cleared, the property gets its own _NullValue
            // sentinel and the text box is never parsed, so an empty box cannot throw. When it is
            // checked, the box must hold a whole number.
            if (businessObject.NviScSpaceIAQ__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScSpaceIAQ__SCPTmaxRcvTime = cbHeartbeatNviScSpaceIAQ.Checked ? Convert.ToInt32(txtHeartbeatNviScSpaceIAQ.Text) : businessObject.NviScSpaceIAQ__SCPTmaxRcvTime_NullValue;
            if (businessObject.UCPTheatXp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTheatXp = Convert.ToSingle(txtProportionalbandHeizen.Text);
            if (businessObject.UCPTheatTi_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTheatTi = Convert.ToInt32(txtNachlaufzeitHeizen.Text);
            // Whether this field is used depends on a flag on the business object itself, not on a
            // form control. When IsSecondaryHeatingSystemUsed is false, the heating extension gets
            // its _NullValue and the text box is ignored. The cooling counterpart further down
            // follows the same rule.
            if (businessObject.UCPTheatLimitExp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTheatLimitExp = businessObject.IsSecondaryHeatingSystemUsed ? Convert.ToSingle(txtErweiterungHeizen.Text) : businessObject.UCPTheatLimitExp_NullValue;
            if (businessObject.UCPTheatAuxDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTheatAuxDelay = Convert.ToInt32(txtEinschaltverzoegerungHeizen.Text);
            if (businessObject.UCPTcoolXp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTcoolXp = Convert.ToSingle(txtProportionalbandKuehlen.Text);
            if (businessObject.UCPTcoolTi_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTcoolTi = Convert.ToInt32(txtNachlaufzeitKuehlen.Text);
            if (businessObject.UCPTcoolLimitExp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTcoolLimitExp = businessObject.IsSecondaryCoolingSystemUsed ? Convert.ToSingle(txtErweiterungKuehlen.Text) : businessObject.UCPTcoolLimitExp_NullValue;
            if (businessObject.UCPTcoolAuxDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTcoolAuxDelay = Convert.ToInt32(txtEinschaltverzoegerungKuehlen.Text);
            if (businessObject.UCPTcondensProt_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTcondensProt = Convert.ToByte(ddlSCCKuehlenBetauung.SelectedValue);
            if (businessObject.UCPTfanOnCondens_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanOnCondens = Convert.ToSingle(txtSCCKuehlenTrocknung.Text);
            if (businessObject.UCPTstartOpt_Mode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOpt_Mode = Convert.ToByte(ddlStartoptimierungModus.SelectedValue);
            if (businessObject.UCPTstartOpt_Learn_Enable_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOpt_Learn_Enable = Convert.ToByte(ddlStartoptimierungSelbstlernend.SelectedValue);
            if (businessObject.UCPTstartOpt_Max_Time_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOpt_Max_Time = Convert.ToInt32(txtStartoptimierungMaxVorlaufzeit.Text);
            if (businessObject.UCPTstartOpt_Heat_Weekend_Ext_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOpt_Heat_Weekend_Ext = Convert.ToSingle(txtStartoptimierungVorlaufzeitaufschlagInaktivitaet.Text);
            if (businessObject.UCPTstartOptRates_HeatRate_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOptRates_HeatRate = Convert.ToInt32(txtStartoptimierungAufheizrateStartwert.Text);
            if (businessObject.UCPTstartOptRates_CoolRate_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOptRates_CoolRate = Convert.ToInt32(txtStartoptimierungAbkuehlrateStartwert.Text);
            if (businessObject.UCPTstartOptParams_HeatRate_LowTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOptParams_HeatRate_LowTemp = Convert.ToInt32(txtStartoptimierungAufheizrate.Text);
            if (businessObject.UCPTstartOptParams_CoolRate_HighTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTstartOptParams_CoolRate_HighTemp = Convert.ToInt32(txtStartoptimierungAbkuehlrate.Text);
            if (businessObject.UCPTnightPrgMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTnightPrgMode = ucValteVelSystem.IsNightPurgeUsed ? BaseLNSEnums.ToNight_Purge_Mode_T(ddlNachtkuehlungModus.SelectedValue) : (Byte)0;
            if (businessObject.UCPTdeltaTempNightP_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdeltaTempNightP = Convert.ToSingle(txtNachtkuehlungTemperaturdifferenz.Text);
            if (businessObject.UCPTfanOnNightPurge_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanOnNightPurge = Convert.ToSingle(txtNachtkuehlungFanOnNightPurge.Text);
            // The hysteresis function dropdowns go through BaseLNSEnums.ToSetting_Tbyte rather
            // than Convert. Their numeric settings on the following lines are parsed on their own,
            // without regard to which function was chosen.
            if (businessObject.UCPTsettingHystHigh_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsettingHystHigh_Function = BaseLNSEnums.ToSetting_Tbyte(ddlNachtkuehlungAktivierung.SelectedValue);
            if (businessObject.UCPTsettingHystHigh_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsettingHystHigh_Setting = Convert.ToSingle(txtNachtkuehlungWertAktivierung.Text);
            if (businessObject.UCPTsettingHystLow_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsettingHystLow_Function = BaseLNSEnums.ToSetting_Tbyte(ddlNachtkuehlungDeaktivierung.SelectedValue);
            if (businessObject.UCPTsettingHystLow_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsettingHystLow_Setting = Convert.ToSingle(txtNachtkuehlungWertDeaktivierung.Text);

            if (businessObject.UCPTsummerComp_Min_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsummerComp_Min_Temp = Convert.ToSingle(txtSommerkompensationStartTemp.Text);
            if (businessObject.UCPTsummerComp_Max_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsummerComp_Max_Temp = Convert.ToSingle(txtSommerkompensationMaxVerschiebung.Text);
            // Only the maximum offset is gated by the summer compensation flag; when the flag is
            // off it gets its _NullValue. The start and maximum temperatures above are parsed
            // whenever their permission allows, so those boxes must hold numbers even with
            // compensation unused. Winter compensation follows the same split.
            if (businessObject.UCPTsummerComp_Max_Offset_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTsummerComp_Max_Offset = ucValteVelSystem.IsSummerCompensationUsed ? Convert.ToSingle(txtSommerkompensationMaxSollwertverschiebung.Text) : businessObject.UCPTsummerComp_Max_Offset_NullValue;
            if (businessObject.UCPTwinterComp_Min_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTwinterComp_Min_Temp = Convert.ToSingle(txtWinterkompensationStartTemp.Text);
            if (businessObject.UCPTwinterComp_Max_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTwinterComp_Max_Temp = Convert.ToSingle(txtWinterkompensationMaxVerschiebung.Text);
            if (businessObject.UCPTwinterComp_Max_Offset_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTwinterComp_Max_Offset = ucValteVelSystem.IsWinterCompensationUsed ? Convert.ToSingle(txtWinterkompensationMaxSollwertverschiebung.Text) : businessObject.UCPTwinterComp_Max_Offset_NullValue;

            if (businessObject.UCPTwinterCompLvl_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTwinterCompLvl = Convert.ToByte(ddlWinterCompLvl.SelectedValue);
            // The fan mode is the sum of two dropdown values, for example 2 and 16 giving 18. Both
            // must convert to bytes, and the sum is converted again, so a total above 255 throws
            // OverflowException. When the business object reports no fan, 0 is stored and neither
            // dropdown is read.
            if (businessObject.UCPTfanMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanMode = businessObject.IsFanUsed ? Convert.ToByte(Convert.ToByte(ddlLuefterAnsteuerungsstrategie.SelectedValue) + Convert.ToByte(ddlLuefterAnsteuerungsstrategie_NO_LOCK.SelectedValue)) : (Byte)0;
            if (businessObject.UCPTdiscLevels_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdiscLevels = Convert.ToByte(ddlLuefterAnzahlStufen.SelectedValue);
            if (businessObject.UCPTminRuntime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTminRuntime = Convert.ToSingle(txtLuefterMindestlaufzeitStufe.Text);
            if (businessObject.UCPTfanHyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanHyst = Convert.ToSingle(txtLuefterHystereseStufe.Text);
            if (businessObject.UCPTfanGradiation_Hyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanGradiation_Hyst = Convert.ToSingle(txtLuefterHystereseStufeGrad.Text);
            if (businessObject.UCPTfanGradiation_Stage1_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanGradiation_Stage1 = Convert.ToSingle(txtLuefterStartwertStufe1.Text);
            if (businessObject.UCPTfanGradiation_Stage2_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanGradiation_Stage2 = Convert.ToSingle(txtLuefterStartwertStufe2.Text);
            if (businessObject.UCPTfanGradiation_Stage3_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTfanGradiation_Stage3 = Convert.ToSingle(txtLuefterStartwertStufe3.Text);

            // This is the same checkbox-to-_NullValue rule as the air quality heartbeat, applied
            // here to the space temperature input.
            if (businessObject.NviScSpaceTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScSpaceTemp__SCPTmaxRcvTime = cbHeartbeatNviScSpaceTemp.Checked ? Convert.ToInt32(txtHeartbeatNviScSpaceTemp.Text) : businessObject.NviScSpaceTemp__SCPTmaxRcvTime_NullValue;

            // Only the on-time is gated by cbDutyCycle. The two off-times and the run level below
            // are parsed whether or not the box is checked, so they must hold valid numbers even
            // when the duty cycle is disabled.
            if (businessObject.UCPTdutyCycle_OnTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdutyCycle_OnTime = cbDutyCycle.Checked ? Convert.ToInt32(txtDutyCycleOnTime.Text) : businessObject.UCPTdutyCycle_OnTime_NullValue;
            if (businessObject.UCPTdutyCycle_OccOffTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdutyCycle_OccOffTime = Convert.ToInt32(txtDutyCycleOccOffTime.Text);
            if (businessObject.UCPTdutyCycle_UnoccOffTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdutyCycle_UnoccOffTime = Convert.ToInt32(txtDutyCycleUnoccOffTime.Text);
            if (businessObject.UCPTdutyCycle_RunLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdutyCycle_RunLevel = Convert.ToSingle(txtDutyCycleRunLevel.Text);


            if (businessObject.NviScOutdoorTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScOutdoorTemp__SCPTmaxRcvTime = cbHeartbeatNviScOutdoorTemp.Checked ? Convert.ToInt32(txtHeartbeatNviScOutdoorTemp.Text) : businessObject.NviScOutdoorTemp__SCPTmaxRcvTime_NullValue;
            // This validity duration is parsed as a float on its own. It does not depend on the
            // outdoor temperature heartbeat checkbox above.
            if (businessObject.NviScOutdoorTemp__UCPTtimeOutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScOutdoorTemp__UCPTtimeOutTemp = Convert.ToSingle(txtGueltigkeitsdauerWert.Text);
            // The heartbeat fields from here on each pair one checkbox with one text box. Each
            // field gets its own _NullValue when unchecked, so a cleared box never reaches
            // Convert.
            if (businessObject.NviScDischAirTmp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScDischAirTmp__SCPTmaxRcvTime = cbHeartbeatNviScDischAirTmp.Checked ? Convert.ToInt32(txtHeartbeatNviScDischAirTmp.Text) : businessObject.NviScDischAirTmp__SCPTmaxRcvTime_NullValue;
            if (businessObject.NviScSpaceTemp__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScSpaceTemp__UCPTmaxRcvTime = cbNviScSpaceTemp.Checked ? Convert.ToInt32(txtNviScSpaceTemp.Text) : businessObject.NviScSpaceTemp__UCPTmaxRcvTime_NullValue;
            if (businessObject.NviScSupplAirTmp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScSupplAirTmp__SCPTmaxRcvTime = cbHeartbeatNviScSupplAirTmp.Checked ? Convert.ToInt32(txtHeartbeatNviScSupplAirTmp.Text) : businessObject.NviScSupplAirTmp__SCPTmaxRcvTime_NullValue;
            if (businessObject.NviScOccupancy__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScOccupancy__SCPTmaxRcvTime = cbHeartbeatNviScOccupancy.Checked ? Convert.ToInt32(txtHeartbeatNviScOccupancy.Text) : businessObject.NviScOccupancy__SCPTmaxRcvTime_NullValue;
            if (businessObject.NviScEnrgyHldOff__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScEnrgyHldOff__SCPTmaxRcvTime = cbHeartbeatNviScEnrgyHldOff.Checked ? Convert.ToInt32(txtHeartbeatNviScEnrgyHldOff.Text) : businessObject.NviScEnrgyHldOff__SCPTmaxRcvTime_NullValue;
            if (businessObject.NviScDewPoint__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScDewPoint__SCPTmaxRcvTime = cbHeartbeatNviScDewPoint.Checked ? Convert.ToInt32(txtHeartbeatNviScDewPoint.Text) : businessObject.NviScDewPoint__SCPTmaxRcvTime_NullValue;
            // The minimum value change is a plain integer that is always parsed when permitted; no
            // checkbox can turn it off.
            if (businessObject.SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTminDeltaLevel = Convert.ToInt32(txtWertaenderung.Text);
            // There are two send-time fields, each with its own checkbox and text box. The one
            // below is the controller-wide send time, and this one belongs to the heat output
            // variable.
            if (businessObject.NvoScHeatOutput__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NvoScHeatOutput__SCPTmaxSendTime = cbNVSendenNach2.Checked ? Convert.ToInt32(txtNVSendenNach2.Text) : businessObject.NvoScHeatOutput__SCPTmaxSendTime_NullValue;
            if (businessObject.SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.SCPTmaxSendTime = cbNVSendenNach1.Checked ? Convert.ToInt32(txtNVSendenNach1.Text) : businessObject.SCPTmaxSendTime_NullValue;
            // The heating and cooling load sequence dropdowns must both hold byte values. They are
            // converted one after the other, so if the first fails, the second is never written.
            if (businessObject.NvoScTermLoad__UCPTtermLoadSeq_Heating_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NvoScTermLoad__UCPTtermLoadSeq_Heating = Convert.ToByte(ddlNvoScTermLoadHeating.SelectedValue);
            if (businessObject.NvoScTermLoad__UCPTtermLoadSeq_Cooling_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NvoScTermLoad__UCPTtermLoadSeq_Cooling = Convert.ToByte(ddlNvoScTermLoadCooling.SelectedValue);
            if (businessObject.UCPTdischargeConfig_Heat_Limit_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdischargeConfig_Heat_Limit = Convert.ToSingle(txtAusblastemperaturHeizen.Text);
            if (businessObject.UCPTdischargeConfig_Cool_Limit_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdischargeConfig_Cool_Limit = Convert.ToSingle(txtAusblastemperaturKuehlen.Text);
            if (businessObject.UCPTdischargeConfig_Proportional_Gain_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTdischargeConfig_Proportional_Gain = Convert.ToSingle(txtAssblastemperaturProportionalband.Text);
            if (businessObject.NviScOccSchedule__UCPTdefOccState_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScOccSchedule__UCPTdefOccState = Convert.ToByte(ddlDefOccState.SelectedValue);
            // This power-up value is stored as a float, with the checkbox choosing between the
            // parsed box and its _NullValue. The two electric heating and regulated cooling fields
            // below follow the same rule.
            if (businessObject.NviScElHeatEnbl__SCPTpwrUpState_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.NviScElHeatEnbl__SCPTpwrUpState_Value = cbPwrUpState.Checked ? Convert.ToSingle(txtPwrUpState.Text) : businessObject.NviScElHeatEnbl__SCPTpwrUpState_Value_NullValue;
            if (businessObject.UCPTelecHeatLimit_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTelecHeatLimit = cbElecHeatLimit.Checked ? Convert.ToSingle(txtElecHeatLimit.Text) : businessObject.UCPTelecHeatLimit_NullValue;
            if (businessObject.UCPTelecRegCooling_Cooling_Time_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTelecRegCooling_Cooling_Time = cbElRegCoolingTime.Checked ? Convert.ToSingle(txtElRegCoolingTime.Text) : businessObject.UCPTelecRegCooling_Cooling_Time_NullValue;
            // This flag is taken straight from the checkbox state, with no parsing, so it cannot
            // throw and it always stores true or false when permitted.
            if (businessObject.UCPTelecRegCooling_RelativeToOutput_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTelecRegCooling_RelativeToOutput = cbElRegCoolingRelToOutput.Checked;
            // The regulated cooling run level is not gated by any checkbox and is parsed whenever
            // its permission is Save.
            if (businessObject.UCPTelecRegCooling_Run_Level_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) businessObject.UCPTelecRegCooling_Run_Level = Convert.ToSingle(txtElRegCoolingRunLevel.Text);
        }

        /// <summary>
        /// Save the business object.
        /// </summary>
        internal void Save()
        {

            //Save the current state
            SaveState();

            // Check the state
            if (!((SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                //Repaint with the backed up object
                try
                {
                    // The form is bound again so the user sees the current state before the error
                    // is raised. Any exception from binding is swallowed, so a failure here cannot
                    // hide the validation error thrown next.
                    BindData(false);
                }
                catch
                {
                    //Dying silent
                }

                //throw exception
                throw new Business.ValtevelFachException(LanguageManager.ProcessMessage(((SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));

            }

            //Save
            LanguageManager.UpdateProtocol(ProtocolAction.StartWriting);
            ucProtocol.BindData();

            // Only the business-layer write sits inside this try block. The validation failure
            // above and the logging after a successful write are outside it and are not caught
            // here.
            try
            {
                // The session's tech session is copied into a local so it can be passed by ref,
                // because a property cannot be passed by ref directly. Save receives the current
                // tech type along with it.
                object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);
                // The value that comes back, which Save may have replaced, is stored in the
                // session again. Later saves then reuse it instead of the value from before this
                // call.
                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            }
            catch (Exception ex)
            {
                // The exception is recorded in the protocol and the control is bound again, so the
                // user sees the failure in the log before it reaches the caller.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();
                // The failure is passed on to the caller after logging. The code that follows,
                // which logs written entities and rebinds the form, runs only when the write
                // succeeded.
                throw ex;
            }

            // After a successful write, the entities the business object reports in
            // EntitiesForWriting are added to the protocol, and the control is bound again to show
            // them.
            LanguageManager.UpdateProtocol(((SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            // The form is bound again from the saved business object, so the controls show the
            // values as they stand after the write.
            BindData(false);
        }

        #endregion

    }
}
