/*
 * Handles the page and control events of the SpaceComfortControllerConfiguration user control. On
 * each load it takes the session's current business object. Only when that object is a
 * SpaceComfortControllerConfigurationBusiness does it attach scripts to each configuration text
 * box by key through WebUtilities.GenerateScriptsTextBox and run the SetValidRange methods for the
 * dependent setpoints. The other handlers react to tab, system selection, checkbox, drop-down and
 * b...Changed control events. The setpoint handlers call one another, so changing one value
 * recomputes the ranges that follow it in a fixed order. Each handler catches any exception and
 * shows its message through Dialog.InfoBox instead of letting it reach the page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Business = zenneNor.Business;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Nothing here branches on IsPostBack, so the scripts and ranges are set up again on every
        /// request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null when the session holds no business object or one of
                // another type; then the whole block is skipped and no text box is wired.
                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = EnvironmentHelper.Session.CurrentBusinessObject as Business.SpaceComfortControllerConfigurationBusiness;

                if (spaceComfortControllerConfigurationContext != null)
                {
                    // Calls that end with false and a b...Changed control pair the text box with a
                    // control whose _Click handler of the same name is defined further down in
                    // this file.
                    WebUtilities.GenerateScriptsTextBox(txtHeizenKomfortTemperatur, "SCPTsetPnts_Occupied_Heat", false, Page, spaceComfortControllerConfigurationContext, false, bHeizenKomfortTemperaturChanged);

                    // The eight SetValidRange calls pass false, while the _Click handlers below
                    // pass true. They run in the same order the handler chain produces:
                    // StandbyHeat, UnoccupiedHeat, ProtSetptHeat, OccupiedCool, StandbyCool,
                    // UnoccupiedCool, ProtSetptCool, ProtSetptFrost.
                    SetValidRangeStandbyHeat(false);

                    SetValidRangeUnoccupiedHeat(false);

                    SetValidRangeProtSetptHeat(false);

                    SetValidRangeOccupiedCool(false);

                    SetValidRangeStandbyCool(false);

                    SetValidRangeUnoccupiedCool(false);

                    SetValidRangeProtSetptCool(false);

                    SetValidRangeProtSetptFrost(false);

                    // From here on most boxes use the short overload, with no trailing b...Changed
                    // control.
                    WebUtilities.GenerateScriptsTextBox(txtKomfortverlaengerungDauer, "SCPTbypassTime", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNutzerverhaltenAbschaltenNach, "NviScManOADamper__UCPTautoOffTime", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtFanOnAirSupply, "UCPTfanOnAirSupply", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtEconSetpt, "UCPTeconParams_Setpt", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtEconMin, "UCPTeconParams_Min", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtIaqSetpoint, "UCPTiaqSetpoint", false, Page, spaceComfortControllerConfigurationContext);

                    // VMin and VMax each get their own b...Changed control; the handlers of those
                    // controls keep Min strictly below Max.
                    WebUtilities.GenerateScriptsTextBox(txtAirQualParams2VMin, "UCPTairQualParams2_V_Min", false, Page, spaceComfortControllerConfigurationContext, false, bAirQualParams2VMinChanged);

                    WebUtilities.GenerateScriptsTextBox(txtAirQualParams2VMax, "UCPTairQualParams2_V_Max", false, Page, spaceComfortControllerConfigurationContext, false, bAirQualParams2VMaxChanged);

                    WebUtilities.GenerateScriptsTextBox(txtAirQualDelay, "UCPTairQualDelay", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtAirQualParams2ProportionalGain, "UCPTairQualParams2_Proportional_Gain", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScSpaceIAQ, "NviScSpaceIAQ__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtProportionalbandHeizen, "UCPTheatXp", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachlaufzeitHeizen, "UCPTheatTi", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtErweiterungHeizen, "UCPTheatLimitExp", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtEinschaltverzoegerungHeizen, "UCPTheatAuxDelay", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtProportionalbandKuehlen, "UCPTcoolXp", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachlaufzeitKuehlen, "UCPTcoolTi", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtErweiterungKuehlen, "UCPTcoolLimitExp", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtEinschaltverzoegerungKuehlen, "UCPTcoolAuxDelay", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtSCCKuehlenTrocknung, "UCPTfanOnCondens", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungMaxVorlaufzeit, "UCPTstartOpt_Max_Time", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungVorlaufzeitaufschlagInaktivitaet, "UCPTstartOpt_Heat_Weekend_Ext", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungAufheizrateStartwert, "UCPTstartOptRates_HeatRate", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungAbkuehlrateStartwert, "UCPTstartOptRates_CoolRate", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungAufheizrate, "UCPTstartOptParams_HeatRate_LowTemp", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtStartoptimierungAbkuehlrate, "UCPTstartOptParams_CoolRate_HighTemp", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachtkuehlungTemperaturdifferenz, "UCPTdeltaTempNightP", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachtkuehlungFanOnNightPurge, "UCPTfanOnNightPurge", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachtkuehlungWertAktivierung, "UCPTsettingHystHigh_Setting", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNachtkuehlungWertDeaktivierung, "UCPTsettingHystLow_Setting", false, Page, spaceComfortControllerConfigurationContext);

                    // Sommer and Winter follow one pattern: the start-temperature box is paired
                    // with its b...Changed control, the matching SetValidRange...(false) runs
                    // right after, and only then is the Max offset box wired.
                    WebUtilities.GenerateScriptsTextBox(txtSommerkompensationStartTemp, "UCPTsummerComp_Min_Temp", false, Page, spaceComfortControllerConfigurationContext, false, bSommerkompensationStartTempTextChanged);

                    SetValidRangeSommerCompensation(false);

                    WebUtilities.GenerateScriptsTextBox(txtSommerkompensationMaxSollwertverschiebung, "UCPTsummerComp_Max_Offset", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtWinterkompensationStartTemp, "UCPTwinterComp_Min_Temp", false, Page, spaceComfortControllerConfigurationContext, false, bWinterkompensationStartTempTextChanged);

                    SetValidRangeWinterCompensation(false);

                    WebUtilities.GenerateScriptsTextBox(txtWinterkompensationMaxSollwertverschiebung, "UCPTwinterComp_Max_Offset", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtLuefterMindestlaufzeitStufe, "UCPTminRuntime", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtLuefterHystereseStufe, "UCPTfanHyst", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtLuefterHystereseStufeGrad, "UCPTfanGradiation_Hyst", false, Page, spaceComfortControllerConfigurationContext);

                    // Stage1 and Stage2 are prepared before the Stufe3 box is wired with
                    // bLuefterStartwertStufe3Changed, whose handler reruns them with true in
                    // reverse order, Stage2 first.
                    SetValidRangeFanGradiationStage1(false);

                    SetValidRangeFanGradiationStage2(false);

                    WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe3, "UCPTfanGradiation_Stage3", false, Page, spaceComfortControllerConfigurationContext, false, bLuefterStartwertStufe3Changed);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScSpaceTemp, "NviScSpaceTemp__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtDutyCycleOnTime, "UCPTdutyCycle_OnTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtDutyCycleOccOffTime, "UCPTdutyCycle_OccOffTime", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtDutyCycleUnoccOffTime, "UCPTdutyCycle_UnoccOffTime", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtDutyCycleRunLevel, "UCPTdutyCycle_RunLevel", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScOutdoorTemp, "NviScOutdoorTemp__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtGueltigkeitsdauerWert, "NviScOutdoorTemp__UCPTtimeOutTemp", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScDischAirTmp, "NviScDischAirTmp__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNviScSpaceTemp, "NviScSpaceTemp__UCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScSupplAirTmp, "NviScSupplAirTmp__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScOccupancy, "NviScOccupancy__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScEnrgyHldOff, "NviScEnrgyHldOff__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviScDewPoint, "NviScDewPoint__SCPTmaxRcvTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtWertaenderung, "SCPTminDeltaLevel", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach2, "NvoScHeatOutput__SCPTmaxSendTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach1, "SCPTmaxSendTime", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtAusblastemperaturHeizen, "UCPTdischargeConfig_Heat_Limit", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtAusblastemperaturKuehlen, "UCPTdischargeConfig_Cool_Limit", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtAssblastemperaturProportionalband, "UCPTdischargeConfig_Proportional_Gain", false, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtPwrUpState, "NviScElHeatEnbl__SCPTpwrUpState_Value", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtElecHeatLimit, "UCPTelecHeatLimit", true, Page, spaceComfortControllerConfigurationContext);

                    WebUtilities.GenerateScriptsTextBox(txtElRegCoolingTime, "UCPTelecRegCooling_Cooling_Time", true, Page, spaceComfortControllerConfigurationContext);
                                        
                    WebUtilities.GenerateScriptsTextBox(txtElRegCoolingRunLevel, "UCPTelecRegCooling_Run_Level", false, Page, spaceComfortControllerConfigurationContext);

                }
            }
            catch (Exception ex)
            {
                // An exception part way through stops the remaining boxes from being wired; only
                // its message is shown.
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Keeps tcMain on one remembered tab, held in the _activeTab field.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // On the first change _activeTab is still null, so the tab active at this moment
                // is looked up by its ID and remembered. While _activeTab stays set, each later
                // change puts tcMain back on that tab.
                if (_activeTab == null)
                {
                    int activeTabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);

                    if (activeTabIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[activeTabIndex];
                    }
                }

                // Assigned on every call, including the call that just remembered the tab.
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Only re-initialises the access permissions of function-related controls. It does nothing
        /// when the session object is missing or of another type.
        /// </summary>
        protected void ucValteVelSystem_SelectedSystemChanging(object sender, EventArgs e)
        {
            try
            {
                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = EnvironmentHelper.Session.CurrentBusinessObject as Business.SpaceComfortControllerConfigurationBusiness;

                if (spaceComfortControllerConfigurationContext != null)
                {
                    InitFunctionRelatedControlsAccessPermission(spaceComfortControllerConfigurationContext);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelSystem_SelectedSystemChanged(object sender, EventArgs e)
        {
            try
            {
                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = EnvironmentHelper.Session.CurrentBusinessObject as Business.SpaceComfortControllerConfigurationBusiness;

                if (spaceComfortControllerConfigurationContext != null)
                {
                    // SelectedValue is a byte. Its decimal text (for example 3 gives "3") is
                    // passed to the graphics control together with IsAirQualityUsed.
                    byte controlSystem = ucValteVelSystem.SelectedValue;

                    ucGraphicsValteVelFunctionsSCC.BindData(controlSystem.ToString(), ucValteVelSystem.IsAirQualityUsed);

                    // The value 255 takes a separate path: function-related control access is
                    // re-initialised with true instead of rebinding function-related data.
                    if (controlSystem.Equals((byte)255))
                    {
                        InitControlsFunctionRelatedAccess(spaceComfortControllerConfigurationContext, true);
                    }
                    else
                    {
                        BindFunctionRelatedData(true);
                    }

                    // Runs after either branch.
                    InitAdditionalSystemSettings();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Start of the setpoint chain. Each SetValidRange call comes before the handler of the
        /// next value, so the Heizen ranges are recomputed first, then OccupiedCool and the Kuehlen
        /// chain, and ProtSetptFrost last.
        /// </summary>
        protected void bHeizenKomfortTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeStandbyHeat(true);

                // The nested handler has its own try/catch. A failure inside it is reported there,
                // and this method still goes on to the Cool ranges.
                bHeizenStandbyTemperaturChanged_Click(sender, e);

                SetValidRangeOccupiedCool(true);

                bKuehlenKomfortTemperaturChanged_Click(sender, e);

                SetValidRangeProtSetptFrost(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Also called from bHeizenKomfortTemperaturChanged_Click. It recomputes UnoccupiedHeat,
        /// then hands on to the Economy handler.
        /// </summary>
        protected void bHeizenStandbyTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeUnoccupiedHeat(true);

                bHeizenEconomyTemperaturChanged_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// End of the Heizen chain: only ProtSetptHeat is recomputed and nothing further is called.
        /// </summary>
        protected void bHeizenEconomyTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeProtSetptHeat(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Kuehlen counterpart of the Heizen chain. It recomputes StandbyCool, then the Standby
        /// handler adds UnoccupiedCool and the Economy handler adds ProtSetptCool.
        /// </summary>
        protected void bKuehlenKomfortTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeStandbyCool(true);

                bKuehlenStandbyTemperaturChanged_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bKuehlenStandbyTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeUnoccupiedCool(true);

                bKuehlenEconomyTemperaturChanged_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// End of the Kuehlen chain; only ProtSetptCool is recomputed.
        /// </summary>
        protected void bKuehlenEconomyTemperaturChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeProtSetptCool(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelSystem_AirQualityUsedChanged(object sender, EventArgs e)
        {
            try
            {
                // The graphics and tab updates run even when the session object is missing; only
                // the business-object steps below are guarded by the null check.
                ucGraphicsValteVelFunctionsSCC.BindData(ucValteVelSystem.SelectedValue.ToString(), ucValteVelSystem.IsAirQualityUsed);

                // t11 is passed with the same flag to InitTabsByInternalDependencies. The
                // drop-down below is reset whether air quality was switched on or off.
                WebUtilities.InitTabsByInternalDependencies(t11, ucValteVelSystem.IsAirQualityUsed);
                // The entry is selected by the text that BaseLNSEnums.ToString gives for AQM_IAQ.
                WebUtilities.SelectValue(ddlAirQualMode, Business.BaseLNSEnums.ToString(Business.BaseLNSEnums.Aq_Mode_T.AQM_IAQ));

                // The handler is called directly with null arguments, which it does not read, so
                // the mode-dependent controls follow the new selection.
                ddlAirQualMode_SelectedIndexChanged(null, null);

                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = EnvironmentHelper.Session.CurrentBusinessObject as Business.SpaceComfortControllerConfigurationBusiness;

                if (spaceComfortControllerConfigurationContext != null)
                {
                    // The business object adjusts its dependent values first, so BindControlValues
                    // runs on the already adjusted object. Swapping the two calls would bind
                    // values from before the change.
                    spaceComfortControllerConfigurationContext.SetControlValuesInternalDependencies(ucValteVelSystem.IsAirQualityUsed);

                    BindControlValues(spaceComfortControllerConfigurationContext);    
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelSystem_NightPurgeUsedChanged(object sender, EventArgs e)
        {
            try
            {
                WebUtilities.InitTabsByInternalDependencies(t8, ucValteVelSystem.IsNightPurgeUsed);
                // The mode drop-down gets whatever InitNachtkuehlung returns. Its handler is then
                // invoked with null arguments, which it does not use.
                WebUtilities.SelectValue(ddlNachtkuehlungModus, InitNachtkuehlung());

                ddlNachtkuehlungModus_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelSystem_SummerCompensationUsedChanged(object sender, EventArgs e)
        {
            try
            {
                WebUtilities.InitTabsByInternalDependencies(t9, ucValteVelSystem.IsSummerCompensationUsed);

                // The literal "6" is passed as text together with the flag; the winter handler
                // passes "4" instead.
                BindSommerCompensation("6", ucValteVelSystem.IsSummerCompensationUsed);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelSystem_WinterCompensationUsedChanged(object sender, EventArgs e)
        {
            try
            {
                // t10 and the winter flag are passed to InitTabsByInternalDependencies, the same
                // pattern as for summer.
                WebUtilities.InitTabsByInternalDependencies(t10, ucValteVelSystem.IsWinterCompensationUsed);

                BindWinterCompensation("4", ucValteVelSystem.IsWinterCompensationUsed);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Each checkbox handler below hands one fixed text value to its Bind method. Most pass
        /// "60"; cbNviScSpaceTemp passes "7200", cbPwrUpState "50", cbElecHeatLimit "200" and
        /// cbDutyCycle "2".
        /// </summary>
        protected void cbHeartbeatNviScSpaceIAQ_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScSpaceIAQ("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScSpaceTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScSpaceTemp("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScOccupancy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScOccupancy("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScEnrgyHldOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScEnrgyHldOff("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScDewPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScDewPoint("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScOutdoorTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScOutdoorTemp("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScDischAirTmp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScDischAirTmp("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbNviScSpaceTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNviScSpaceTemp("7200");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbHeartbeatNviScSupplAirTmp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviScSupplAirTmp("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbNVSendenNach1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVSendenNach1("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbNVSendenNach2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVSendenNach2("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the Sommer range with true, the same call Page_Load makes with false.
        /// </summary>
        protected void bSommerkompensationStartTempTextChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeSommerCompensation(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bWinterkompensationStartTempTextChanged_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeWinterCompensation(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Only rebuilds the fan dependencies; unlike the Anzahl Stufen handler it does not
        /// recompute stage ranges.
        /// </summary>
        protected void ddlLuefterAnsteuerungsstrategie_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitControlsDependenciesLuefter();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlLuefterAnzahlStufen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitControlsDependenciesLuefter();

                // After the dependencies change, the stage ranges are recomputed through the
                // Stufe3 handler, which covers Stage2 and then Stage1.
                bLuefterStartwertStufe3Changed_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bLuefterStartwertStufe2Changed_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeFanGradiationStage1(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bLuefterStartwertStufe3Changed_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeFanGradiationStage2(true);

                // Hands on to the Stufe2 handler, so Stage1 is recomputed after Stage2.
                bLuefterStartwertStufe2Changed_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlRegelverhaltenHeizen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected value is copied into txtNachlaufzeitHeizen, and
                // txtProportionalbandHeizen is derived from that text. "0" gives "1" and any other
                // value, such as "120", gives "2". The test is exact text, so "00" also gives "2".
                txtNachlaufzeitHeizen.Text = ddlRegelverhaltenHeizen.SelectedValue;
                txtProportionalbandHeizen.Text = (txtNachlaufzeitHeizen.Text.Equals("0") ? "1" : "2");

                // Runs only after both boxes have been written.
                InitHeizenNachlaufzeitEnabled();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlRegelverhaltenKuehlen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtNachlaufzeitKuehlen.Text = ddlRegelverhaltenKuehlen.SelectedValue;
                // Same derivation as for Heizen, applied to the Kuehlen boxes.
                txtProportionalbandKuehlen.Text = (txtNachlaufzeitKuehlen.Text.Equals("0") ? "1" : "2");

                InitKuehlenNachlaufzeitEnabled();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlStartoptimierungModus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitControlsDependenciesStartoptimierung();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlAirQualMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Dependencies are rebuilt before the language info text is set.
                InitControlsDependencies_AirQualParams();
                InitLanguageLuftqualitaetInfo();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bAirQualParams2VMinChanged_Click(object sender, EventArgs e)
        {
            try
            {   
                // Both boxes are parsed with Convert.ToSingle under the current culture. Empty or
                // non-numeric text throws a FormatException, which the catch reports, leaving both
                // boxes unchanged. Equal values count as a conflict as well.
                if (Convert.ToSingle(txtAirQualParams2VMin.Text) >= Convert.ToSingle(txtAirQualParams2VMax.Text))
                {
                    // Min is pulled down to one below Max: Min 10 with Max 8 becomes Min 7. A
                    // fractional Max such as 8.5 gives Min 7.5, since Convert.ToString keeps the
                    // decimals.
                    txtAirQualParams2VMin.Text = Convert.ToString(Convert.ToSingle(txtAirQualParams2VMax.Text) - 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bAirQualParams2VMaxChanged_Click(object sender, EventArgs e)
        {
            try
            {   
                if (Convert.ToSingle(txtAirQualParams2VMin.Text) >= Convert.ToSingle(txtAirQualParams2VMax.Text))
                {
                    // Here Max is moved instead: Min 10 with Max 8 becomes Max 11. This handler
                    // corrects Max, while its counterpart corrects Min.
                    txtAirQualParams2VMax.Text = Convert.ToString(Convert.ToSingle(txtAirQualParams2VMin.Text) + 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlNachtkuehlungModus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected value text is passed on unchanged.
                InitControlsDependencies_NachtkuehlungTemperaturdifferenz(ddlNachtkuehlungModus.SelectedValue);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ddlNviScOccScheduleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other handlers this uses a direct cast. A session object of another
                // type raises InvalidCastException, and a null one raises NullReferenceException
                // on the next line; both end in the catch.
                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = (Business.SpaceComfortControllerConfigurationBusiness) EnvironmentHelper.Session.CurrentBusinessObject;

                // The schedule type is changed only when the access permission equals Save;
                // otherwise the selection is not applied to the business object.
                if (spaceComfortControllerConfigurationContext.NviScOccSchedule__SCPTnvTypeListe_AccessPermission.Equals(Business.BusinessEnums.DataAccess.Save))
                {    
                    // The application's current plug-in resource file scopes are passed along with
                    // the selected value.
                    spaceComfortControllerConfigurationContext.ChangeNviScOccSchedule__SCPTnvType(ddlNviScOccScheduleType.SelectedValue, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbPwrUpState_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindPwrUpState("50");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbElecHeatLimit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindElecHeatLimit("200");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbElRegCoolingTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindElRegCoolingTime("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbDutyCycle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Business.SpaceComfortControllerConfigurationBusiness spaceComfortControllerConfigurationContext = EnvironmentHelper.Session.CurrentBusinessObject as Business.SpaceComfortControllerConfigurationBusiness;

                if (spaceComfortControllerConfigurationContext != null)
                {
                    // The duty-cycle permissions are set before control access, and the on-time
                    // value is bound last. All three steps are skipped when the session object is
                    // not the expected type.
                    InitFunctionRelatedControlsAccessPermission_DutyCycle(spaceComfortControllerConfigurationContext);
                    InitControlsFunctionRelatedAccess_DutyCycle(spaceComfortControllerConfigurationContext);
                    BindDutyCycleOnTime("2");
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
    }
}
