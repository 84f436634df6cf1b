/*
 * Drives the dependent parts of a device configuration form. It shows, hides or switches table
 * rows and grouped controls according to the selected wall module, multisensor, analog input and
 * output types, and it fills sub-controls from the session's current business object. Each method
 * with a trailing B repeats its partner on the B-suffixed copy of the controls. Wall module and
 * multisensor selections reset each other to None. The analog input, K1, F1–F3 and Y1–Y2 binders
 * all read the CylenorDL110MRConfigurationBusiness held in
 * EnvironmentHelper.Session.CurrentBusinessObject, while imports and copy results enter through
 * the internal BindData and CompleteCopy methods.
 */
using zenneNor.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using static zenneNor.Business.BusinessEnums;

namespace zenneNor
{
    public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Applies the wall module selection to tbl2 and to the multisensor group. Three flags are
        /// derived once. WallModuleType_223 is true only for DWM21rH. WallModuleType_224_226_225 is
        /// true for DWM21rH, DWM20 or DWM21. WallModuleType_224_225 is true for DWM01 or DWM11rH.
        /// For example, DWM20 sets only the second flag, so the two rows tied to the first flag get
        /// false, the remaining rows of tbl2 get true, and trWallModuleInfo is hidden.
        /// </summary>
        private void InitControlsDependencies_WallModuleType(byte value)
        {
            bool WallModuleType_223 = IsEqualTo(value, WallModuleType.DWM21rH);
            bool WallModuleType_224_226_225 = (WallModuleType_223 || IsEqualTo(value, WallModuleType.DWM20) || IsEqualTo(value, WallModuleType.DWM21));
            bool WallModuleType_224_225 = (IsEqualTo(value, WallModuleType.DWM01) || IsEqualTo(value, WallModuleType.DWM11rH));

            // Rows are matched by ID, so every row in tbl2 needs an ID because Equals is called on
            // it. Any row that is neither of the two named groups nor trWallModuleInfo follows
            // WallModuleType_224_226_225, which means a new row added to tbl2 takes that flag
            // unless it gets its own branch here.
            foreach (HtmlTableRow row in tbl2.Rows)
            {
                if (row.ID.Equals("trGruppeDisplaySymbole6") || row.ID.Equals("trGruppeDisplayMenus3"))
                {
                    WebUtilities.InitControlInternalDependencies(row, WallModuleType_223);
                }
                else if (row.ID.Equals("trWallModuleInfo"))
                {
                    // Only this row's own Visible flag is set; it is not passed through
                    // InitControlInternalDependencies like the other rows.
                    row.Visible = WallModuleType_224_225;
                }
                else
                {
                    WebUtilities.InitControlInternalDependencies(row, WallModuleType_224_226_225);
                }
            }

            // Outside DWM21rH both fan checkboxes are cleared, so a fan display option does not
            // stay checked while its rows are switched off.
            if (!WallModuleType_223)
                cbDisplayConfig_Show_Fan.Checked = cbMenuBaseConfig_Show_Fan.Checked = false;

            // The info row's language texts are refreshed only when that row is made visible.
            if (WallModuleType_224_225)
                InitLanguageWallModuleInfo();

            // A wall module other than None expands the panel, enables the group row, forces the
            // multisensor dropdown back to None and reapplies the multisensor dependencies, so
            // choosing a wall module clears the multisensor choice. The nested call receives the
            // None value, takes its else branch and does not call back here, which stops the two
            // methods from recursing into each other.
            if (!IsEqualTo(value, WallModuleType.None))
            {
                // Collapsed and ClientState are both set to the expanded value so the server-side
                // flag and the string state agree.
                cpeWallModule.Collapsed = false;
                cpeWallModule.ClientState = "false";
                WebUtilities.InitControlInternalDependencies(trGruppeWallModuleType4, true);
                WebUtilities.SelectValue(ddlMultisensorType, BusinessEnums.ToString(MultisensorType.None));
                // The byte is read back from the dropdown rather than taken from the enum, so the
                // dependencies follow whatever entry SelectValue actually selected.
                InitControlsDependencies_MultisensorType(Convert.ToByte(ddlMultisensorType.SelectedValue));
            }
            else
            {
                // With no wall module only the group row is switched off; the multisensor choice
                // is left as it is.
                WebUtilities.InitControlInternalDependencies(trGruppeWallModuleType4, false);
            }
        }
        /// <summary>
        /// Same logic as InitControlsDependencies_WallModuleType, applied to tbl2B and the
        /// B-suffixed rows, checkboxes and panel, and paired with
        /// InitControlsDependencies_MultisensorTypeB; keeping the A and B forms consistent means
        /// changing both methods together.
        /// </summary>
        private void InitControlsDependencies_WallModuleTypeB(byte value)
        {
            bool WallModuleType_223 = IsEqualTo(value, WallModuleType.DWM21rH);
            bool WallModuleType_224_226_225 = (WallModuleType_223 || IsEqualTo(value, WallModuleType.DWM20) || IsEqualTo(value, WallModuleType.DWM21));
            bool WallModuleType_224_225 = (IsEqualTo(value, WallModuleType.DWM01) || IsEqualTo(value, WallModuleType.DWM11rH));

            foreach (HtmlTableRow row in tbl2B.Rows)
            {
                if (row.ID.Equals("trGruppeDisplaySymbole6B") || row.ID.Equals("trGruppeDisplayMenus3B"))
                {
                    WebUtilities.InitControlInternalDependencies(row, WallModuleType_223);
                }
                else if (row.ID.Equals("trWallModuleInfoB"))
                {
                    row.Visible = WallModuleType_224_225;
                }
                else
                {
                    WebUtilities.InitControlInternalDependencies(row, WallModuleType_224_226_225);
                }
            }

            if (!WallModuleType_223)
                cbDisplayConfig_Show_FanB.Checked = cbMenuBaseConfig_Show_FanB.Checked = false;

            if (WallModuleType_224_225)
                InitLanguageWallModuleInfoB();

            if (!IsEqualTo(value, WallModuleType.None))
            {
                cpeWallModuleB.Collapsed = false;
                cpeWallModuleB.ClientState = "false";
                WebUtilities.InitControlInternalDependencies(trGruppeWallModuleType4B, true);
                WebUtilities.SelectValue(ddlMultisensorTypeB, BusinessEnums.ToString(MultisensorType.None));
                InitControlsDependencies_MultisensorTypeB(Convert.ToByte(ddlMultisensorTypeB.SelectedValue));
            }
            else
            {
                WebUtilities.InitControlInternalDependencies(trGruppeWallModuleType4B, false);
            }
        }

        /// <summary>
        /// Applies the multisensor selection. Every row of tbl3 is visible exactly when a
        /// multisensor other than None is chosen, and the two IR group rows are switched on only
        /// for DMS20IR.
        /// </summary>
        private void InitControlsDependencies_MultisensorType(byte value)
        {
            bool all255 = !IsEqualTo(value, MultisensorType.None);
            foreach (HtmlTableRow row in tbl3.Rows)
                row.Visible = all255;

            bool IR = IsEqualTo(value, MultisensorType.DMS20IR);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR1, IR);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR2, IR);

            // Mirrors the wall module branch: a chosen multisensor expands its panel, resets the
            // wall module dropdown to None and reapplies the wall module dependencies. The None
            // branch there ends the chain without calling back here.
            if (!IsEqualTo(value, MultisensorType.None))
            {
                cpeMultisensor.Collapsed = false;
                cpeMultisensor.ClientState = "false";
                WebUtilities.InitControlInternalDependencies(trGruppeMultisensorType4, true);
                WebUtilities.SelectValue(ddlWallModuleType, BusinessEnums.ToString(WallModuleType.None));
                InitControlsDependencies_WallModuleType(Convert.ToByte(ddlWallModuleType.SelectedValue));
            }
            else
            {
                WebUtilities.InitControlInternalDependencies(trGruppeMultisensorType4, false);
            }
        }
        /// <summary>
        /// B-side counterpart of InitControlsDependencies_MultisensorType, working on tbl3B and the
        /// B-suffixed controls and resetting ddlWallModuleTypeB through
        /// InitControlsDependencies_WallModuleTypeB.
        /// </summary>
        private void InitControlsDependencies_MultisensorTypeB(byte value)
        {
            bool all255 = !IsEqualTo(value, MultisensorType.None);
            foreach (HtmlTableRow row in tbl3B.Rows)
                row.Visible = all255;

            bool IR = IsEqualTo(value, MultisensorType.DMS20IR);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR1B, IR);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR2B, IR);

            if (!IsEqualTo(value, MultisensorType.None))
            {
                cpeMultisensorB.Collapsed = false;
                cpeMultisensorB.ClientState = "false";
                WebUtilities.InitControlInternalDependencies(trGruppeMultisensorType4B, true);
                WebUtilities.SelectValue(ddlWallModuleTypeB, BusinessEnums.ToString(WallModuleType.None));
                InitControlsDependencies_WallModuleTypeB(Convert.ToByte(ddlWallModuleTypeB.SelectedValue));
            }
            else
            {
                WebUtilities.InitControlInternalDependencies(trGruppeMultisensorType4B, false);
            }
        }

        /// <summary>
        /// Evaluates each tab against the current access permissions, then makes the first visible
        /// tab active and hides tabs on tcMain.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // The session list of tabs hidden by access permission is emptied before the tabs are
            // evaluated again.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            // The same list instance is passed to every call below, so anything those calls add
            // accumulates across all tab/table pairs.
            List<string> hideTabs = new List<string>();
            // Each call pairs a tab with the table holding its controls; t2 and t3 are paired with
            // tbl2AB and tbl3AB rather than with the A or B tables used by the dependency methods
            // above.
            WebUtilities.InitTabsAccessPermission(t2, tbl2AB, hideTabs);
            WebUtilities.InitTabsAccessPermission(t3, tbl3AB, hideTabs);
            WebUtilities.InitTabsAccessPermission(t4, tbl4, hideTabs);
            WebUtilities.InitTabsAccessPermission(t5, tbl5, hideTabs);
            WebUtilities.InitTabsAccessPermission(t6, tbl6, hideTabs);
            WebUtilities.InitTabsAccessPermission(t7, tbl7, hideTabs);
            WebUtilities.InitTabsAccessPermission(t7_1, tbl7_1, hideTabs);
            WebUtilities.InitTabsAccessPermission(t7_2, tbl7_2, hideTabs);
            WebUtilities.InitTabsAccessPermission(t7_3, tbl7_3, hideTabs);
            WebUtilities.InitTabsAccessPermission(t8, tbl8, hideTabs);

            // The active tab is chosen before HideTabs runs, and the value returned by HideTabs is
            // stored in CopyDataGroups.
            WebUtilities.SetFirstVisibleTabAsActive(this.tcMain);
            CopyDataGroups = WebUtilities.HideTabs(this.tcMain);
        }

        /// <summary>
        /// Applies imported XML parameters; a null or empty sequence does nothing. With
        /// importEntireDevice the whole device is imported through BusinessUtilities into the
        /// current session objects and ImportCompleted is raised. Otherwise the values go into the
        /// current business object only, and the form is rebound.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams, bool importEntireDevice, bool importNameLMOs)
        {
            if (importParams != null && importParams.Any())
            {
                if (importEntireDevice)
                {
                    BusinessUtilities.ImportEntireDevice(EnvironmentHelper.Session.CurrentBaseTechSession,
                        importParams, EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe,
                        importNameLMOs);

                    // The event is raised only when a handler is attached. Nothing is rebound in
                    // this branch, so any refresh after an entire-device import is left to the
                    // subscribers.
                    if (ImportCompleted != null)
                        ImportCompleted(this, new EventArgs());
                }
                else
                {
                    // The session's current business object must be a
                    // CylenorDL110MRConfigurationBusiness; otherwise the cast throws
                    // InvalidCastException.
                    var currentBO = (CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                    XmlUtilities.ImportXMLValues(currentBO, importParams);
                    // ChangeAllUnionTypes runs between the two imports. As a result, the second
                    // pass writes into the business object after its union types have been
                    // switched according to the values from the first pass.
                    currentBO.ChangeAllUnionTypes(EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    XmlUtilities.ImportXMLValues(currentBO, importParams); // Doppelter Import, sonst funktioniert die Abhängigkeiten der UnionTypes nicht
                    // Refreshes the controls through the BindData(bool) overload, passing true.
                    BindData(true);
                }
            }

        }

        /// <summary>
        /// Finishes a copy run. The protocol is updated from the copied entities and rebound, and
        /// an info box then shows message key 34. When copiedEntities.ContainErrors is true, the
        /// protocol tab is activated first and key 35 is shown instead.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();
            string protokollLN = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                protokollLN = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(protokollLN, true), ""));
        }

        #region BindAnalogInput
        /// <summary>
        /// Fills the analog input range, min and max fields either from the business object or with
        /// defaults, then switches the three analog input group rows. The visibility flag comes
        /// from the type dropdown, and any type except AIT_NUL shows the rows.
        /// </summary>
        private void BindAnalogInput(CylenorDL110MRConfigurationBusiness currentBO, bool setDefaultValues)
        {
            BaseLNSEnums.Analog_Input_Type_T analog_Input_Type_T = BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue);
            bool visible = !analog_Input_Type_T.Equals(BaseLNSEnums.Analog_Input_Type_T.AIT_NUL);
            // When loading stored values, each field is written only if the business object flags
            // it as available, so unavailable fields keep whatever their control already holds.
            if (!setDefaultValues)
            {
                if (currentBO.UCPTanalogInputConfig_Io_Range_IsAvailable)
                {
                    WebUtilities.SelectValue(ddlAnalogInputRange, Convert.ToString(currentBO.UCPTanalogInputConfig_Io_Range));
                    // InitLanguageAnalogInputMinValue is called right after the range is selected,
                    // both here and in the defaults branch, so it always runs against the newly
                    // selected range.
                    InitLanguageAnalogInputMinValue();
                }

                if (currentBO.UCPTanalogInputConfig_Min_Value_IsAvailable)
                {
                    txtAnalogInputMinValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Min_Value);
                }

                if (currentBO.UCPTanalogInputConfig_Max_Value_IsAvailable)
                {
                    txtAnalogInputMaxValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Max_Value);
                }
            }
            else
            {
                // Defaults are range entry "0" and min 0, with max chosen by type. For example,
                // AIT_TEMP_SENSOR gives 3000, AIT_REL_HUMIDITY gives 100, and any other type,
                // AIT_NUL included, gives 0.
                WebUtilities.SelectValue(ddlAnalogInputRange, "0");
                InitLanguageAnalogInputMinValue();
                txtAnalogInputMinValue.Text = "0";
                // The type is read from the dropdown again before the switch, while the visibility
                // flag still uses the reading taken at the top.
                analog_Input_Type_T = BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue);
                switch (analog_Input_Type_T)
                {
                    case BaseLNSEnums.Analog_Input_Type_T.AIT_TEMP_SENSOR:
                        txtAnalogInputMaxValue.Text = "3000";
                        break;
                    case BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY:
                        txtAnalogInputMaxValue.Text = "100";
                        break;
                    default:
                        txtAnalogInputMaxValue.Text = "0";
                        break;
                }
            }
            // Runs in both branches, after the fields have been filled.
            InitControlsDependenciesAnalogInput(visible);
        }

        private void InitControlsDependenciesAnalogInput(bool visible)
        {
            WebUtilities.InitControlInternalDependencies(this.trGruppeAnalogInput3, visible);
            WebUtilities.InitControlInternalDependencies(this.trGruppeAnalogInput4, visible);
            WebUtilities.InitControlInternalDependencies(this.trGruppeAnalogInput5, visible);
        }
        /// <summary>
        /// Writes the selected analog input type into the business object. When setRange is true,
        /// it also sets the allowed maxima for the min and max values and pulls the text boxes down
        /// into them. The script generation at the end runs regardless of setRange and receives
        /// that flag.
        /// </summary>
        private void SetValidRangeAnalogInput(bool setRange)
        {
            var currentBO = (CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            // The dropdown value must convert to a byte; the type is stored before any range
            // decision is made.
            currentBO.UCPTanalogInputConfig_Io_Type = Convert.ToByte(ddlAnalogInputType.SelectedValue);

            if (setRange)
            {
                // For relative humidity both upper bounds become 100. Every other type restores
                // the business object's original range through
                // RestoreOriginalValidRange_AnalogInputConfig, so switching away from humidity
                // lifts that limit again.
                if (BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue).Equals(BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY))
                {
                    currentBO.UCPTanalogInputConfig_Min_Value_MaxValue =
                        currentBO.UCPTanalogInputConfig_Max_Value_MaxValue =
                        Convert.ToSingle(100);
                }
                else
                {
                    currentBO.RestoreOriginalValidRange_AnalogInputConfig();
                }

                // Only the upper bound is enforced here, and both text boxes must hold text that
                // Convert.ToSingle can parse. For example, switching to humidity with 3000 in the
                // max box turns it into "100", while a min of 0 is left alone.
                if (Convert.ToSingle(txtAnalogInputMinValue.Text) > currentBO.UCPTanalogInputConfig_Min_Value_MaxValue)
                    txtAnalogInputMinValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Min_Value_MaxValue);

                if (Convert.ToSingle(txtAnalogInputMaxValue.Text) > currentBO.UCPTanalogInputConfig_Max_Value_MaxValue)
                    txtAnalogInputMaxValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Max_Value_MaxValue);
            }

            // Each box gets its scripts with its business property name, the current business
            // object, the setRange flag and its own changed marker, bAnalogInputMinValueChanged or
            // bAnalogInputMaxValueChanged.
            WebUtilities.GenerateScriptsTextBox(txtAnalogInputMinValue,
                                                "UCPTanalogInputConfig_Min_Value",
                                                true,
                                                Page,
                                                currentBO,
                                                setRange,
                                                bAnalogInputMinValueChanged);

            WebUtilities.GenerateScriptsTextBox(txtAnalogInputMaxValue,
                                                "UCPTanalogInputConfig_Max_Value",
                                                true,
                                                Page,
                                                currentBO,
                                                setRange,
                                                bAnalogInputMaxValueChanged);
        }
        #endregion


        #region BindK1_F1_Y1
        /// <summary>
        /// Binds the K1 output, switching the 2P group rows on only when Output_Type1 is HOT_2P.
        /// Unlike the F and Y outputs, ucHvac2PK1 is bound whenever IO_Spec1 is available, whatever
        /// the type. It receives the suffix-1 items (Item51, Item61, Item21 with its null value,
        /// Item41) together with their property names.
        /// </summary>
        private void BindK1(CylenorDL110MRConfigurationBusiness currentBO, bool setDefaultValues)
        {
            bool visible = currentBO.UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));

            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig03, visible);
            WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig04, visible);

            if (currentBO.UCPThvacOutConfig_IO_Spec1_IsAvailable)
            {
                ucHvac2PK1.BindData(currentBO.UCPThvacOutConfig_IO_Spec1.ToString(),
                                    Convert.ToString(currentBO.UCPThvacOutConfig_Item51), "UCPThvacOutConfig_Item51",
                                    Convert.ToString(currentBO.UCPThvacOutConfig_Item61), "UCPThvacOutConfig_Item61",
                                    Convert.ToString(currentBO.UCPThvacOutConfig_Item21), "UCPThvacOutConfig_Item21",
                                    Convert.ToString(currentBO.UCPThvacOutConfig_Item21_NullValue),
                                    Convert.ToString(currentBO.UCPThvacOutConfig_Item41), "UCPThvacOutConfig_Item41",
                                    setDefaultValues);
            }
        }

        /// <summary>
        /// Binds the digital outputs F1 to F3 from the type-2, type-3 and type-4 properties and the
        /// items with suffixes 2, 3 and 4. Each output switches its 2P rows and its fan rows by its
        /// own Output_Type. It binds a sub-control only when that variant is visible and its
        /// IO_Spec is available. bindF1 gates the whole F1 section, but bindF2 and bindF3 gate only
        /// the 2P binding, so the dropdowns, rows and fan controls of F2 and F3 update whenever
        /// their type is available.
        /// </summary>
        private void BindF1_3(CylenorDL110MRConfigurationBusiness currentBO,
                                    bool bindF1, bool bindF2, bool bindF3,
                                    bool setDefaultValuesF1, bool setDefaultValuesF2, bool setDefaultValuesF3)
        {
            // Reused for each variant in turn; every assignment is consumed right after it is
            // made.
            bool visible;

            #region F1
            if (bindF1 && currentBO.UCPThvacOutConfig_Output_Type2_IsAvailable)
            {
                // The dropdown shows DigitalOutputUsage_F1, while the row visibility below follows
                // Output_Type2.
                WebUtilities.SelectValue(ddlHvacOutConfig1, Convert.ToString(currentBO.DigitalOutputUsage_F1));

                visible = currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig13, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig14, visible);

                if (visible && currentBO.UCPThvacOutConfig_IO_Spec2_IsAvailable)
                {
                    ucHvac2PF1.BindData(currentBO.UCPThvacOutConfig_IO_Spec2.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item52), "UCPThvacOutConfig_Item52",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item62), "UCPThvacOutConfig_Item62",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22), "UCPThvacOutConfig_Item22",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item42), "UCPThvacOutConfig_Item42",
                                        setDefaultValuesF1);
                }

                // Recomputed for the fan variant, so the 2P rows and the fan rows are decided
                // independently, and at most one of the two flags can be true.
                visible = currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig15, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig16, visible);

                if (visible && currentBO.UCPThvacOutConfig_IO_Spec2_IsAvailable)
                {
                    // Both F1 variants read the same Item22, Item42, Item52 and Item62 properties.
                    // For the fan control, Item62 goes through WebUtilities.SetItem6xValue with
                    // the control's Stage1_Max, Item42 is passed without a property name, and
                    // Stage_Count1 and Item72 are added.
                    ucHvacFanF1.BindData(currentBO.UCPThvacOutConfig_IO_Spec2.ToString(),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item22), "UCPThvacOutConfig_Item22",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item22_NullValue),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count1),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item42),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item52), "UCPThvacOutConfig_Item52",
                                         WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item62,
                                                                     ucHvacFanF1.Stage1_Max), "UCPThvacOutConfig_Item62",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item72), "UCPThvacOutConfig_Item72",
                                         setDefaultValuesF1);
                }
            }
            #endregion

            #region F2
            // F2 is handled whenever Output_Type3 is available, even when bindF2 is false.
            if (currentBO.UCPThvacOutConfig_Output_Type3_IsAvailable)
            {
                WebUtilities.SelectValue(ddlHvacOutConfig2, Convert.ToString(currentBO.DigitalOutputUsage_F2));
                // Enabled is touched only when access permission allows editing. F2 is locked
                // while F1 is HOT_FAN with more than one stage: Stage_Count1 = 2 disables
                // ddlHvacOutConfig2, while Stage_Count1 = 1 leaves it enabled.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission))
                    ddlHvacOutConfig2.Enabled = !(currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) &&
                                            currentBO.UCPThvacOutConfig_Stage_Count1 > 1);

                visible = currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig23, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig24, visible);

                // bindF2 gates only this 2P binding; the fan binding below ignores it.
                if (bindF2 && visible && currentBO.UCPThvacOutConfig_IO_Spec3_IsAvailable)
                {
                    ucHvac2PF2.BindData(currentBO.UCPThvacOutConfig_IO_Spec3.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item53), "UCPThvacOutConfig_Item53",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item63), "UCPThvacOutConfig_Item63",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23), "UCPThvacOutConfig_Item23",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item43), "UCPThvacOutConfig_Item43",
                                        setDefaultValuesF2);
                }

                visible = currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig25, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig26, visible);

                if (visible && currentBO.UCPThvacOutConfig_IO_Spec3_IsAvailable)
                {
                    ucHvacFanF2.BindData(currentBO.UCPThvacOutConfig_IO_Spec3.ToString(),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item23), "UCPThvacOutConfig_Item23",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item23_NullValue),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count2),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item43),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item53), "UCPThvacOutConfig_Item53",
                                         WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item63,
                                                                     ucHvacFanF2.Stage1_Max), "UCPThvacOutConfig_Item63",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item73), "UCPThvacOutConfig_Item73",
                                         setDefaultValuesF2);
                }
            }
            #endregion

            #region F3
            // Like F2, F3 is handled whenever Output_Type4 is available, and bindF3 gates only its
            // 2P binding.
            if (currentBO.UCPThvacOutConfig_Output_Type4_IsAvailable)
            {
                WebUtilities.SelectValue(ddlHvacOutConfig3, Convert.ToString(currentBO.DigitalOutputUsage_F3));
                // F3 is locked if F1 is a fan with more than two stages, or otherwise if F2 is a
                // fan with more than one stage. For example, Stage_Count1 = 3 locks both F2 and
                // F3. Stage_Count1 = 2 with F2 a single-stage fan locks F2 but leaves F3 enabled.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission))
                {
                    ddlHvacOutConfig3.Enabled = !(currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) &&
                                                  currentBO.UCPThvacOutConfig_Stage_Count1 > 2);
                    // The second check runs only when the first left the dropdown enabled, so it
                    // can only disable it, never re-enable it.
                    if (ddlHvacOutConfig3.Enabled)
                    {
                        ddlHvacOutConfig3.Enabled = !(currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) &&
                                                      currentBO.UCPThvacOutConfig_Stage_Count2 > 1);
                    }
                }


                visible = currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig33, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig34, visible);
                if (bindF3 && visible && currentBO.UCPThvacOutConfig_IO_Spec4_IsAvailable)
                {
                    ucHvac2PF3.BindData(currentBO.UCPThvacOutConfig_IO_Spec4.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item54), "UCPThvacOutConfig_Item54",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item64), "UCPThvacOutConfig_Item64",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24), "UCPThvacOutConfig_Item24",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item44), "UCPThvacOutConfig_Item44",
                                        setDefaultValuesF3);
                }


                visible = currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig35, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig36, visible);
                if (visible && currentBO.UCPThvacOutConfig_IO_Spec4_IsAvailable)
                {
                    // Uses the suffix-4 items, with Item64 adjusted through SetItem6xValue against
                    // ucHvacFanF3.Stage1_Max and with Stage_Count3 passed as its stage count.
                    ucHvacFanF3.BindData(currentBO.UCPThvacOutConfig_IO_Spec4.ToString(),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item24), "UCPThvacOutConfig_Item24",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item24_NullValue),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count3),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item44),
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item54), "UCPThvacOutConfig_Item54",
                                         WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item64,
                                                                     ucHvacFanF3.Stage1_Max), "UCPThvacOutConfig_Item64",
                                         Convert.ToString(currentBO.UCPThvacOutConfig_Item74), "UCPThvacOutConfig_Item74",
                                         setDefaultValuesF3);
                }
            }
            #endregion
        }

        /// <summary>
        /// Binds the analog outputs Y1 and Y2 from the type-5 and type-6 properties and the items
        /// with suffixes 5 and 6. Y1 has a 2P and a 3P variant, each bound only when visible and
        /// IO_Spec5 is available. bindY1 gates the whole Y1 section, while bindY2 gates only Y2's
        /// 2P binding.
        /// </summary>
        private void BindY1_2(CylenorDL110MRConfigurationBusiness currentBO,
                                    bool bindY1, bool bindY2,
                                    bool setDefaultValuesY1, bool setDefaultValuesY2)
        {
            bool visible;

            #region Y1
            if (bindY1 && currentBO.UCPThvacOutConfig_Output_Type5_IsAvailable)
            {
                visible = currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig43, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig44, visible);
                if (visible && currentBO.UCPThvacOutConfig_IO_Spec5_IsAvailable)
                {
                    ucHvac2PY1.BindData(currentBO.UCPThvacOutConfig_IO_Spec5.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item55), "UCPThvacOutConfig_Item55",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item65), "UCPThvacOutConfig_Item65",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25), "UCPThvacOutConfig_Item25",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item45), "UCPThvacOutConfig_Item45",
                                        setDefaultValuesY1);
                }

                // Recomputed for the 3P variant, so the 2P and 3P row groups of Y1 are switched
                // independently by Output_Type5.
                visible = currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig45, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig46, visible);
                if (visible && currentBO.UCPThvacOutConfig_IO_Spec5_IsAvailable)
                {
                    // The 3P control takes the same suffix-5 items as the 2P control, plus
                    // Calib_Function5.
                    ucHvac3PY1.BindData(currentBO.UCPThvacOutConfig_IO_Spec5.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item55), "UCPThvacOutConfig_Item55",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item65), "UCPThvacOutConfig_Item65",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25), "UCPThvacOutConfig_Item25",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item45), "UCPThvacOutConfig_Item45",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Calib_Function5), setDefaultValuesY1);
                }
            }
            #endregion

            #region Y2
            // Y2 is handled whenever Output_Type6 is available, even when bindY2 is false.
            if (currentBO.UCPThvacOutConfig_Output_Type6_IsAvailable)
            {
                // Unlike F1 to F3, this dropdown shows Output_Type6 directly rather than a usage
                // property.
                WebUtilities.SelectValue(ddlHvacOutConfig5, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type6));
                // With edit permission, Y2's type dropdown is disabled while Y1 is HOT_3P and
                // enabled for any other Y1 type.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission))
                    ddlHvacOutConfig5.Enabled = !currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P));

                // Y2 has only a 2P variant here, so its rows follow Output_Type6 being HOT_2P.
                visible = currentBO.UCPThvacOutConfig_Output_Type6.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig53, visible);
                WebUtilities.InitControlInternalDependencies(this.trGruppeHvacOutConfig54, visible);

                if (bindY2 && visible && currentBO.UCPThvacOutConfig_IO_Spec6_IsAvailable)
                {
                    ucHvac2PY2.BindData(currentBO.UCPThvacOutConfig_IO_Spec6.ToString(),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item56), "UCPThvacOutConfig_Item56",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item66), "UCPThvacOutConfig_Item66",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item26), "UCPThvacOutConfig_Item26",
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item26_NullValue),
                                        Convert.ToString(currentBO.UCPThvacOutConfig_Item46), "UCPThvacOutConfig_Item46",
                                        setDefaultValuesY2);
                }
            }
            #endregion
        }
        #endregion
    }
}
