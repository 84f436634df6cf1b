/*
 * Limits which fields of the space comfort controller configuration can be edited, using
 * per-function access flags read from the business object passed in. Each guarded control can only
 * be narrowed: one that is already disabled stays disabled, and an enabled one takes its function
 * entity's AccessEnabled value, so any logic that enables controls must run before this. Heartbeat
 * and send-time checkboxes call their Bind method with the paired textbox text right after their
 * state is set. Groups of table rows go to WebUtilities.InitControlInternalDependencies with usage
 * flags from the business object, such as secondary heating, fan or VAV use.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : UserControl
    {
        /// <summary>
        /// currentBO is dereferenced with no null checks, so every function entity used here must
        /// exist. When valteVelFunctionChangedToUserDefined is true, the summer and winter
        /// compensation fields follow ucValteVelSystem's compensation flags instead of the stored
        /// access rights. Example: an enabled textbox whose entity reports AccessEnabled false ends
        /// up disabled. A textbox disabled earlier stays disabled even when AccessEnabled is true.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(SpaceComfortControllerConfigurationBusiness currentBO, bool valteVelFunctionChangedToUserDefined)
        {
            #region Heizen

            // The Enabled guard turns each assignment into "previous state AND access flag".
            // Calling the method a second time therefore gives the same result as calling it once.
            if (txtHeizenKomfortTemperatur.Enabled)
                txtHeizenKomfortTemperatur.Enabled = currentBO.SCPTsetPnts_Occupied_Heat_FunctionEntity.AccessEnabled;
            if (txtHeizenStandbyTemperatur.Enabled)
                txtHeizenStandbyTemperatur.Enabled = currentBO.SCPTsetPnts_Standby_Heat_FunctionEntity.AccessEnabled;
            if (txtHeizenEconomyTemperatur.Enabled)
                txtHeizenEconomyTemperatur.Enabled = currentBO.SCPTsetPnts_Unoccupied_Heat_FunctionEntity.AccessEnabled;
            if (txtHeizenGebaeudeschutz.Enabled)
                txtHeizenGebaeudeschutz.Enabled = currentBO.UCPTprotSetptHeat_FunctionEntity.AccessEnabled;

            #endregion

            #region Kühlen

            // Cooling set points follow the same narrowing rule as heating, each with its own
            // function entity. A user can therefore be allowed to change the heating comfort value
            // but not the cooling one.
            if (txtKuehlenKomfortTemperatur.Enabled)
                txtKuehlenKomfortTemperatur.Enabled = currentBO.SCPTsetPnts_Occupied_Cool_FunctionEntity.AccessEnabled;
            if (txtKuehlenStandbyTemperatur.Enabled)
                txtKuehlenStandbyTemperatur.Enabled = currentBO.SCPTsetPnts_Standby_Cool_FunctionEntity.AccessEnabled;
            if (txtKuehlenEconomyTemperatur.Enabled)
                txtKuehlenEconomyTemperatur.Enabled = currentBO.SCPTsetPnts_Unoccupied_Cool_FunctionEntity.AccessEnabled;
            if (txtKuehlenGebaeudeschutz.Enabled)
                txtKuehlenGebaeudeschutz.Enabled = currentBO.UCPTprotSetptCool_FunctionEntity.AccessEnabled;

            #endregion

            #region Gebäudeschutz

            if (txtGebaeudeschutzFrostalarmierung.Enabled)
                txtGebaeudeschutzFrostalarmierung.Enabled = currentBO.UCPTprotSetptFrost_FunctionEntity.AccessEnabled;
            if (ddlAirQualMode.Enabled)
                ddlAirQualMode.Enabled = currentBO.UCPTairQualMode_FunctionEntity.AccessEnabled;
            if (cbHeartbeatNviScSpaceIAQ.Enabled)
            {
                cbHeartbeatNviScSpaceIAQ.Enabled = currentBO.NviScSpaceIAQ__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                // This runs only after the checkbox's Enabled has been set. It receives the
                // textbox's current text, not a value from currentBO.
                BindHeartbeatNviScSpaceIAQ(txtHeartbeatNviScSpaceIAQ.Text);
            }

            #endregion

            #region Heizen

            if (txtProportionalbandHeizen.Enabled)
                txtProportionalbandHeizen.Enabled = currentBO.UCPTheatXp_FunctionEntity.AccessEnabled;
            if (txtNachlaufzeitHeizen.Enabled)
                txtNachlaufzeitHeizen.Enabled = currentBO.UCPTheatTi_FunctionEntity.AccessEnabled;
            // The control-behaviour dropdown and the default-values button stay usable if either
            // the proportional band or the reset time is accessible. Example: Xp false and Ti true
            // gives true. Only when both are false are they disabled.
            if (ddlRegelverhaltenHeizen.Enabled)
                ddlRegelverhaltenHeizen.Enabled = (currentBO.UCPTheatXp_FunctionEntity.AccessEnabled || currentBO.UCPTheatTi_FunctionEntity.AccessEnabled);
            if (bStandardwerteHeizen.Enabled)
                bStandardwerteHeizen.Enabled = (currentBO.UCPTheatXp_FunctionEntity.AccessEnabled || currentBO.UCPTheatTi_FunctionEntity.AccessEnabled);
            if (txtErweiterungHeizen.Enabled)
                txtErweiterungHeizen.Enabled = currentBO.UCPTheatLimitExp_FunctionEntity.AccessEnabled;
            if (txtEinschaltverzoegerungHeizen.Enabled)
                txtEinschaltverzoegerungHeizen.Enabled = currentBO.UCPTheatAuxDelay_FunctionEntity.AccessEnabled;

            // bUsed is reused for every row group below. Each new assignment overwrites it before
            // its own batch of InitControlInternalDependencies calls, so an assignment must stay
            // directly above the calls it belongs to.
            bool bUsed = currentBO.IsSecondaryHeatingSystemUsed;
            WebUtilities.InitControlInternalDependencies(trGruppeSCCHeizen7, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeSCCHeizen8, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeSCCHeizen9, bUsed);

            #endregion

            #region Kühlen

            if (txtProportionalbandKuehlen.Enabled)
                txtProportionalbandKuehlen.Enabled = currentBO.UCPTcoolXp_FunctionEntity.AccessEnabled;
            if (txtNachlaufzeitKuehlen.Enabled)
                txtNachlaufzeitKuehlen.Enabled = currentBO.UCPTcoolTi_FunctionEntity.AccessEnabled;
            // This mirrors the heating rule using the cooling Xp and Ti entities. Both must be
            // inaccessible before the dropdown and the button are disabled.
            if (ddlRegelverhaltenKuehlen.Enabled)
                ddlRegelverhaltenKuehlen.Enabled = (currentBO.UCPTcoolXp_FunctionEntity.AccessEnabled || currentBO.UCPTcoolTi_FunctionEntity.AccessEnabled);
            if (bStandardwerteKuehlen.Enabled)
                bStandardwerteKuehlen.Enabled = (currentBO.UCPTcoolXp_FunctionEntity.AccessEnabled || currentBO.UCPTcoolTi_FunctionEntity.AccessEnabled);
            if (txtErweiterungKuehlen.Enabled)
                txtErweiterungKuehlen.Enabled = currentBO.UCPTcoolLimitExp_FunctionEntity.AccessEnabled;
            if (txtEinschaltverzoegerungKuehlen.Enabled)
                txtEinschaltverzoegerungKuehlen.Enabled = currentBO.UCPTcoolAuxDelay_FunctionEntity.AccessEnabled;

            // The secondary cooling flag covers four row groups, where the secondary heating flag
            // covers three.
            bUsed = currentBO.IsSecondaryCoolingSystemUsed;
            WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlen7, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlen8, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlen9, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlen10, bUsed);

            #endregion

            #region Nachtkühlung / Sommer- Winterkompensation

            if (ddlStartoptimierungModus.Enabled)
                ddlStartoptimierungModus.Enabled = currentBO.UCPTstartOpt_Mode_FunctionEntity.AccessEnabled;
            if (ddlNachtkuehlungModus.Enabled)
                ddlNachtkuehlungModus.Enabled = currentBO.UCPTnightPrgMode_FunctionEntity.AccessEnabled;
            if (txtNachtkuehlungTemperaturdifferenz.Enabled)
                txtNachtkuehlungTemperaturdifferenz.Enabled = currentBO.UCPTdeltaTempNightP_FunctionEntity.AccessEnabled;
            // With the user-defined flag false, the summer compensation access entity decides.
            // With it true, ucValteVelSystem.IsSummerCompensationUsed decides, even if access is
            // false. In both cases a field that is already disabled stays disabled.
            if (txtSommerkompensationStartTemp.Enabled)
                txtSommerkompensationStartTemp.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsSummerCompensationUsed : currentBO.UCPTsummerComp_Min_Temp_FunctionEntity.AccessEnabled);
            if (txtSommerkompensationMaxVerschiebung.Enabled)
                txtSommerkompensationMaxVerschiebung.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsSummerCompensationUsed : currentBO.UCPTsummerComp_Max_Temp_FunctionEntity.AccessEnabled);
            if (txtSommerkompensationMaxSollwertverschiebung.Enabled)
                txtSommerkompensationMaxSollwertverschiebung.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsSummerCompensationUsed : currentBO.UCPTsummerComp_Max_Offset_FunctionEntity.AccessEnabled);
            // Winter fields use IsWinterCompensationUsed under the same rule. With the
            // user-defined flag set, summer fields can be enabled while winter fields are
            // disabled, or the reverse.
            if (txtWinterkompensationStartTemp.Enabled)
                txtWinterkompensationStartTemp.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsWinterCompensationUsed : currentBO.UCPTwinterComp_Min_Temp_FunctionEntity.AccessEnabled);
            if (txtWinterkompensationMaxVerschiebung.Enabled)
                txtWinterkompensationMaxVerschiebung.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsWinterCompensationUsed : currentBO.UCPTwinterComp_Max_Temp_FunctionEntity.AccessEnabled);
            if (txtWinterkompensationMaxSollwertverschiebung.Enabled)
                txtWinterkompensationMaxSollwertverschiebung.Enabled = (valteVelFunctionChangedToUserDefined ? ucValteVelSystem.IsWinterCompensationUsed : currentBO.UCPTwinterComp_Max_Offset_FunctionEntity.AccessEnabled);

            #endregion

            #region Lüfter

            // The chained assignment gives the _NO_LOCK dropdown the same value, but only when the
            // main dropdown was enabled. If the main dropdown is already disabled, _NO_LOCK is
            // left untouched.
            if (ddlLuefterAnsteuerungsstrategie.Enabled)
                ddlLuefterAnsteuerungsstrategie.Enabled = ddlLuefterAnsteuerungsstrategie_NO_LOCK.Enabled = currentBO.UCPTfanMode_FunctionEntity.AccessEnabled;
            if (txtLuefterHystereseStufeGrad.Enabled)
                txtLuefterHystereseStufeGrad.Enabled = currentBO.UCPTfanGradiation_Hyst_FunctionEntity.AccessEnabled;
            if (txtLuefterStartwertStufe1.Enabled)
                txtLuefterStartwertStufe1.Enabled = currentBO.UCPTfanGradiation_Stage1_FunctionEntity.AccessEnabled;
            if (txtLuefterStartwertStufe2.Enabled)
                txtLuefterStartwertStufe2.Enabled = currentBO.UCPTfanGradiation_Stage2_FunctionEntity.AccessEnabled;
            if (txtLuefterStartwertStufe3.Enabled)
                txtLuefterStartwertStufe3.Enabled = currentBO.UCPTfanGradiation_Stage3_FunctionEntity.AccessEnabled;

            #endregion

            #region Heartbeat

            if (cbHeartbeatNviScSpaceTemp.Enabled)
            {
                // The heartbeat checkbox uses the SCPTmaxRcvTime entity of the space temperature
                // input.
                cbHeartbeatNviScSpaceTemp.Enabled = currentBO.NviScSpaceTemp__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScSpaceTemp(txtHeartbeatNviScSpaceTemp.Text);
            }
            if (cbDutyCycle.Enabled)
                cbDutyCycle.Enabled = currentBO.UCPTdutyCycle_OnTime_FunctionEntity.AccessEnabled;
            // This is called on every pass, whether or not the cbDutyCycle guard above ran. It
            // runs after the checkbox's state has been settled.
            InitControlsFunctionRelatedAccess_DutyCycle(currentBO);
            // IsFanUsed drives all seven duty cycle row groups. It is read again further down for
            // the discharge air heartbeat rows.
            bUsed = currentBO.IsFanUsed;
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle1, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle2, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle3, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle4, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle5, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle6, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeDutyCycle7, bUsed);

            // The validity period field is governed by the outdoor temperature input's timeout
            // entity, not by its heartbeat entity.
            if (txtGueltigkeitsdauerWert.Enabled)
                txtGueltigkeitsdauerWert.Enabled = currentBO.NviScOutdoorTemp__UCPTtimeOutTemp_FunctionEntity.AccessEnabled;
            if (cbHeartbeatNviScOutdoorTemp.Enabled)
            {
                cbHeartbeatNviScOutdoorTemp.Enabled = currentBO.NviScOutdoorTemp__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScOutdoorTemp(txtHeartbeatNviScOutdoorTemp.Text);
            }
            if (cbHeartbeatNviScDischAirTmp.Enabled)
            {
                cbHeartbeatNviScDischAirTmp.Enabled = currentBO.NviScDischAirTmp__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScDischAirTmp(txtHeartbeatNviScDischAirTmp.Text);
            }

            // The discharge air heartbeat rows follow the fan flag, read fresh from currentBO.
            bUsed = currentBO.IsFanUsed;
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScDischAirTmp1, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScDischAirTmp2, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScDischAirTmp3, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScDischAirTmp4, bUsed);
            if (cbNviScSpaceTemp.Enabled)
            {
                // This checkbox uses the UCPTmaxRcvTime entity of the space temperature input.
                // That is separate from the SCPTmaxRcvTime entity behind
                // cbHeartbeatNviScSpaceTemp, so the two can differ.
                cbNviScSpaceTemp.Enabled = currentBO.NviScSpaceTemp__UCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindNviScSpaceTemp(txtNviScSpaceTemp.Text);
            }

            // VAV use, not fan use, governs the three supply air heartbeat row groups.
            bUsed = currentBO.IsVAVUsed;
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScSupplAirTmp1, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScSupplAirTmp2, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviScSupplAirTmp3, bUsed);
            if (cbHeartbeatNviScOccupancy.Enabled)
            {
                cbHeartbeatNviScOccupancy.Enabled = currentBO.NviScOccupancy__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScOccupancy(txtHeartbeatNviScOccupancy.Text);
            }
            if (cbHeartbeatNviScEnrgyHldOff.Enabled)
            {
                cbHeartbeatNviScEnrgyHldOff.Enabled = currentBO.NviScEnrgyHldOff__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScEnrgyHldOff(txtHeartbeatNviScEnrgyHldOff.Text);
            }
            if (cbHeartbeatNviScDewPoint.Enabled)
            {
                cbHeartbeatNviScDewPoint.Enabled = currentBO.NviScDewPoint__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviScDewPoint(txtHeartbeatNviScDewPoint.Text);
            }

            #endregion

            #region NV-Senden nach ...

            #region Wertänderung

            // The minimum value-change field follows the SCPTminDeltaLevel entity.
            if (txtWertaenderung.Enabled)
                txtWertaenderung.Enabled = currentBO.SCPTminDeltaLevel_FunctionEntity.AccessEnabled;

            #endregion

            if (cbNVSendenNach2.Enabled)
            {
                // The second send-time checkbox depends on the heat output's SCPTmaxSendTime
                // entity.
                cbNVSendenNach2.Enabled = currentBO.NvoScHeatOutput__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                BindNVSendenNach2(txtNVSendenNach2.Text);
            }

            #region SCPTnvoControllingValuesInternal

            // All sixteen output type and controlled-value dropdowns are disabled unconditionally,
            // without checking their prior state or any access flag. Nothing in this method can
            // leave them editable.
            ddlNvoScDamperCV.Enabled = ddlNvoScDamperType.Enabled = ddlNvoScFanSpeedType.Enabled = ddlNvoScFanSpeedCV.Enabled = ddlNvoScAuxCoolOutType.Enabled = ddlNvoScAuxCoolOutCV.Enabled = ddlNvoScSecCoolOutType.Enabled = ddlNvoScSecCoolOutCV.Enabled = ddlNvoScCoolOutputType.Enabled = ddlNvoScCoolOutputCV.Enabled = ddlNvoScAuxHeatOutType.Enabled = ddlNvoScAuxHeatOutCV.Enabled = ddlNvoScSecHeatOutType.Enabled = ddlNvoScSecHeatOutCV.Enabled = ddlNvoScHeatOutputType.Enabled = ddlNvoScHeatOutputCV.Enabled = false;

            if (cbNVSendenNach1.Enabled)
            {
                // The first send-time checkbox uses the general SCPTmaxSendTime entity, not an
                // output-specific one.
                cbNVSendenNach1.Enabled = currentBO.SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                BindNVSendenNach1(txtNVSendenNach1.Text);
            }

            #endregion

            #endregion

            #region Additional Settings

            // The occupancy schedule type dropdown follows the SCPTnvTypeListe entity of the
            // occupancy schedule input.
            if (ddlNviScOccScheduleType.Enabled)
                ddlNviScOccScheduleType.Enabled = currentBO.NviScOccSchedule__SCPTnvTypeListe_FunctionEntity.AccessEnabled;

            #region internal dependencies

            //enable/disable internal dependencies
            bUsed = (currentBO.IsFanOrVAVUsedForHeating);
            // bUsed now holds IsFanOrVAVUsedForHeating, and all five electric heater cool-down row
            // groups share it. Example: VAV used for heating with no fan still gives true.
            WebUtilities.InitControlInternalDependencies(trGruppeElHeizerAbkuehlung1, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeElHeizerAbkuehlung2, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeElHeizerAbkuehlung3, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeElHeizerAbkuehlung4, bUsed);
            WebUtilities.InitControlInternalDependencies(trGruppeElHeizerAbkuehlung5, bUsed);

            // The two discharge temperature rows take their flags directly, without bUsed. Row
            // group 3 follows fan use for heating and row group 4 follows fan use for cooling, so
            // either one can be active alone.
            WebUtilities.InitControlInternalDependencies(trGruppeAusblastemperatur3, currentBO.IsFanUsedForHeating);
            WebUtilities.InitControlInternalDependencies(trGruppeAusblastemperatur4, currentBO.IsFanUsedForCooling);

            #endregion

            #endregion
        }
    }
}
