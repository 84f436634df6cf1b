/*
 * Applies per-field access permissions from a business object to the inputs of the space comfort
 * controller configuration control. It then works out from the results which table rows around
 * each settings group stay visible. Each section first gives an input its permission, reads back
 * with IsVisibleByAccessPermission whether that input ended up visible, and passes the resulting
 * flag to the rows that frame it, so every field call must come before the row calls that read it.
 * One groupVisible flag is reused across sections; most overwrite it, but several combine it with
 * a value set just before, so the order of statements matters. A few groups hand further work to
 * helper methods of the same partial class once their own inputs are set.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Odbc;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Reads one *_AccessPermission property of currentBO per input, with no null check, so a
        /// null business object throws a NullReferenceException on the first property read. Helpers
        /// called along the way run only after the inputs they sit beside have their permissions,
        /// so moving a helper call above those lines changes what it sees.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(SpaceComfortControllerConfigurationBusiness currentBO)
        {

            // The frost alarm field is set before the setpoint block because its visibility is one
            // of the nine inputs to the setpoint group flag, although it is not one of the heating
            // or cooling setpoints.
            WebUtilities.InitControlAccessPermission(txtGebaeudeschutzFrostalarmierung, currentBO.UCPTprotSetptFrost_AccessPermission);

            #region Sollwerte

            // The heating setpoints for the occupied, standby and unoccupied states and the
            // building protection value each get their own permission, so a user may see some of
            // these fields and not others.
            WebUtilities.InitControlAccessPermission(txtHeizenKomfortTemperatur, currentBO.SCPTsetPnts_Occupied_Heat_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtHeizenStandbyTemperatur, currentBO.SCPTsetPnts_Standby_Heat_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtHeizenEconomyTemperatur, currentBO.SCPTsetPnts_Unoccupied_Heat_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtHeizenGebaeudeschutz, currentBO.UCPTprotSetptHeat_AccessPermission);

            // The cooling setpoints mirror the heating ones, with one permission per state plus
            // building protection.
            WebUtilities.InitControlAccessPermission(txtKuehlenKomfortTemperatur, currentBO.SCPTsetPnts_Occupied_Cool_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtKuehlenStandbyTemperatur, currentBO.SCPTsetPnts_Standby_Cool_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtKuehlenEconomyTemperatur, currentBO.SCPTsetPnts_Unoccupied_Cool_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtKuehlenGebaeudeschutz, currentBO.UCPTprotSetptCool_AccessPermission);

            // The setpoint rows count as visible if at least one of the nine fields is visible.
            // For example, if only the cooling standby field is permitted, groupVisible is true
            // and all ten rows get true, while the other eight fields keep the state their own
            // permission gave them; only when all nine fields are hidden do the rows get false.
            bool groupVisible = WebUtilities.IsVisibleByAccessPermission(txtHeizenKomfortTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtHeizenStandbyTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtHeizenEconomyTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtHeizenGebaeudeschutz) || WebUtilities.IsVisibleByAccessPermission(txtKuehlenKomfortTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtKuehlenStandbyTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtKuehlenEconomyTemperatur) || WebUtilities.IsVisibleByAccessPermission(txtKuehlenGebaeudeschutz) || WebUtilities.IsVisibleByAccessPermission(txtGebaeudeschutzFrostalarmierung);
            // All ten frame rows of the setpoint block get the same flag, so a new row added to
            // this block needs its own call with groupVisible.
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte3, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte4, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte5, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte6, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte7, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte8, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte9, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwerte10, groupVisible);
            #endregion Sollwerte

            #region Lüftung -> Luftqualität
            // The air quality mode dropdown alone decides the second air quality row. The other
            // rows of that group are left to InitAccessPermissionGruppeLuftqualitaet, which is
            // called only after the dropdown has its permission.
            WebUtilities.InitControlAccessPermission(ddlAirQualMode, currentBO.UCPTairQualMode_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlAirQualMode);
            WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet2, groupVisible);
            InitAccessPermissionGruppeLuftqualitaet();
            #endregion Lüftung -> Luftqualität

            #region NV Überwachung - NviScSpaceIAQ, SCPTmaxRcvTime
            // Monitoring of this input has a single checkbox, and all three frame rows follow its
            // visibility.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScSpaceIAQ, currentBO.NviScSpaceIAQ__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScSpaceIAQ);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceIAQ1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceIAQ2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceIAQ3, groupVisible);
            #endregion NV Überwachung - NviScSpaceIAQ, SCPTmaxRcvTime

            #region Regelung Heizen
            // In heating control, the proportional band field decides row 3 and the reset time
            // field decides row 4, each from its own permission.
            WebUtilities.InitControlAccessPermission(txtProportionalbandHeizen, currentBO.UCPTheatXp_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtProportionalbandHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen3, groupVisible);
            WebUtilities.InitControlAccessPermission(txtNachlaufzeitHeizen, currentBO.UCPTheatTi_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen4, groupVisible);
            // The control behaviour dropdown takes its permission from the proportional band field
            // first. It takes it from the reset time field only if it is still Enabled after that,
            // so a restriction that comes from the proportional band field is never overridden by
            // the second call.
            WebUtilities.InitControlAccessPermission(ddlRegelverhaltenHeizen, txtProportionalbandHeizen);
            if (ddlRegelverhaltenHeizen.Enabled)
            {
                WebUtilities.InitControlAccessPermission(ddlRegelverhaltenHeizen, txtNachlaufzeitHeizen);
            }
            // The default values button copies the state of the dropdown, so it has to come after
            // both dropdown calls.
            WebUtilities.InitControlAccessPermission(bStandardwerteHeizen, ddlRegelverhaltenHeizen);
            // Rows 2 and 5 follow the dropdown alone. Rows 1 and 6 are visible if the dropdown or
            // either parameter field is visible: a hidden dropdown with a visible proportional
            // band gives false for rows 2 and 5 but true for rows 1 and 6.
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlRegelverhaltenHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen5, groupVisible);
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(txtProportionalbandHeizen) || WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen6, groupVisible);

            // The limit extension field decides row 8 and the auxiliary delay field decides row 9.
            // Row 7 is visible if either of them is, because the OR two steps below starts from
            // groupVisible, which still holds the delay field's result.
            WebUtilities.InitControlAccessPermission(txtErweiterungHeizen, currentBO.UCPTheatLimitExp_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtErweiterungHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen8, groupVisible);
            WebUtilities.InitControlAccessPermission(txtEinschaltverzoegerungHeizen, currentBO.UCPTheatAuxDelay_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtEinschaltverzoegerungHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen9, groupVisible);
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(txtErweiterungHeizen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCHeizen7, groupVisible);
            #endregion Regelung Heizen

            #region Regelung Kühlen
            // Cooling control follows the same pattern as heating, using the cooling permissions
            // and the SCCKuehlen rows.
            WebUtilities.InitControlAccessPermission(txtProportionalbandKuehlen, currentBO.UCPTcoolXp_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtProportionalbandKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen3, groupVisible);
            WebUtilities.InitControlAccessPermission(txtNachlaufzeitKuehlen, currentBO.UCPTcoolTi_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen4, groupVisible);
            // This is the same two-step rule as for heating: the reset time field is applied only
            // while the dropdown is still Enabled after the proportional band field.
            WebUtilities.InitControlAccessPermission(ddlRegelverhaltenKuehlen, txtProportionalbandKuehlen);
            if (ddlRegelverhaltenKuehlen.Enabled)
            {
                WebUtilities.InitControlAccessPermission(ddlRegelverhaltenKuehlen, txtNachlaufzeitKuehlen);
            }
            WebUtilities.InitControlAccessPermission(bStandardwerteKuehlen, ddlRegelverhaltenKuehlen);
            // Rows 2 and 5 follow the dropdown, and rows 1 and 6 also become visible when either
            // parameter field is visible.
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlRegelverhaltenKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen5, groupVisible);
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(txtProportionalbandKuehlen) || WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen6, groupVisible);

            // The limit extension and auxiliary delay fields each decide one row. Their combined
            // flag sets row 7 and also row 10, which has no heating counterpart.
            WebUtilities.InitControlAccessPermission(txtErweiterungKuehlen, currentBO.UCPTcoolLimitExp_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtErweiterungKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen8, groupVisible);
            WebUtilities.InitControlAccessPermission(txtEinschaltverzoegerungKuehlen, currentBO.UCPTcoolAuxDelay_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtEinschaltverzoegerungKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen9, groupVisible);
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(txtErweiterungKuehlen);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen7, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlen10, groupVisible);
            #endregion Regelung Kühlen

            #region Startoptimierung
            // Start optimisation has one mode dropdown and one row. The row's flag is read inline
            // and not stored in groupVisible, so groupVisible keeps the value left by the cooling
            // block.
            WebUtilities.InitControlAccessPermission(ddlStartoptimierungModus, currentBO.UCPTstartOpt_Mode_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung1, WebUtilities.IsVisibleByAccessPermission(ddlStartoptimierungModus));
            #endregion Startoptimierung

            #region Nachtkühlung
            // The night cooling mode dropdown and the temperature difference field each decide
            // their own row, again inline without touching groupVisible.
            WebUtilities.InitControlAccessPermission(ddlNachtkuehlungModus, currentBO.UCPTnightPrgMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung1, WebUtilities.IsVisibleByAccessPermission(ddlNachtkuehlungModus));
            WebUtilities.InitControlAccessPermission(txtNachtkuehlungTemperaturdifferenz, currentBO.UCPTdeltaTempNightP_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung2, WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungTemperaturdifferenz));
            // Called only after both night cooling inputs have their permissions, with the
            // business object's current mode value converted by ToString.
            InitControlsDependencies_NachtkuehlungTemperaturdifferenz(currentBO.UCPTnightPrgMode.ToString());
            #endregion Nachtkühlung

            #region Sommerkompensation
            // The three summer compensation fields share a single row, which is visible if any one
            // of them is visible.
            WebUtilities.InitControlAccessPermission(txtSommerkompensationStartTemp, currentBO.UCPTsummerComp_Min_Temp_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtSommerkompensationMaxVerschiebung, currentBO.UCPTsummerComp_Max_Temp_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtSommerkompensationMaxSollwertverschiebung, currentBO.UCPTsummerComp_Max_Offset_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtSommerkompensationStartTemp) || WebUtilities.IsVisibleByAccessPermission(txtSommerkompensationMaxVerschiebung) || WebUtilities.IsVisibleByAccessPermission(txtSommerkompensationMaxSollwertverschiebung);
            WebUtilities.InitControlAccessPermission(trGruppeSommerkompensation, groupVisible);
            #endregion Sommerkompensation

            #region Winterkompensation
            // Winter compensation follows the same rule, with its three fields driving one shared
            // row.
            WebUtilities.InitControlAccessPermission(txtWinterkompensationStartTemp, currentBO.UCPTwinterComp_Min_Temp_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtWinterkompensationMaxVerschiebung, currentBO.UCPTwinterComp_Max_Temp_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtWinterkompensationMaxSollwertverschiebung, currentBO.UCPTwinterComp_Max_Offset_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtWinterkompensationStartTemp) || WebUtilities.IsVisibleByAccessPermission(txtWinterkompensationMaxVerschiebung) || WebUtilities.IsVisibleByAccessPermission(txtWinterkompensationMaxSollwertverschiebung);
            WebUtilities.InitControlAccessPermission(trGruppeWinterkompensation, groupVisible);
            #endregion Winterkompensation

            #region Lüfter
            // The _NO_LOCK dropdown takes its permission from the main fan strategy dropdown and
            // not from the business object, so its call must come after the main dropdown's and
            // follows whatever state that one received.
            WebUtilities.InitControlAccessPermission(ddlLuefterAnsteuerungsstrategie, currentBO.UCPTfanMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlLuefterAnsteuerungsstrategie_NO_LOCK, ddlLuefterAnsteuerungsstrategie);
            // Rows 2 and 11 follow the strategy dropdown.
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlLuefterAnsteuerungsstrategie);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter11, groupVisible);
            // The hysteresis field and the three stage start fields each decide one row, rows 6 to
            // 9, from their own permission.
            WebUtilities.InitControlAccessPermission(txtLuefterHystereseStufeGrad, currentBO.UCPTfanGradiation_Hyst_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterHystereseStufeGrad);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter6, groupVisible);
            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe1, currentBO.UCPTfanGradiation_Stage1_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe1);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter7, groupVisible);
            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe2, currentBO.UCPTfanGradiation_Stage2_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe2);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter8, groupVisible);
            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe3, currentBO.UCPTfanGradiation_Stage3_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe3);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter9, groupVisible);
            // The remaining fan rows are left to InitAccessPermissionGruppeLuefter, which is
            // called last in this block, after every fan input has its permission.
            InitAccessPermissionGruppeLuefter();
            #endregion Lüfter

            #region NV Überwachung - NviScSpaceTemp, SCPTmaxRcvTime (Heartbeat)
            // The heartbeat checkbox for space temperature drives all four of its frame rows.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScSpaceTemp, currentBO.NviScSpaceTemp__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScSpaceTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceTemp1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceTemp2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceTemp3, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSpaceTemp4, groupVisible);
            #endregion NV Überwachung - NviScSpaceTemp, SCPTmaxRcvTime (Heartbeat)

            #region Duty Cycle
            // The duty cycle checkbox takes its permission from the on-time property, and row 3
            // follows it.
            WebUtilities.InitControlAccessPermission(cbDutyCycle, currentBO.UCPTdutyCycle_OnTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbDutyCycle);
            WebUtilities.InitControlAccessPermission(trGruppeDutyCycle3, groupVisible);
            // The rest of the duty cycle controls are handled by
            // InitFunctionRelatedControlsAccessPermission_DutyCycle, which receives the same
            // business object.
            InitFunctionRelatedControlsAccessPermission_DutyCycle(currentBO);
            #endregion Duty Cycle

            #region NV Überwachung - NviScOutdoorTemp, SCPTmaxRcvTime, Außentemperatur ungültig nach
            // For outdoor temperature, the checkbox drives rows 2 and 4 and the validity time
            // field drives row 3. Rows 1 and 5 are visible if either one is: a hidden checkbox
            // with a visible field gives false for rows 2 and 4 and true for rows 3, 1 and 5.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScOutdoorTemp, currentBO.NviScOutdoorTemp__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScOutdoorTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOutdoorTemp2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOutdoorTemp4, groupVisible);
            WebUtilities.InitControlAccessPermission(txtGueltigkeitsdauerWert, currentBO.NviScOutdoorTemp__UCPTtimeOutTemp_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtGueltigkeitsdauerWert);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOutdoorTemp3, groupVisible);
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScOutdoorTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOutdoorTemp1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOutdoorTemp5, groupVisible);
            #endregion NV Überwachung - NviScOutdoorTemp, SCPTmaxRcvTime, Außentemperatur ungültig nach

            #region NV Überwachung - NviScDischAirTmp, SCPTmaxRcvTime
            // The heartbeat checkbox for discharge air drives all four of its rows.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScDischAirTmp, currentBO.NviScDischAirTmp__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScDischAirTmp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDischAirTmp1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDischAirTmp2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDischAirTmp3, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDischAirTmp4, groupVisible);
            #endregion NV Überwachung - NviScDischAirTmp, SCPTmaxRcvTime

            #region NV Überwachung - NviScSpaceTemp, SCPTmaxRcvTime
            // This checkbox reads the UCPTmaxRcvTime permission for space temperature, unlike the
            // heartbeat checkbox above, which reads SCPTmaxRcvTime. The two sets of rows are
            // therefore controlled independently.
            WebUtilities.InitControlAccessPermission(cbNviScSpaceTemp, currentBO.NviScSpaceTemp__UCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbNviScSpaceTemp);
            WebUtilities.InitControlAccessPermission(trGruppeNviScSpaceTemp1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNviScSpaceTemp2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNviScSpaceTemp3, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNviScSpaceTemp4, groupVisible);
            #endregion NV Überwachung - NviScSpaceTemp, SCPTmaxRcvTime

            #region NV Überwachung - NviScOccupancy, SCPTmaxRcvTime
            // The occupancy heartbeat checkbox drives three rows.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScOccupancy, currentBO.NviScOccupancy__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScOccupancy);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOccupancy1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOccupancy2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScOccupancy3, groupVisible);
            #endregion NV Überwachung - NviScOccupancy, SCPTmaxRcvTime

            #region NV Überwachung - NviScEnrgyHldOff, SCPTmaxRcvTime
            // The energy hold-off heartbeat checkbox drives two rows.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScEnrgyHldOff, currentBO.NviScEnrgyHldOff__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScEnrgyHldOff);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScEnrgyHldOff1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScEnrgyHldOff2, groupVisible);
            #endregion NV Überwachung - NviScEnrgyHldOff, SCPTmaxRcvTime

            #region NV Überwachung - NviScDewPoint, SCPTmaxRcvTime
            // The dew point heartbeat checkbox drives three rows.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviScDewPoint, currentBO.NviScDewPoint__SCPTmaxRcvTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScDewPoint);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDewPoint1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDewPoint2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScDewPoint3, groupVisible);
            #endregion NV Überwachung - NviScDewPoint, SCPTmaxRcvTime

            #region Wertänderung
            // The minimum value change field alone decides the three rows of its group.
            WebUtilities.InitControlAccessPermission(txtWertaenderung, currentBO.SCPTminDeltaLevel_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(txtWertaenderung);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderung1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderung2, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderung3, groupVisible);
            #endregion Wertänderung

            #region NV senden nach - NvoScHeatOutput, SCPTmaxSendTime
            // The send interval checkbox for heat output drives four rows, using the permission
            // stored for that output.
            WebUtilities.InitControlAccessPermission(cbNVSendenNach2, currentBO.NvoScHeatOutput__SCPTmaxSendTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach2);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall21, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall22, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall23, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall24, groupVisible);
            #endregion NV senden nach - NvoScHeatOutput, SCPTmaxSendTime

            #region Stellwertausgänge - NvoScHeatOutput, SCPTnvTypeList, SCPTsccCtrlValue
            // Each output section below pairs a control value dropdown with a type dropdown, and
            // its one row is visible if either of the two is visible.
            WebUtilities.InitControlAccessPermission(ddlNvoScHeatOutputCV, currentBO.NvoScHeatOutput__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScHeatOutputType, currentBO.NvoScHeatOutput__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScHeatOutputCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScHeatOutputType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge3, groupVisible);
            #endregion Stellwertausgänge - NvoScHeatOutput, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScSecHeatOut, SCPTnvTypeList, SCPTsccCtrlValue
            WebUtilities.InitControlAccessPermission(ddlNvoScSecHeatOutCV, currentBO.NvoScSecHeatOut__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScSecHeatOutType, currentBO.NvoScSecHeatOut__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecHeatOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecHeatOutType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge4, groupVisible);
            #endregion Stellwertausgänge - NvoScSecHeatOut, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScAuxHeatOut, SCPTnvTypeList, SCPTsccCtrlValue
            WebUtilities.InitControlAccessPermission(ddlNvoScAuxHeatOutCV, currentBO.NvoScAuxHeatOut__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScAuxHeatOutType, currentBO.NvoScAuxHeatOut__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxHeatOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxHeatOutType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge5, groupVisible);
            #endregion Stellwertausgänge - NvoScAuxHeatOut, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScCoolOutput, SCPTnvTypeList, SCPTsccCtrlValue
            WebUtilities.InitControlAccessPermission(ddlNvoScCoolOutputCV, currentBO.NvoScCoolOutput__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScCoolOutputType, currentBO.NvoScCoolOutput__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScCoolOutputCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScCoolOutputType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge6, groupVisible);
            #endregion Stellwertausgänge - NvoScCoolOutput, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScSecCoolOut, SCPTnvTypeList, SCPTsccCtrlValue
            WebUtilities.InitControlAccessPermission(ddlNvoScSecCoolOutCV, currentBO.NvoScSecCoolOut__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScSecCoolOutType, currentBO.NvoScSecCoolOut__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecCoolOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecCoolOutType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge7, groupVisible);
            #endregion Stellwertausgänge - NvoScSecCoolOut, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScAuxCoolOut, SCPTnvTypeList, SCPTsccCtrlValue
            WebUtilities.InitControlAccessPermission(ddlNvoScAuxCoolOutCV, currentBO.NvoScAuxCoolOut__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScAuxCoolOutType, currentBO.NvoScAuxCoolOut__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxCoolOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxCoolOutType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge8, groupVisible);
            #endregion Stellwertausgänge - NvoScAuxCoolOut, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScFanSpeed, SCPTnvTypeList, SCPTsccCtrlValue
            // Row 9 is visible if either the control value dropdown or the type dropdown for fan
            // speed is visible.
            WebUtilities.InitControlAccessPermission(ddlNvoScFanSpeedCV, currentBO.NvoScFanSpeed__UCPTsccCtrlValue_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScFanSpeedCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScFanSpeedType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge9, groupVisible);
            #endregion Stellwertausgänge - NvoScFanSpeed, SCPTnvTypeList, SCPTsccCtrlValue

            #region Stellwertausgänge - NvoScDamper, SCPTnvTypeList, SCPTsccCtrlValue
            // The damper section comes last, and the groupVisible it leaves behind carries into
            // the combined output flag below.
            WebUtilities.InitControlAccessPermission(ddlNvoScDamperCV, currentBO.NvoScDamper__UCPTsccCtrlValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlNvoScDamperType, currentBO.NvoScDamper__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoScDamperCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScDamperType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge10, groupVisible);
            #endregion Stellwertausgänge - NvoScDamper, SCPTnvTypeList, SCPTsccCtrlValue

            #region Enable gruppeStellwertausgaenge
            // The two header rows of the output block are visible if any output dropdown is
            // visible. The damper dropdowns are not in the explicit list and count only because
            // groupVisible still holds the damper result from the section above, so inserting
            // another section between the two would change this. For example, with only the damper
            // control value dropdown visible, the carried-over true keeps both header rows
            // visible.
            groupVisible = groupVisible || WebUtilities.IsVisibleByAccessPermission(ddlNvoScHeatOutputCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScHeatOutputType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecHeatOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecHeatOutType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxHeatOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxHeatOutType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScCoolOutputCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScCoolOutputType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecCoolOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScSecCoolOutType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxCoolOutCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScAuxCoolOutType) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScFanSpeedCV) || WebUtilities.IsVisibleByAccessPermission(ddlNvoScFanSpeedType);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge1, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeStellwertausgaenge2, groupVisible);
            #endregion Enable gruppeStellwertausgaenge

            #region NV senden nach - SCPTmaxSendTime
            // The general send interval checkbox drives three rows from the SCPTmaxSendTime
            // permission.
            WebUtilities.InitControlAccessPermission(cbNVSendenNach1, currentBO.SCPTmaxSendTime_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach1);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall11, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall12, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall13, groupVisible);
            #endregion NV senden nach - SCPTmaxSendTime

            #region Raumnutzung - NviScOccSchedule, SCPTnvTypeListe
            // The occupancy schedule type dropdown decides rows 4 and 5 of the room usage group.
            WebUtilities.InitControlAccessPermission(ddlNviScOccScheduleType, currentBO.NviScOccSchedule__SCPTnvTypeListe_AccessPermission);
            groupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNviScOccScheduleType);
            WebUtilities.InitControlAccessPermission(trGruppeRaumnutzung4, groupVisible);
            WebUtilities.InitControlAccessPermission(trGruppeRaumnutzung5, groupVisible);
            #endregion Raumnutzung - NviScOccSchedule, SCPTnvTypeListe
        }
    }
}
