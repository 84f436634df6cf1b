/*
 * Loads the controller configuration business object and copies its values into the page's
 * controls. BindDataMain logs the plug-in start and sets the language, then calls BindDataRefresh.
 * BindDataRefresh fetches the object through SpaceComfortControllerConfigurationBusiness.Get and
 * writes the returned application, session, discrepancy and filter state back into
 * EnvironmentHelper. BindData(bool) then reads the object from session and runs permission,
 * binding, broken-rule and dependency steps in a fixed order. Most fields are copied only when
 * their _IsAvailable flag is true; otherwise the control keeps its current content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using zenneNor.Business;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
    {
        #region methods

        /// <summary>
        /// Sets the two start-value labels to match the self-learning dropdown. The selected value
        /// is parsed as a byte, so it must be a numeric string from 0 to 255. A value of 1 picks
        /// message keys 119 and 120; any other value, such as 0, picks 125 and 126.
        /// </summary>
        private void InitLanguageStartoptimierungAufheizrateAbkuehlrate()
        {
            bool selfLearning = Convert.ToByte(ddlStartoptimierungSelbstlernend.SelectedValue).Equals((byte)1);
            lStartoptimierungAufheizrateStartwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey((selfLearning) ? "119" : "125"), String.Empty);
            lStartoptimierungAbkuehlrateStartwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey((selfLearning) ? "120" : "126"), String.Empty);
        }

        private void InitLanguageLuftqualitaetInfo()
        {
            // The selected air-quality mode is passed to message 41 as its parameter, so the info
            // text follows the current dropdown selection.
            lLuftqualitaetInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("41"), ddlAirQualMode.SelectedValue);
        }

        /// <summary>
        /// Entry point for a full load. It runs the language setup with false once, then does the
        /// same data read as a plain refresh.
        /// </summary>
        internal void BindDataMain()
        {
            // The protocol entry is written before ucProtocol.BindData, so the protocol control
            // shows the new entry at once. Every later protocol step follows the same pair of
            // calls.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// Reads fresh data from the business layer and rebinds every control. It logs the start of
        /// the read and its completion around the work.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // The application and session objects are copied into locals because Get takes them by
            // ref. Get may replace them, and they are written back to EnvironmentHelper right
            // after the call.
            object application = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object session = EnvironmentHelper.Session.CurrentBaseTechSession;
            // The discrepancy state and filter start as null and empty. Get fills them through
            // ref, and their results are stored in session after the call.
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string filter = String.Empty;
            // The returned business object goes into session before any binding. BindData(bool)
            // and BindFunctionRelatedData read it from there, not from a parameter.
            EnvironmentHelper.Session.CurrentBusinessObject = SpaceComfortControllerConfigurationBusiness.Get(
                EnvironmentHelper.Session.CurrentTechType,
                EnvironmentHelper.Session.CurrentInitParams,
                EnvironmentHelper.Application.CurrentPlugInConfigData,
                ref application, ref session,
                ref entitiesDiscrepanciesState, ref filter,
                EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = application;
            EnvironmentHelper.Session.CurrentBaseTechSession = session;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;

            // Runs on all controls under tcMain before any values are bound, so the binding steps
            // below act on controls whose visibility has already been set.
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            // The return value of ucStateBar.BindData decides whether the state bar is shown.
            ucStateBar.Visible = ucStateBar.BindData();
            // The event is raised only when a handler is attached. Without this check, invoking a
            // null delegate would throw.
            if (this.UpdateSavePermission != null)
            {
                this.UpdateSavePermission(this, new EventArgs());
            }

            // Broken-rule processing is requested here (true), so validation messages from the
            // freshly read object are shown after a refresh.
            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Binds in a fixed order. Control access is set first, then function-related values and
        /// general values. Tab access is set after both, and broken rules are processed when
        /// processBrokenRules is true. Dependency setup runs last so it sees the final selections.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            SpaceComfortControllerConfigurationBusiness currentBO = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(currentBO);

            // False means a normal bind. BindFunctionRelatedData then also selects the fan level
            // count. It skips the fan dependency setup and the group and tab permission setup that
            // it does for a function change.
            BindFunctionRelatedData(false);

            // Runs after the function-related values. This overload calls
            // InitControlsDependenciesLuefter, which then sees the fan-mode dropdowns selected by
            // the previous call.
            BindData(currentBO);

            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, ucProtocol);
            }

            // ucValteVelSystem is bound only when the config state exists. The graphics control
            // below is bound in every case, using whatever selection ucValteVelSystem currently
            // holds.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelSystem.BindData(
                    Convert.ToString(currentBO.UCPTconfigState),
                    currentBO.UCPTconfigState_AccessPermission);
            }
            ucGraphicsValteVelFunctionsSCC.BindData(ucValteVelSystem.SelectedValue.ToString(), ucValteVelSystem.IsAirQualityUsed);

            InitAdditionalSystemSettings();

            // Also called inside BindFunctionRelatedData. It is called again here, after the
            // self-learning dropdown and the other start-optimisation values have been set by the
            // general binding.
            InitControlsDependenciesStartoptimierung();
        }

        /// <summary>
        /// Copies the values that do not depend on the selected function into the page.
        /// Checkbox-backed values start from the defaults below, so the matching Bind helper always
        /// gets a value even when the field is unavailable.
        /// </summary>
        private void BindData(SpaceComfortControllerConfigurationBusiness currentBO)
        {
            const string HEARTBEATDEFAULT = "60";
            const string UCPTELECHEATLIMITDEFAULT = "200";
            const string UCPTELECREGCOOLINGTIMEDEFAULT = "60";
            const string SCPTPWRUPSTATEVALUEDEFAULT = "50";

            // Pattern for optional values: value starts at the default. When the field is
            // available, value becomes the object's value, and the checkbox is ticked only if that
            // value differs from the field's null value. For example, if the field held 120 and
            // its null value were 0, value would be "120" and the box ticked. If the field is
            // unavailable, the box stays as it was and "60" is passed on.
            string value = HEARTBEATDEFAULT;
            if (currentBO.NviScSupplAirTmp__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScSupplAirTmp
                value = Convert.ToString(currentBO.NviScSupplAirTmp__SCPTmaxRcvTime);
                cbHeartbeatNviScSupplAirTmp.Checked = !value.Equals(currentBO.NviScSupplAirTmp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScSupplAirTmp(value);

            if (currentBO.NviScSetpoint__UCPTsetptMode_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlSollwertNviScSetpoint, Convert.ToString(currentBO.NviScSetpoint__UCPTsetptMode));
            }

            if (currentBO.UCPToffsetOnStdby_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlNutzerverhaltenVerschiebung, Convert.ToString(currentBO.UCPToffsetOnStdby));
            }

            if (currentBO.SCPTbypassTime_IsAvailable)
            {
                txtKomfortverlaengerungDauer.Text = Convert.ToString(currentBO.SCPTbypassTime);
            }

            if (currentBO.NviScManOADamper__UCPTautoOffTime_IsAvailable)
            {
                txtNutzerverhaltenAbschaltenNach.Text = Convert.ToString(currentBO.NviScManOADamper__UCPTautoOffTime);
            }

            if (currentBO.UCPTfanOnAirSupply_IsAvailable)
            {
                txtFanOnAirSupply.Text = Convert.ToString(currentBO.UCPTfanOnAirSupply);
            }

            if (currentBO.UCPTeconParams_Setpt_IsAvailable)
            {
                txtEconSetpt.Text = Convert.ToString(currentBO.UCPTeconParams_Setpt);
            }
            if (currentBO.UCPTeconParams_Min_IsAvailable)
            {
                txtEconMin.Text = Convert.ToString(currentBO.UCPTeconParams_Min);
            }

            if (currentBO.UCPTiaqSetpoint_IsAvailable)
            {
                txtIaqSetpoint.Text = Convert.ToString(currentBO.UCPTiaqSetpoint);
            }

            if (currentBO.UCPTairQualParams2_V_Min_IsAvailable)
            {
                txtAirQualParams2VMin.Text = Convert.ToString(currentBO.UCPTairQualParams2_V_Min);
            }
            if (currentBO.UCPTairQualParams2_V_Max_IsAvailable)
            {
                txtAirQualParams2VMax.Text = Convert.ToString(currentBO.UCPTairQualParams2_V_Max);
            }

            if (currentBO.UCPTairQualDelay_IsAvailable)
            {
                txtAirQualDelay.Text = Convert.ToString(currentBO.UCPTairQualDelay);
            }
            if (currentBO.UCPTairQualParams2_Proportional_Gain_IsAvailable)
            {
                txtAirQualParams2ProportionalGain.Text = Convert.ToString(currentBO.UCPTairQualParams2_Proportional_Gain);
            }

            if (currentBO.UCPTfanOnNightPurge_IsAvailable)
            {
                txtNachtkuehlungFanOnNightPurge.Text = Convert.ToString(currentBO.UCPTfanOnNightPurge);
            }
            if (currentBO.UCPTsettingHystHigh_Function_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlNachtkuehlungAktivierung, Convert.ToString(currentBO.UCPTsettingHystHigh_Function));
            }
            if (currentBO.UCPTsettingHystHigh_Setting_IsAvailable)
            {
                txtNachtkuehlungWertAktivierung.Text = Convert.ToString(currentBO.UCPTsettingHystHigh_Setting);
            }
            if (currentBO.UCPTsettingHystLow_Function_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlNachtkuehlungDeaktivierung, Convert.ToString(currentBO.UCPTsettingHystLow_Function));
            }
            if (currentBO.UCPTsettingHystLow_Setting_IsAvailable)
            {
                txtNachtkuehlungWertDeaktivierung.Text = Convert.ToString(currentBO.UCPTsettingHystLow_Setting);
            }

            if (currentBO.UCPTstartOpt_Learn_Enable_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlStartoptimierungSelbstlernend, Convert.ToString(currentBO.UCPTstartOpt_Learn_Enable));
            }
            // Called after the self-learning dropdown has been selected, so the rate labels match
            // the value just read. It runs even when that field is unavailable, using the current
            // selection.
            InitLanguageStartoptimierungAufheizrateAbkuehlrate();
            if (currentBO.UCPTstartOpt_Max_Time_IsAvailable)
            {
                txtStartoptimierungMaxVorlaufzeit.Text = Convert.ToString(currentBO.UCPTstartOpt_Max_Time);
            }
            if (currentBO.UCPTstartOpt_Heat_Weekend_Ext_IsAvailable)
            {
                txtStartoptimierungVorlaufzeitaufschlagInaktivitaet.Text =
                    Convert.ToString(currentBO.UCPTstartOpt_Heat_Weekend_Ext);
            }
            if (currentBO.UCPTstartOptRates_HeatRate_IsAvailable)
            {
                txtStartoptimierungAufheizrateStartwert.Text = Convert.ToString(currentBO.UCPTstartOptRates_HeatRate);
            }
            if (currentBO.UCPTstartOptRates_CoolRate_IsAvailable)
            {
                txtStartoptimierungAbkuehlrateStartwert.Text = Convert.ToString(currentBO.UCPTstartOptRates_CoolRate);
            }

            if (currentBO.UCPTstartOptParams_HeatRate_LowTemp_IsAvailable)
            {
                txtStartoptimierungAufheizrate.Text = Convert.ToString(currentBO.UCPTstartOptParams_HeatRate_LowTemp);
            }
            if (currentBO.UCPTstartOptParams_CoolRate_HighTemp_IsAvailable)
            {
                txtStartoptimierungAbkuehlrate.Text = Convert.ToString(currentBO.UCPTstartOptParams_CoolRate_HighTemp);
            }

            if (currentBO.UCPTwinterCompLvl_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlWinterCompLvl, Convert.ToString(currentBO.UCPTwinterCompLvl));
            }
            // Called before the fan runtime and hysteresis boxes are filled. The fan-mode
            // dropdowns it depends on were already selected by BindFunctionRelatedData.
            InitControlsDependenciesLuefter();
            if (currentBO.UCPTminRuntime_IsAvailable)
            {
                txtLuefterMindestlaufzeitStufe.Text = Convert.ToString(currentBO.UCPTminRuntime);
            }
            if (currentBO.UCPTfanHyst_IsAvailable)
            {
                txtLuefterHystereseStufe.Text = Convert.ToString(currentBO.UCPTfanHyst);
            }

            if (currentBO.NvoScTermLoad__UCPTtermLoadSeq_Heating_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlNvoScTermLoadHeating, Convert.ToString(currentBO.NvoScTermLoad__UCPTtermLoadSeq_Heating));
            }
            if (currentBO.NvoScTermLoad__UCPTtermLoadSeq_Cooling_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlNvoScTermLoadCooling, Convert.ToString(currentBO.NvoScTermLoad__UCPTtermLoadSeq_Cooling));
            }
            if (currentBO.UCPTdischargeConfig_Heat_Limit_IsAvailable)
            {
                txtAusblastemperaturHeizen.Text = Convert.ToString(currentBO.UCPTdischargeConfig_Heat_Limit);
            }
            if (currentBO.UCPTdischargeConfig_Cool_Limit_IsAvailable)
            {
                txtAusblastemperaturKuehlen.Text = Convert.ToString(currentBO.UCPTdischargeConfig_Cool_Limit);
            }
            if (currentBO.UCPTdischargeConfig_Proportional_Gain_IsAvailable)
            {
                txtAssblastemperaturProportionalband.Text =
                    Convert.ToString(currentBO.UCPTdischargeConfig_Proportional_Gain);
            }

            if (currentBO.NviScOccSchedule__UCPTdefOccState_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlDefOccState, Convert.ToString(currentBO.NviScOccSchedule__UCPTdefOccState));
            }

            if (currentBO.UCPTcondensProt_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlSCCKuehlenBetauung, Convert.ToString(currentBO.UCPTcondensProt));
            }
            if (currentBO.UCPTfanOnCondens_IsAvailable)
            {
                txtSCCKuehlenTrocknung.Text = Convert.ToString(currentBO.UCPTfanOnCondens);
            }

            // The shared value variable is reset to this field's own default, so nothing from the
            // heartbeat value above carries over.
            value = SCPTPWRUPSTATEVALUEDEFAULT;
            if (currentBO.NviScElHeatEnbl__SCPTpwrUpState_Value_IsAvailable)
            {
                //cbPwrUpState
                value = Convert.ToString(currentBO.NviScElHeatEnbl__SCPTpwrUpState_Value);
                cbPwrUpState.Checked = !value.Equals(currentBO.NviScElHeatEnbl__SCPTpwrUpState_Value_NullValue.ToString());
            }
            BindPwrUpState(value);

            value = UCPTELECHEATLIMITDEFAULT;
            if (currentBO.UCPTelecHeatLimit_IsAvailable)
            {
                //cbElecHeatLimit
                value = Convert.ToString(currentBO.UCPTelecHeatLimit);
                cbElecHeatLimit.Checked = !value.Equals(currentBO.UCPTelecHeatLimit_NullValue.ToString());
            }
            BindElecHeatLimit(value);

            value = UCPTELECREGCOOLINGTIMEDEFAULT;
            if (currentBO.UCPTelecRegCooling_Cooling_Time_IsAvailable)
            {
                //cbElRegCoolingTime
                value = Convert.ToString(currentBO.UCPTelecRegCooling_Cooling_Time);
                cbElRegCoolingTime.Checked = !value.Equals(currentBO.UCPTelecRegCooling_Cooling_Time_NullValue.ToString());
            }
            BindElRegCoolingTime(value);
            if (currentBO.UCPTelecRegCooling_RelativeToOutput_IsAvailable)
            {
                // This field is a boolean, so it sets the checkbox directly instead of comparing
                // with a null value.
                cbElRegCoolingRelToOutput.Checked = currentBO.UCPTelecRegCooling_RelativeToOutput;
            }
            if (currentBO.UCPTelecRegCooling_Run_Level_IsAvailable)
            {
                txtElRegCoolingRunLevel.Text = Convert.ToString(currentBO.UCPTelecRegCooling_Run_Level);
            }

            // Access permissions are applied only after all values are in place. A control that
            // becomes read-only therefore still shows the value just read.
            InitControlsAccessPermission(currentBO);
        }

        /// <summary>
        /// Copies the values tied to the controller's selected function. When
        /// callFromSelectedFunctionChanged is true, the fan level count dropdown is left as it is.
        /// In that case the fan dependencies and the group and tab permissions are also set up
        /// again at the end.
        /// </summary>
        private void BindFunctionRelatedData(bool callFromSelectedFunctionChanged)
        {
            // Reads the business object from session, so BindDataRefresh, or an earlier binding,
            // must have stored it first.
            SpaceComfortControllerConfigurationBusiness currentBO = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            const string HEARTBEATDEFAULT = "60";
            const string DUTYCYCLEONTIMEDEFAULT = "2";
            const string NVISCSPACETEMPMAXRCVTIMEDEFAULT = "7200";

            string value = String.Empty;
            if (currentBO.SCPTsetPnts_Occupied_Heat_IsAvailable)
            {
                txtHeizenKomfortTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Occupied_Heat);
            }
            if (currentBO.SCPTsetPnts_Standby_Heat_IsAvailable)
            {
                txtHeizenStandbyTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Standby_Heat);
                // The valid range is set only after the text box holds the new value, and only
                // when the field exists.
                SetValidRangeStandbyHeat(true);
            }
            if (currentBO.SCPTsetPnts_Unoccupied_Heat_IsAvailable)
            {
                txtHeizenEconomyTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Unoccupied_Heat);
                SetValidRangeUnoccupiedHeat(true);
            }
            if (currentBO.UCPTprotSetptHeat_IsAvailable)
            {
                txtHeizenGebaeudeschutz.Text = Convert.ToString(currentBO.UCPTprotSetptHeat);
                SetValidRangeProtSetptHeat(true);
            }

            if (currentBO.SCPTsetPnts_Occupied_Cool_IsAvailable)
            {
                txtKuehlenKomfortTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Occupied_Cool);
                SetValidRangeOccupiedCool(true);
            }
            if (currentBO.SCPTsetPnts_Standby_Cool_IsAvailable)
            {
                txtKuehlenStandbyTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Standby_Cool);
                SetValidRangeStandbyCool(true);
            }
            if (currentBO.SCPTsetPnts_Unoccupied_Cool_IsAvailable)
            {
                txtKuehlenEconomyTemperatur.Text = Convert.ToString(currentBO.SCPTsetPnts_Unoccupied_Cool);
                SetValidRangeUnoccupiedCool(true);
            }
            if (currentBO.UCPTprotSetptCool_IsAvailable)
            {
                txtKuehlenGebaeudeschutz.Text = Convert.ToString(currentBO.UCPTprotSetptCool);
                SetValidRangeProtSetptCool(true);
            }
            if (currentBO.UCPTprotSetptFrost_IsAvailable)
            {
                txtGebaeudeschutzFrostalarmierung.Text = Convert.ToString(currentBO.UCPTprotSetptFrost);
                SetValidRangeProtSetptFrost(true);
            }

            if (currentBO.UCPTairQualMode_IsAvailable)
            {
                WebUtilities.SelectValue(ddlAirQualMode, Convert.ToString(currentBO.UCPTairQualMode));
            }
            // Runs after the mode dropdown is selected, so the info text uses the mode just read,
            // or the previous selection if the mode is unavailable.
            InitLanguageLuftqualitaetInfo();

            // Same default-and-null-value pattern as the other heartbeat fields: "60" is used
            // unless the object provides a value.
            value = HEARTBEATDEFAULT;
            if (currentBO.NviScSpaceIAQ__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScSpaceIAQ
                value = Convert.ToString(currentBO.NviScSpaceIAQ__SCPTmaxRcvTime);
                cbHeartbeatNviScSpaceIAQ.Checked = !value.Equals(currentBO.NviScSpaceIAQ__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScSpaceIAQ(value);

            if (currentBO.UCPTheatXp_IsAvailable)
            {
                txtProportionalbandHeizen.Text = Convert.ToString(currentBO.UCPTheatXp);
            }
            if (currentBO.UCPTheatTi_IsAvailable)
            {
                txtNachlaufzeitHeizen.Text = Convert.ToString(currentBO.UCPTheatTi);
            }
            // The control-behaviour dropdown is selected from the text in the reset-time box, not
            // from the object. It therefore also follows a value left in the box when UCPTheatTi
            // is unavailable. Enabling of the reset-time box is then derived from that selection.
            WebUtilities.SelectValue(ddlRegelverhaltenHeizen, txtNachlaufzeitHeizen.Text, true);
            InitHeizenNachlaufzeitEnabled();

            if (currentBO.UCPTheatLimitExp_IsAvailable)
            {
                txtErweiterungHeizen.Text = Convert.ToString(currentBO.UCPTheatLimitExp);
            }
            if (currentBO.UCPTheatAuxDelay_IsAvailable)
            {
                txtEinschaltverzoegerungHeizen.Text = Convert.ToString(currentBO.UCPTheatAuxDelay);
            }

            if (currentBO.UCPTcoolXp_IsAvailable)
            {
                txtProportionalbandKuehlen.Text = Convert.ToString(currentBO.UCPTcoolXp);
            }
            if (currentBO.UCPTcoolTi_IsAvailable)
            {
                txtNachlaufzeitKuehlen.Text = Convert.ToString(currentBO.UCPTcoolTi);
            }
            // Same pairing for cooling: dropdown from the text box, then the enabled state of the
            // reset-time box.
            WebUtilities.SelectValue(ddlRegelverhaltenKuehlen, txtNachlaufzeitKuehlen.Text, true);
            InitKuehlenNachlaufzeitEnabled();

            if (currentBO.UCPTcoolLimitExp_IsAvailable)
            {
                txtErweiterungKuehlen.Text = Convert.ToString(currentBO.UCPTcoolLimitExp);
            }
            if (currentBO.UCPTcoolAuxDelay_IsAvailable)
            {
                txtEinschaltverzoegerungKuehlen.Text = Convert.ToString(currentBO.UCPTcoolAuxDelay);
            }

            // These two calls run after all heating and cooling values are bound, so they see the
            // final control contents.
            InitSCCKuehlenBetauung();
            InitControlsDependencies_KuehlenTrocknung(currentBO);

            if (currentBO.UCPTstartOpt_Mode_IsAvailable)
            {
                WebUtilities.SelectValue(ddlStartoptimierungModus, Convert.ToString(currentBO.UCPTstartOpt_Mode));
            }
            // Runs after the start-optimisation mode is selected. BindData(bool) calls it again
            // once the general values are bound.
            InitControlsDependenciesStartoptimierung();

            if (currentBO.UCPTnightPrgMode_IsAvailable)
            {
                // The night-purge controls are prepared before the mode is selected, and only when
                // the mode exists. When it is unavailable, both steps are skipped.
                InitNachtkuehlung();
                WebUtilities.SelectValue(
                    ddlNachtkuehlungModus, Convert.ToString(currentBO.UCPTnightPrgMode));
            }
            if (currentBO.UCPTdeltaTempNightP_IsAvailable)
            {
                txtNachtkuehlungTemperaturdifferenz.Text = Convert.ToString(currentBO.UCPTdeltaTempNightP);
            }

            if (currentBO.UCPTsummerComp_Min_Temp_IsAvailable)
            {
                txtSommerkompensationStartTemp.Text = Convert.ToString(currentBO.UCPTsummerComp_Min_Temp);
            }
            if (currentBO.UCPTsummerComp_Max_Temp_IsAvailable)
            {
                txtSommerkompensationMaxVerschiebung.Text = Convert.ToString(currentBO.UCPTsummerComp_Max_Temp);
                SetValidRangeSommerCompensation(true);
            }
            // The offset starts empty, and BindSommerCompensation receives an empty string when it
            // is unavailable. Whether summer compensation is in use is passed separately from the
            // object.
            value = String.Empty;
            if (currentBO.UCPTsummerComp_Max_Offset_IsAvailable)
            {
                value = Convert.ToString(currentBO.UCPTsummerComp_Max_Offset);
            }
            BindSommerCompensation(value, currentBO.IsSummerCompensationUsed);

            if (currentBO.UCPTwinterComp_Min_Temp_IsAvailable)
            {
                txtWinterkompensationStartTemp.Text = Convert.ToString(currentBO.UCPTwinterComp_Min_Temp);
            }
            if (currentBO.UCPTwinterComp_Max_Temp_IsAvailable)
            {
                txtWinterkompensationMaxVerschiebung.Text = Convert.ToString(currentBO.UCPTwinterComp_Max_Temp);
                SetValidRangeWinterCompensation(true);
            }
            // Same as summer compensation. The offset is empty unless available, and the in-use
            // flag comes from the object.
            value = String.Empty;
            if (currentBO.UCPTwinterComp_Max_Offset_IsAvailable)
            {
                value = Convert.ToString(currentBO.UCPTwinterComp_Max_Offset);
            }
            BindWinterCompensation(value, currentBO.IsWinterCompensationUsed);

            // The level count is read only on a normal bind. After a function change, the user's
            // current selection is kept.
            if (!callFromSelectedFunctionChanged && currentBO.UCPTdiscLevels_IsAvailable)
            {
                WebUtilities.SelectValue(
                    ddlLuefterAnzahlStufen, Convert.ToString(currentBO.UCPTdiscLevels));
            }
            
            if (currentBO.UCPTfanMode_IsAvailable)
            {
                // Values above 4 are split into a strategy and a lock part. For example, 6 gives
                // strategy 2 and lock 4; 3 gives strategy 3 and lock 0. The subtraction yields an
                // int, which is converted back to byte. The > 4 test keeps the result at 1 or
                // more.
                byte fanMode = currentBO.UCPTfanMode;
                byte fanModeLock = 0;
                if (fanMode > 4)
                {
                    fanModeLock = 4;
                    fanMode = Convert.ToByte(fanMode - fanModeLock);
                }
                WebUtilities.SelectValue(
                    ddlLuefterAnsteuerungsstrategie, Convert.ToString(fanMode));
                WebUtilities.SelectValue(
                    ddlLuefterAnsteuerungsstrategie_NO_LOCK, Convert.ToString(fanModeLock));
            }

            // On a normal bind, the fan dependencies are set by BindData(currentBO) instead.
            if (callFromSelectedFunctionChanged)
            {
                InitControlsDependenciesLuefter();
            }

            if (currentBO.UCPTfanGradiation_Hyst_IsAvailable)
            {
                txtLuefterHystereseStufeGrad.Text = Convert.ToString(currentBO.UCPTfanGradiation_Hyst);
            }
            if (currentBO.UCPTfanGradiation_Stage3_IsAvailable)
            {
                txtLuefterStartwertStufe3.Text = Convert.ToString(currentBO.UCPTfanGradiation_Stage3);
            }
            if (currentBO.UCPTfanGradiation_Stage2_IsAvailable)
            {
                txtLuefterStartwertStufe2.Text = Convert.ToString(currentBO.UCPTfanGradiation_Stage2);
                // Range setting follows each stage's value. Stage 3 is filled first, so it holds
                // its new value when the stage 2 and stage 1 ranges are set.
                SetValidRangeFanGradiationStage2(true);
            }
            if (currentBO.UCPTfanGradiation_Stage1_IsAvailable)
            {
                txtLuefterStartwertStufe1.Text = Convert.ToString(currentBO.UCPTfanGradiation_Stage1);
                SetValidRangeFanGradiationStage1(true);
            }

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScSpaceTemp__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScSpaceTemp
                value = Convert.ToString(currentBO.NviScSpaceTemp__SCPTmaxRcvTime);
                cbHeartbeatNviScSpaceTemp.Checked = !value.Equals(currentBO.NviScSpaceTemp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScSpaceTemp(value);

            value = DUTYCYCLEONTIMEDEFAULT;
            if (currentBO.UCPTdutyCycle_OnTime_IsAvailable)
            {
                //cbDutyCycle
                value = Convert.ToString(currentBO.UCPTdutyCycle_OnTime);
                cbDutyCycle.Checked = !value.Equals(currentBO.UCPTdutyCycle_OnTime_NullValue.ToString());
            }
            BindDutyCycleOnTime(value);
            if (currentBO.UCPTdutyCycle_OccOffTime_IsAvailable)
            {
                txtDutyCycleOccOffTime.Text = Convert.ToString(currentBO.UCPTdutyCycle_OccOffTime);
            }
            if (currentBO.UCPTdutyCycle_UnoccOffTime_IsAvailable)
            {
                txtDutyCycleUnoccOffTime.Text = Convert.ToString(currentBO.UCPTdutyCycle_UnoccOffTime);
            }
            if (currentBO.UCPTdutyCycle_RunLevel_IsAvailable)
            {
                txtDutyCycleRunLevel.Text = Convert.ToString(currentBO.UCPTdutyCycle_RunLevel);
            }

            if (currentBO.NviScOutdoorTemp__UCPTtimeOutTemp_IsAvailable)
            {
                txtGueltigkeitsdauerWert.Text = Convert.ToString(currentBO.NviScOutdoorTemp__UCPTtimeOutTemp);
            }

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScOutdoorTemp__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScOutdoorTemp
                value = Convert.ToString(currentBO.NviScOutdoorTemp__SCPTmaxRcvTime);
                cbHeartbeatNviScOutdoorTemp.Checked = !value.Equals(currentBO.NviScOutdoorTemp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScOutdoorTemp(value);

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScDischAirTmp__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScDischAirTmp
                value = Convert.ToString(currentBO.NviScDischAirTmp__SCPTmaxRcvTime);
                cbHeartbeatNviScDischAirTmp.Checked = !value.Equals(currentBO.NviScDischAirTmp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScDischAirTmp(value);

            // This receive time uses its own default of 7200 instead of the heartbeat default.
            value = NVISCSPACETEMPMAXRCVTIMEDEFAULT;
            if (currentBO.NviScSpaceTemp__UCPTmaxRcvTime_IsAvailable)
            {
                //cbNviScSpaceTemp
                value = Convert.ToString(currentBO.NviScSpaceTemp__UCPTmaxRcvTime);
                cbNviScSpaceTemp.Checked = !value.Equals(currentBO.NviScSpaceTemp__UCPTmaxRcvTime_NullValue.ToString());
            }
            BindNviScSpaceTemp(value);

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScOccupancy__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScOccupancy
                value = Convert.ToString(currentBO.NviScOccupancy__SCPTmaxRcvTime);
                cbHeartbeatNviScOccupancy.Checked = !value.Equals(currentBO.NviScOccupancy__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScOccupancy(value);

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScEnrgyHldOff__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScEnrgyHldOff
                value = Convert.ToString(currentBO.NviScEnrgyHldOff__SCPTmaxRcvTime);
                cbHeartbeatNviScEnrgyHldOff.Checked = !value.Equals(currentBO.NviScEnrgyHldOff__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScEnrgyHldOff(value);

            value = HEARTBEATDEFAULT;
            if (currentBO.NviScDewPoint__SCPTmaxRcvTime_IsAvailable)
            {
                //cbHeartbeatNviScDewPoint
                value = Convert.ToString(currentBO.NviScDewPoint__SCPTmaxRcvTime);
                cbHeartbeatNviScDewPoint.Checked = !value.Equals(currentBO.NviScDewPoint__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviScDewPoint(value);

            if (currentBO.SCPTminDeltaLevel_IsAvailable)
            {
                txtWertaenderung.Text = Convert.ToString(currentBO.SCPTminDeltaLevel);
            }

            // Same pattern for a send time: default "60", ticked only when the object's value is
            // not the null value.
            value = HEARTBEATDEFAULT;
            if (currentBO.NvoScHeatOutput__SCPTmaxSendTime_IsAvailable)
            {
                //cbNVSendenNach2
                value = Convert.ToString(currentBO.NvoScHeatOutput__SCPTmaxSendTime);
                cbNVSendenNach2.Checked = !value.Equals(currentBO.NvoScHeatOutput__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach2(value);

            if (currentBO.NvoScHeatOutput__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScHeatOutputCV, currentBO.NvoScHeatOutput__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScSecHeatOut__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScSecHeatOutCV, currentBO.NvoScSecHeatOut__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScAuxHeatOut__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScAuxHeatOutCV, currentBO.NvoScAuxHeatOut__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScCoolOutput__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScCoolOutputCV, currentBO.NvoScCoolOutput__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScSecCoolOut__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScSecCoolOutCV, currentBO.NvoScSecCoolOut__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScAuxCoolOut__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNvoScAuxCoolOutCV, currentBO.NvoScAuxCoolOut__UCPTsccCtrlValue.ToString());
            }
            // Runs after all six control-value dropdowns have been selected, so it sees each
            // current selection.
            BindControlValues(currentBO);

            // Each type dropdown is filled from the object's list with "Name" as the display
            // field, and the object's current type is selected. When the list is unavailable, the
            // dropdown is left as it is.
            if (currentBO.NvoScHeatOutput__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScHeatOutputType,
                    currentBO.NvoScHeatOutput__SCPTnvTypeListe, currentBO.NvoScHeatOutput__SCPTnvType, "Name");
            }
            if (currentBO.NvoScSecHeatOut__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScSecHeatOutType,
                    currentBO.NvoScSecHeatOut__SCPTnvTypeListe, currentBO.NvoScSecHeatOut__SCPTnvType, "Name");
            }
            if (currentBO.NvoScAuxHeatOut__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScAuxHeatOutType,
                    currentBO.NvoScAuxHeatOut__SCPTnvTypeListe, currentBO.NvoScAuxHeatOut__SCPTnvType, "Name");
            }
            if (currentBO.NvoScCoolOutput__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScCoolOutputType,
                    currentBO.NvoScCoolOutput__SCPTnvTypeListe, currentBO.NvoScCoolOutput__SCPTnvType, "Name");
            }
            if (currentBO.NvoScSecCoolOut__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScSecCoolOutType,
                    currentBO.NvoScSecCoolOut__SCPTnvTypeListe, currentBO.NvoScSecCoolOut__SCPTnvType, "Name");
            }
            if (currentBO.NvoScAuxCoolOut__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScAuxCoolOutType,
                    currentBO.NvoScAuxCoolOut__SCPTnvTypeListe, currentBO.NvoScAuxCoolOut__SCPTnvType, "Name");
            }
            if (currentBO.NvoScDamper__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNvoScDamperType,
                    currentBO.NvoScDamper__SCPTnvTypeListe, currentBO.NvoScDamper__SCPTnvType, "Name");
            }

            value = HEARTBEATDEFAULT;
            if (currentBO.SCPTmaxSendTime_IsAvailable)
            {
                //cbNVSendenNach1
                value = Convert.ToString(currentBO.SCPTmaxSendTime);
                cbNVSendenNach1.Checked = !value.Equals(currentBO.SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach1(value);

            // Runs after all output types and send times are bound.
            InitNvoScTermLoad();

            if (currentBO.NviScOccSchedule__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNviScOccScheduleType,
                    currentBO.NviScOccSchedule__SCPTnvTypeListe, currentBO.NviScOccSchedule__SCPTnvType, "Name");
            }

            InitElecHeaterText();
            // Function-related access is applied after all function values are bound, passing
            // false as its second argument.
            InitControlsFunctionRelatedAccess(currentBO, false);

            // After a function change, the fan group and the tabs get their permissions set again
            // here. On a normal bind, BindData(bool) sets tab permissions itself.
            if (callFromSelectedFunctionChanged)
            {
                InitAccessPermissionGruppeLuefter();
                InitTabsAccessPermission();
            }
        }

        #endregion
    }
}
