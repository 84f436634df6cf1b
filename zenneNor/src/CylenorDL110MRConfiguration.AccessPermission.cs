/*
 * Applies per-field access permissions from a business object to the input controls of this
 * configuration form, then shows or hides the table rows that frame each field to match. Each step
 * first hands a permission value from the business object to an input control, then reads that
 * control's resulting visibility back and passes it on to its label, spacer and heading rows.
 * Heading rows that cover several fields are visible when at least one field under them is.
 * Output-configuration sections also switch nested user controls on or off, depending on whether
 * the permission equals Save. All state lives in the page's own controls, so headings must be
 * worked out after every field beneath them.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
    public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Runs once per call, in a fixed order, over every field group: two wall-module sections
        /// (plain and B), two multisensor sections, analog input, two temperature sensors, four
        /// binary inputs, the maintenance window and eight output configurations. Each control is
        /// given its permission before any row or heading asks whether that control is visible.
        /// currentBO is read for permissions only and is not changed. The method does not check
        /// currentBO for null, so a null argument fails at the first property read.
        /// </summary>
        private void InitControlsAccessPermission(CylenorDL110MRConfigurationBusiness currentBO)
        {
            {   // ucCylenorDL110MRConfiguration$ddlWallModuleType
                // The wall-module type dropdown gets its own permission first, because the three
                // rows of this group take their visibility from it in the next step.
                WebUtilities.InitControlAccessPermission(this.ddlWallModuleType, currentBO.WallModuleType_AccessPermission);
                // Reads the visibility left on the dropdown after the call above, so these two
                // lines must stay in this order. Moving the check above the permission call would
                // base the rows on the dropdown's earlier state.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlWallModuleType);
                // The three rows share one flag, so they are always shown or hidden together with
                // the dropdown. With a permission that hides the dropdown, all three rows vanish
                // and no empty label row is left behind.
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType1, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType1
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType2, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType2
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType3, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType3
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Energyholdoff
                // Each display-symbol checkbox controls exactly one row. Rows 2 to 7 belong in
                // turn to energy hold-off, dew point, occupancy, heat/cool, fan and alarm. Rows 1
                // and 8 are the shared heading and closing rows, handled after all six checkboxes.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Energyholdoff, currentBO.UCPTdisplayConfig_Show_Energyholdoff_AccessPermission);
                // Inlined form of the same pattern: the row's visibility comes straight from the
                // checkbox's state as set in the line above, with no local flag.
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole2, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Energyholdoff));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Dewpoint
                // Same one-checkbox, one-row pattern, here with the dew-point permission and row
                // 3.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Dewpoint, currentBO.UCPTdisplayConfig_Show_Dewpoint_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole3, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Dewpoint));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Occ
                // Occupancy checkbox and row 4. Each checkbox has its own business-object
                // permission, so any mix of the six may be visible.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Occ, currentBO.UCPTdisplayConfig_Show_Occ_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole4, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Occ));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Heatcool
                // Heat/cool checkbox and row 5, following the same order: permission first, row
                // second.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Heatcool, currentBO.UCPTdisplayConfig_Show_Heatcool_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole5, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Heatcool));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Fan
                // Fan checkbox and row 6.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Fan, currentBO.UCPTdisplayConfig_Show_Fan_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole6, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Fan));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_Alarm
                // Alarm checkbox and row 7, the last of the six single-field rows that the group
                // heading below depends on.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_Alarm, currentBO.UCPTdisplayConfig_Show_Alarm_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole7, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Alarm));
            }
            {   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole1
                // The heading is shown if any of the six checkboxes is visible, and hidden only
                // when all six are. For example, if only the dew-point checkbox is visible, rows
                // 1, 3 and 8 are shown while rows 2 and 4 to 7 are hidden. The || chain stops at
                // the first visible checkbox, which does not change the result.
                bool groupVisible =
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Energyholdoff) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Dewpoint) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Occ) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Heatcool) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Fan) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_Alarm);
                // Rows 1 and 8 frame the symbol group and get the same flag, so the group's top
                // and bottom appear or disappear together.
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole1, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole1
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole8, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole8
            }

            {   // ucCylenorDL110MRConfiguration$ddlMittlereDisplayZeile
                // The middle-display-line dropdown takes the Show_Type display permission. Its
                // three rows follow it as one block, just as the wall-module type rows do.
                WebUtilities.InitControlAccessPermission(this.ddlMittlereDisplayZeile, currentBO.UCPTdisplayConfig_Show_Type_AccessPermission);
                // Must come after the permission call above, for the same reason as in the
                // wall-module group.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMittlereDisplayZeile);
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile1, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile1
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile2, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile2
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile3, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile3
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplayMasseinheit
                // Display formats use one row per dropdown: row 2 for the temperature unit, row 3
                // for the resolution and row 4 for the setpoint display mode. Rows 1 and 5 frame
                // the group and are set after all three.
                WebUtilities.InitControlAccessPermission(this.ddlDisplayMasseinheit, currentBO.UCPTdisplayFormats_Temp_Format_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats2, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayMasseinheit));            // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats2
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplayAufloesung
                // Resolution dropdown and row 3. Its permission is separate from the unit's, so
                // the unit can be visible while this is hidden.
                WebUtilities.InitControlAccessPermission(this.ddlDisplayAufloesung, currentBO.UCPTdisplayFormats_Temp_Resolution_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats3, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayAufloesung));            // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats3
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplaySollwertanzeige
                // Setpoint display mode dropdown and row 4, the last format field checked by the
                // heading below.
                WebUtilities.InitControlAccessPermission(this.ddlDisplaySollwertanzeige, currentBO.UCPTdisplayFormats_Setpt_Mode_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats4, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplaySollwertanzeige));       // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats4
            }

            {   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats1
                // Visible when at least one of the three format dropdowns is visible. Example:
                // unit and resolution hidden but setpoint mode visible gives true, so rows 1, 4
                // and 5 show and rows 2 and 3 stay hidden.
                bool groupVisible =
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayMasseinheit) ||
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayAufloesung) ||
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplaySollwertanzeige);
                // Heading and closing rows share the flag, so both disappear only when no format
                // field can be seen.
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats1, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats1
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats5, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats5
            }

            {   // ucCylenorDL110MRConfiguration$cbMenuBaseConfig_Show_Stpt
                // Menu options: the setpoint-menu checkbox drives row 2 and the fan-menu checkbox
                // drives row 3. Row 1 is the heading for both.
                WebUtilities.InitControlAccessPermission(this.cbMenuBaseConfig_Show_Stpt, currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus2, WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_Stpt));
            }
            {   // ucCylenorDL110MRConfiguration$cbMenuBaseConfig_Show_Fan
                // Fan-menu checkbox and row 3, set before the heading below reads it.
                WebUtilities.InitControlAccessPermission(this.cbMenuBaseConfig_Show_Fan, currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus3, WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_Fan));               // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus3
            }
            {   // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus1
                // The menu heading is shown if either checkbox is visible. With both hidden it
                // becomes false and the whole menu group collapses. This group has no closing row,
                // unlike the symbol and format groups.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_Stpt) || WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_Fan);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus1, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus1
            }


            {   // ucCylenorDL110MRConfiguration$ddlWallModuleTypeB
                // The B section repeats the wall-module and display blocks above control for
                // control. Each control and row carries a B suffix and reads the business object's
                // _B_ permission. A change to one section usually needs the same change here to
                // keep the two in step.
                WebUtilities.InitControlAccessPermission(this.ddlWallModuleTypeB, currentBO.WallModuleType_B_AccessPermission);
                // As in the first section, the visibility is read only after the dropdown's
                // permission has been applied.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlWallModuleTypeB);
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType1B, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType1B
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType2B, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType2B
                WebUtilities.InitControlAccessPermission(this.trGruppeWallModuleType3B, groupVisible);                                             // ucCylenorDL110MRConfiguration$trGruppeWallModuleType3B
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_EnergyholdoffB
                // B counterpart of the energy hold-off checkbox, using the _B_ permission and row
                // 2B.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_EnergyholdoffB, currentBO.UCPTdisplayConfig_Show_Energyholdoff_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole2B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_EnergyholdoffB));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_DewpointB
                // Dew-point checkbox for the B section and row 3B.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_DewpointB, currentBO.UCPTdisplayConfig_Show_Dewpoint_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole3B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_DewpointB));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_OccB
                // Occupancy checkbox for the B section and row 4B.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_OccB, currentBO.UCPTdisplayConfig_Show_Occ_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole4B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_OccB));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_HeatcoolB
                // Heat/cool checkbox for the B section and row 5B.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_HeatcoolB, currentBO.UCPTdisplayConfig_Show_Heatcool_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole5B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_HeatcoolB));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_FanB
                // Fan checkbox for the B section and row 6B.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_FanB, currentBO.UCPTdisplayConfig_Show_Fan_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole6B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_FanB));
            }
            {   // ucCylenorDL110MRConfiguration$cbDisplayConfig_Show_AlarmB
                // Alarm checkbox for the B section and row 7B, the last input to the B heading.
                WebUtilities.InitControlAccessPermission(this.cbDisplayConfig_Show_AlarmB, currentBO.UCPTdisplayConfig_Show_Alarm_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole7B, WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_AlarmB));
            }
            {   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole1B
                // OR over the six B checkboxes only. The first section's checkboxes play no part
                // here, so one section's heading can show while the other's is hidden.
                bool groupVisible =
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_EnergyholdoffB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_DewpointB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_OccB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_HeatcoolB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_FanB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.cbDisplayConfig_Show_AlarmB);
                // Heading row 1B and closing row 8B share the flag, mirroring rows 1 and 8.
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole1B, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole1B
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplaySymbole8B, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplaySymbole8B
            }

            {   // ucCylenorDL110MRConfiguration$ddlMittlereDisplayZeileB
                // Middle-display-line dropdown for the B section; its three rows follow it as one
                // block.
                WebUtilities.InitControlAccessPermission(this.ddlMittlereDisplayZeileB, currentBO.UCPTdisplayConfig_Show_Type_B_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMittlereDisplayZeileB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile1B, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile1B
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile2B, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile2B
                WebUtilities.InitControlAccessPermission(this.trGruppeMittlereDisplayZeile3B, groupVisible);                      // ucCylenorDL110MRConfiguration$trGruppeMittlereDisplayZeile3B
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplayMasseinheitB
                // B temperature-unit dropdown and row 2B, using the B format permission.
                WebUtilities.InitControlAccessPermission(this.ddlDisplayMasseinheitB, currentBO.UCPTdisplayFormats_Temp_Format_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats2B, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayMasseinheitB));            // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats2B
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplayAufloesungB
                // B resolution dropdown and row 3B.
                WebUtilities.InitControlAccessPermission(this.ddlDisplayAufloesungB, currentBO.UCPTdisplayFormats_Temp_Resolution_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats3B, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayAufloesungB));            // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats3B
            }

            {   // ucCylenorDL110MRConfiguration$ddlDisplaySollwertanzeigeB
                // B setpoint display mode dropdown and row 4B.
                WebUtilities.InitControlAccessPermission(this.ddlDisplaySollwertanzeigeB, currentBO.UCPTdisplayFormats_Setpt_Mode_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats4B, WebUtilities.IsVisibleByAccessPermission(this.ddlDisplaySollwertanzeigeB));       // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats4B
            }

            {   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats1B
                // Any of the three B format dropdowns being visible keeps heading 1B and closing
                // row 5B shown.
                bool groupVisible =
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayMasseinheitB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplayAufloesungB) ||
                    WebUtilities.IsVisibleByAccessPermission(this.ddlDisplaySollwertanzeigeB);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats1B, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats1B
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayFormats5B, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayFormats5B
            }

            {   // ucCylenorDL110MRConfiguration$cbMenuBaseConfig_Show_StptB
                // B setpoint-menu checkbox and row 2B.
                WebUtilities.InitControlAccessPermission(this.cbMenuBaseConfig_Show_StptB, currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus2B, WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_StptB));
            }
            {   // ucCylenorDL110MRConfiguration$cbMenuBaseConfig_Show_FanB
                // B fan-menu checkbox and row 3B.
                WebUtilities.InitControlAccessPermission(this.cbMenuBaseConfig_Show_FanB, currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_B_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus3B, WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_FanB));               // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus3B
            }
            {   // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus1B
                // The B menu heading is visible if either B menu checkbox is. As in the first
                // section, there is no closing row.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_StptB) || WebUtilities.IsVisibleByAccessPermission(this.cbMenuBaseConfig_Show_FanB);
                WebUtilities.InitControlAccessPermission(this.trGruppeDisplayMenus1B, groupVisible);   // ucCylenorDL110MRConfiguration$trGruppeDisplayMenus1B
            }


            {   // ucCylenorDL110MRConfiguration$ddlMultisensorType
                // Multisensor type dropdown with three rows that follow it together. Everything
                // from here down to the B multisensor block reads permissions without the B
                // suffix.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorType, currentBO.MultisensorType_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorType);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType1, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType1
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType2, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType2
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType3, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType3
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorLedUse
                // The LED-use dropdown drives the three presence-detector rows. Their visibility
                // rests on this one dropdown alone, with no OR over other fields.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorLedUse, currentBO.UCPTmsConfig_Led_Use_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorLedUse);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder1, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder1
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder2, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder2
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder3, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder3
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorPirThreshold
                // The PIR threshold dropdown gets its permission from the business object first,
                // because the filter control in the next line copies from it.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirThreshold, currentBO.UCPTmsConfig_Pir_Threshold_AccessPermission);
                // This overload receives another control in place of a permission value. The
                // filter is set from the threshold dropdown as it stands after the call above, so
                // swapping these two lines would base the filter on the dropdown's earlier state.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirThresholdFilter, this.ddlMultisensorPirThreshold);
                // Only the threshold dropdown counts here; the filter control is not part of the
                // row decision.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirThreshold);
                // Rows 2 and 3 of the sensitivity group belong to the threshold. Rows 1, 4 and 5
                // are set in the next block, which also reads this dropdown.
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit2, groupVisible);                                                           // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit2
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit3, groupVisible);                                                           // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit3
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorPirTreatment
                // The PIR treatment block completes the sensitivity group. It relies on the
                // threshold dropdown above already having its permission.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirTreatment, currentBO.UCPTmsConfig_Pir_Treatment_AccessPermission);
                // At first, groupVisible holds the treatment dropdown's visibility alone.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirTreatment);
                // Row 4 belongs only to the treatment dropdown, so it must be set before
                // groupVisible is widened in the next statement.
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit4, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit4
                // The flag is reused and widened to treatment OR threshold for the heading and
                // closing rows. Example: treatment hidden and threshold visible gives row 4
                // hidden, while rows 1 and 5 are shown because row 2 and row 3 still have content.
                // If treatment is visible, the threshold is not checked, and the result is true
                // either way.
                groupVisible = groupVisible ||  // ddlMultisensorPirThreshold
                               WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirThreshold);
                // Rows 1 and 5 frame the whole sensitivity group and disappear only when both the
                // treatment and the threshold dropdowns are hidden.
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit1, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit1
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit5, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit5
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorIRCode
                // The IR code dropdown drives two rows that share its visibility.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorIRCode, currentBO.UCPTmsConfig_Ir_Code_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorIRCode);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorIR1, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorIR1
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorIR2, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorIR2
            }


            {   // ucCylenorDL110MRConfiguration$ddlMultisensorTypeB
                // The B multisensor section repeats the multisensor blocks above with B controls
                // and _B_ permissions.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorTypeB, currentBO.MultisensorType_B_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorTypeB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType1B, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType1B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType2B, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType2B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorType3B, groupVisible);                                                      // ucCylenorDL110MRConfiguration$trGruppeMultisensorType3B
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorLedUseB
                // B LED-use dropdown and its three presence-detector rows.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorLedUseB, currentBO.UCPTmsConfig_Led_Use_B_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorLedUseB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder1B, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder1B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder2B, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder2B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorPraesenzmelder3B, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorPraesenzmelder3B
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorPirThresholdB
                // As in the first section, the B threshold dropdown must get its permission before
                // its filter control copies from it.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirThresholdB, currentBO.UCPTmsConfig_Pir_Threshold_B_AccessPermission);
                // The B filter is set from the B threshold dropdown, not from the first section's
                // dropdown.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirThresholdFilterB, this.ddlMultisensorPirThresholdB);
                // Rows 2B and 3B depend on the B threshold dropdown only.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirThresholdB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit2B, groupVisible);                                                           // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit2B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit3B, groupVisible);                                                           // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit3B
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorPirTreatmentB
                // B treatment dropdown. The order of row 4B first, then the widened flag for rows
                // 1B and 5B, matches the first section.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorPirTreatmentB, currentBO.UCPTmsConfig_Pir_Treatment_B_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirTreatmentB);
                // Row 4B must be set while groupVisible still reflects the treatment dropdown
                // alone.
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit4B, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit4B
                // Widened to B treatment OR B threshold. Only the B controls are read, so the
                // first section's sensitivity settings have no effect here.
                groupVisible = groupVisible ||  // ddlMultisensorPirThresholdB
                               WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorPirThresholdB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit1B, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit1B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorEmpfindlichkeit5B, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMultisensorEmpfindlichkeit5B
            }

            {   // ucCylenorDL110MRConfiguration$ddlMultisensorIRCodeB
                // B IR code dropdown and its two rows.
                WebUtilities.InitControlAccessPermission(this.ddlMultisensorIRCodeB, currentBO.UCPTmsConfig_Ir_Code_B_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlMultisensorIRCodeB);
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorIR1B, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorIR1B
                WebUtilities.InitControlAccessPermission(this.trGruppeMultisensorIR2B, groupVisible);                                                          // ucCylenorDL110MRConfiguration$trGruppeMultisensorIR2B
            }


            {   // ucCylenorDL110MRConfiguration$ddlAnalogInputType
                // Analog input uses one row per field: row 2 for the type, row 3 for the range,
                // row 4 for the minimum and row 5 for the maximum. Row 1 is the heading, set after
                // all four.
                WebUtilities.InitControlAccessPermission(this.ddlAnalogInputType, currentBO.UCPTanalogInputConfig_Io_Type_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeAnalogInput2, WebUtilities.IsVisibleByAccessPermission(this.ddlAnalogInputType));
            }
            {   // ucCylenorDL110MRConfiguration$ddlAnalogInputRange
                // Range dropdown and row 3.
                WebUtilities.InitControlAccessPermission(this.ddlAnalogInputRange, currentBO.UCPTanalogInputConfig_Io_Range_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeAnalogInput3, WebUtilities.IsVisibleByAccessPermission(this.ddlAnalogInputRange));
            }
            {   // ucCylenorDL110MRConfiguration$txtAnalogInputMinValue
                // The minimum-value text box gets its own permission, separate from the maximum's,
                // so either bound can be hidden alone.
                WebUtilities.InitControlAccessPermission(this.txtAnalogInputMinValue, currentBO.UCPTanalogInputConfig_Min_Value_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeAnalogInput4, WebUtilities.IsVisibleByAccessPermission(this.txtAnalogInputMinValue));
            }
            {   // ucCylenorDL110MRConfiguration$txtAnalogInputMaxValue
                // Maximum-value text box and row 5, the last field the analog heading checks.
                WebUtilities.InitControlAccessPermission(this.txtAnalogInputMaxValue, currentBO.UCPTanalogInputConfig_Max_Value_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.trGruppeAnalogInput5, WebUtilities.IsVisibleByAccessPermission(this.txtAnalogInputMaxValue));
            }
            {   // ucCylenorDL110MRConfiguration$trGruppeAnalogInput1
                // The heading is shown if any of the four analog fields is visible. Example: only
                // the maximum text box visible gives true, so rows 1 and 5 show and rows 2 to 4
                // are hidden. This group has a heading but no closing row.
                bool groupVisible =
                    WebUtilities.IsVisibleByAccessPermission(this.ddlAnalogInputType) ||
                    WebUtilities.IsVisibleByAccessPermission(this.ddlAnalogInputRange) ||
                    WebUtilities.IsVisibleByAccessPermission(this.txtAnalogInputMinValue) ||
                    WebUtilities.IsVisibleByAccessPermission(this.txtAnalogInputMaxValue);
                WebUtilities.InitControlAccessPermission(this.trGruppeAnalogInput1, groupVisible);
            }


            {   // ucCylenorDL110MRConfiguration$ddlTempSensType1
                // The first temperature sensor dropdown drives rows 1 to 3 of the shared
                // TempSensType row numbering.
                WebUtilities.InitControlAccessPermission(this.ddlTempSensType1, currentBO.UCPTtempSensType1_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlTempSensType1);
                WebUtilities.InitControlAccessPermission(this.trGruppeTempSensType1, groupVisible);                                   // ucCylenorDL110MRConfiguration$trGruppeTempSensType1
                WebUtilities.InitControlAccessPermission(this.trGruppeTempSensType2, groupVisible);                                   // ucCylenorDL110MRConfiguration$trGruppeTempSensType2
                WebUtilities.InitControlAccessPermission(this.trGruppeTempSensType3, groupVisible);                                   // ucCylenorDL110MRConfiguration$trGruppeTempSensType3
            }
            {   // ucCylenorDL110MRConfiguration$ddlTempSensType2
                // The second sensor continues the same numbering with rows 4 and 5, so it has only
                // two rows, unlike the three of the first sensor.
                WebUtilities.InitControlAccessPermission(this.ddlTempSensType2, currentBO.UCPTtempSensType2_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlTempSensType2);
                WebUtilities.InitControlAccessPermission(this.trGruppeTempSensType4, groupVisible);                                  // ucCylenorDL110MRConfiguration$trGruppeTempSensType4
                WebUtilities.InitControlAccessPermission(this.trGruppeTempSensType5, groupVisible);                                   // ucCylenorDL110MRConfiguration$trGruppeTempSensType5
            }


            {   // ucCylenorDL110MRConfiguration$ddlBinaryInputType1
                // Binary inputs 1 to 3 each drive three rows of one shared numbering: rows 1–3,
                // 4–6 and 7–9. Each dropdown has its own permission, and no heading spans all four
                // inputs.
                WebUtilities.InitControlAccessPermission(this.ddlBinaryInputType1, currentBO.UCPTbinaryInputConfig1_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryInputType1);
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput1, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput1
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput2, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput2
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput3, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput3
            }
            {   // ucCylenorDL110MRConfiguration$ddlBinaryInputType2
                // Second binary input, rows 4 to 6.
                WebUtilities.InitControlAccessPermission(this.ddlBinaryInputType2, currentBO.UCPTbinaryInputConfig2_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryInputType2);
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput4, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput4
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput5, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput5
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput6, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput6
            }
            {   // ucCylenorDL110MRConfiguration$ddlBinaryInputType3
                // Third binary input, rows 7 to 9.
                WebUtilities.InitControlAccessPermission(this.ddlBinaryInputType3, currentBO.UCPTbinaryInputConfig3_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryInputType3);
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput7, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput7
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput8, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput8
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput9, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeBinaryInput9
            }
            {   // ucCylenorDL110MRConfiguration$ddlBinaryInputType4
                // The fourth binary input drives only rows 10 and 11, two rows where the others
                // have three.
                WebUtilities.InitControlAccessPermission(this.ddlBinaryInputType4, currentBO.UCPTbinaryInputConfig4_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryInputType4);
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput10, groupVisible);                                                  // ucCylenorDL110MRConfiguration$trGruppeBinaryInput10
                WebUtilities.InitControlAccessPermission(this.trGruppeBinaryInput11, groupVisible);                                                  // ucCylenorDL110MRConfiguration$trGruppeBinaryInput11
            }

            {   // ucCylenorDL110MRConfiguration$txtMaintTimeSpanStartHour
                // The maintenance window start is split into hour and minute text boxes with
                // separate permissions. Both must be set before the row decision below reads them.
                WebUtilities.InitControlAccessPermission(this.txtMaintTimeSpanStartHour, currentBO.UCPTmaintTimeSpan__Start_Hour_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.txtMaintTimeSpanStartMin, currentBO.UCPTmaintTimeSpan__Start_Min_AccessPermission);
                // The start row stays visible if either the hour or the minute box is. It is
                // hidden only when both are, so a row holding one visible box is never hidden.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.txtMaintTimeSpanStartHour)
                                    || WebUtilities.IsVisibleByAccessPermission(this.txtMaintTimeSpanStartMin);
                WebUtilities.InitControlAccessPermission(this.trGruppeMaintTimeSpan1, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMaintTimeSpan1
            }
            {   // ucCylenorDL110MRConfiguration$txtMaintTimeSpanEndHour
                // The end controls read the Stop_Hour and Stop_Min permissions; "End" on the page
                // corresponds to "Stop" on the business object.
                WebUtilities.InitControlAccessPermission(this.txtMaintTimeSpanEndHour, currentBO.UCPTmaintTimeSpan__Stop_Hour_AccessPermission);
                WebUtilities.InitControlAccessPermission(this.txtMaintTimeSpanEndMin, currentBO.UCPTmaintTimeSpan__Stop_Min_AccessPermission);
                // Same rule as the start row: the end row hides only when both the hour and minute
                // boxes are hidden.
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.txtMaintTimeSpanEndHour)
                                    || WebUtilities.IsVisibleByAccessPermission(this.txtMaintTimeSpanEndMin);
                WebUtilities.InitControlAccessPermission(this.trGruppeMaintTimeSpan2, groupVisible);                                                   // ucCylenorDL110MRConfiguration$trGruppeMaintTimeSpan2
            }


            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig0
                // Output configurations are numbered from 0 on the page but from 1 on the business
                // object: ddlHvacOutConfig0 reads Output_Type1, and so on up to ddlHvacOutConfig7
                // and Output_Type8. Each index's rows use that index as their first digit, so 01
                // to 04 here.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig0, currentBO.UCPThvacOutConfig_Output_Type1_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig0);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig01, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig01
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig02, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig02
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig03, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig03
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig04, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig04
                // Nested output controls are only enabled or disabled in this method, never shown
                // or hidden. The test is an exact match with Save, so every other permission value
                // disables them, including values that leave the dropdown visible.
                this.ucHvac2PK1.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type1_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig1
                // Second output configuration (Output_Type2) with seven rows, 11 to 17.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig1, currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig1);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig11, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig11
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig12, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig12
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig13, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig13
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig14, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig14
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig15, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig15
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig16, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig16
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig17, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig17
                // Both nested controls of this output take the same Save test as the dropdown's
                // permission, so they are always enabled or disabled together.
                this.ucHvac2PF1.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvacFanF1.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig2
                // Third output configuration (Output_Type3), rows 21 to 27.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig2, currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig2);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig21, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig21
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig22, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig22
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig23, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig23
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig24, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig24
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig25, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig25
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig26, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig26
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig27, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig27
                // Enabled only when Output_Type3's permission is exactly Save, and likewise for
                // the fan control below.
                this.ucHvac2PF2.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvacFanF2.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig3
                // Fourth output configuration (Output_Type4) with six rows, 31 to 36.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig3, currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig3);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig31, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig31
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig32, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig32
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig33, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig33
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig34, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig34
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig35, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig35
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig36, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig36
                // The pair of nested controls follows Output_Type4's permission and is enabled
                // only on Save.
                this.ucHvac2PF3.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvacFanF3.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig4
                // Fifth output configuration (Output_Type5), rows 41 to 47.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig4, currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig4);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig41, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig41
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig42, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig42
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig43, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig43
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig44, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig44
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig45, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig45
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig46, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig46
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig47, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig47
                // Both nested controls here depend on Output_Type5 alone, not on any other
                // output's permission.
                this.ucHvac2PY1.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvac3PY1.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig5
                // Sixth output configuration (Output_Type6) with four rows, 51 to 54, and a single
                // nested control.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig5, currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig5);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig51, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig51
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig52, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig52
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig53, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig53
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig54, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig54
                // Enabled only when Output_Type6's permission equals Save.
                this.ucHvac2PY2.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig6
                // Seventh output configuration (Output_Type7), with the largest row set: nine
                // rows, 61 to 69.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig6, currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig6);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig61, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig61
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig62, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig62
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig63, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig63
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig64, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig64
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig65, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig65
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig66, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig66
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig67, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig67
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig68, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig68
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig69, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig69
                // Three nested controls depend on Output_Type7. All three share one Save test, so
                // they cannot end up in different enabled states.
                this.ucHvacContY3.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvacFanContY3.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvac6WY3.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission == BusinessEnums.DataAccess.Save);
            }

            {   // ucCylenorDL110MRConfiguration$ddlHvacOutConfig7
                // Eighth and last output configuration (Output_Type8), rows 71 to 78. It is the
                // final step of the method, and nothing after it reads the state it sets.
                WebUtilities.InitControlAccessPermission(this.ddlHvacOutConfig7, currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission);
                bool groupVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlHvacOutConfig7);
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig71, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig71
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig72, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig72
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig73, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig73
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig74, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig74
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig75, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig75
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig76, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig76
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig77, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig77
                WebUtilities.InitControlAccessPermission(this.trGruppeHvacOutConfig78, groupVisible);                /// ucCylenorDL110MRConfiguration$trGruppeHvacOutConfig78
                // The three nested controls of the last output are enabled only when
                // Output_Type8's permission is exactly Save. Otherwise they are disabled, whether
                // or not the dropdown and its rows are visible.
                this.ucHvacContY4.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvacFanContY4.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission == BusinessEnums.DataAccess.Save);
                this.ucHvac6WY4.SetEnabled(
                    currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission == BusinessEnums.DataAccess.Save);
            }
        }
    }
}
