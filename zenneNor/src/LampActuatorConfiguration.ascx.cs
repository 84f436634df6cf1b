/*
 * Edits a lamp actuator configuration business object that is kept in
 * EnvironmentHelper.Session.CurrentBusinessObject, and shows it across tabbed controls.
 * BindDataMain sets the captions and calls BindDataRefresh, which loads the object through
 * LampActuatorConfigurationBusiness.Get, writes the returned session and application state back,
 * and rebinds everything through BindData(true). That rebind first applies per-field access
 * permissions, then copies values, then narrows enablement by function entities, and finally
 * decides which tabs stay visible. Save copies permitted control values back in SaveState,
 * validates, writes the object and logs each step to ucProtocol. Postback handlers rerun parts of
 * this chain when the function, command option, NV type, heartbeat or timeout preset changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using AjaxControlToolkit;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Controls are protected fields so the markup can bind them. Every method reads the business
    /// object from the session again instead of keeping it in a field of the control.
    /// </summary>
    public class LampActuatorConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Raised by BindDataRefresh after the object has been reloaded into the session and the
        /// state bar bound, so a subscriber can recompute save permission from the new data; empty
        /// EventArgs are passed.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Remembered by tcMain_ActiveTabChanged and reapplied on later calls; it is not kept in
        /// ViewState, so each new control instance starts with null.
        /// </summary>
        private TabPanel _activeTab = null;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeDimmen1;
        protected Label lGruppeDimmen;
        protected HtmlTableRow trGruppeDimmen2;
        protected Label lFadeTimeInfo;
        protected HtmlTableRow trGruppeDimmen3;
        protected HtmlTableRow trGruppeDimmen4;
        protected Label lFadeTime;
        protected TextBox txtFadeTime;
        protected Label lFadeTimeSufix;
        protected TabPanel t7;
        protected HtmlTable tbl7;
        protected HtmlTableRow trGruppePriority1;
        protected Label lGruppePriority;
        protected HtmlTableRow trGruppePriority2;
        protected Label lPriority;
        protected DropDownList ddlPriority;
        protected HtmlTableRow trGruppePriority3;
        protected RadioButtonList rblCmdSpec;
        protected DropDownList ddlCmdSpec1;
        protected DropDownList ddlCmdSpec2;
        protected HtmlTableRow trGruppePriority4;
        protected HtmlTableRow trGruppeNviLAPrimaryChange1;
        protected Label lGruppeNviLAPrimaryChange;
        protected HtmlTableRow trGruppeNviLAPrimaryChange2;
        protected Label lNviLAPrimaryTyp;
        protected DropDownList ddlNviLAPrimaryTyp;
        protected HtmlTableRow trGruppeNviLAPrimaryChange3;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary1;
        protected Label lGruppeHeartbeat;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary2;
        protected CheckBox cbHeartbeatNviLAPrimary;
        protected TextBox txtHeartbeatNviLAPrimary;
        protected Label lHeartbeatNviLAPrimarySufix;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary3;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary4;
        protected Label lTimeoutValueInfo;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary5;
        protected Label lTimeoutValue;
        protected DropDownList ddlTimeoutValue;
        protected HtmlTableRow trGruppeHeartbeatNviLAPrimary6;
        protected Label lTimeoutValueRaw;
        protected TextBox txtTimeoutValue1;
        protected TextBox txtTimeoutValue2;
        protected TextBox txtTimeoutValue3;
        protected TextBox txtTimeoutValue4;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Lazily built from tcMain.Tabs with WebUtilities.ConvertTabsToDictionary and cached in
        /// ViewState so it round-trips with the page. InitTabsAccessPermission overwrites it with
        /// the result of HideTabs, and assigning null removes the entry so the next read rebuilds
        /// it.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The getter and setter must use the same key, or a cached value would never be
                // found or cleared.
                string viewStateKey = "LampActuatorConfiguration_CopyDataGroups";
                Dictionary<string, string> list = ViewState[viewStateKey] as Dictionary<string, string>;
                if (list == null)
                {
                    // Only reached when ViewState holds no dictionary, for example after
                    // InitLanguage has cleared it; the tabs present at that moment decide the
                    // contents.
                    list = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[viewStateKey] = list;
                }
                return list;
            }
            set
            {
                string viewStateKey = "LampActuatorConfiguration_CopyDataGroups";
                if (value == null)
                {
                    ViewState.Remove(viewStateKey);
                }
                else
                {
                    ViewState[viewStateKey] = value;
                }
            }
        }

        /// <summary>
        /// Joins the four raw timeout boxes into one comma-separated string, so boxes holding 1, 2,
        /// 3 and 4 give "1,2,3,4". InitTimeoutValue matches ddlTimeoutValue items against this
        /// form, and the setter splits such a string back.
        /// </summary>
        private string TimeoutValue
        {
            get
            {
                return txtTimeoutValue1.Text + "," + txtTimeoutValue2.Text + "," + txtTimeoutValue3.Text + "," + txtTimeoutValue4.Text;
            }
            set
            {
                List<string> timeout = BusinessUtilities.ConvertCommaSeparatedValuesToList(value);
                // A string that does not split into exactly four parts leaves all four boxes
                // unchanged, so a malformed value never half-fills them.
                if (timeout.Count.Equals(4))
                {
                    txtTimeoutValue1.Text = timeout[0];
                    txtTimeoutValue2.Text = timeout[1];
                    txtTimeoutValue3.Text = timeout[2];
                    txtTimeoutValue4.Text = timeout[3];
                }
            }
        }

        /// <summary>
        /// Sets every caption from LanguageManager message keys and re-initialises the
        /// language-dependent lists. Clearing CopyDataGroups first forces a rebuild on its next
        /// read. BindDataMain passes false because BindDataRefresh binds the state bar later
        /// anyway.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            CopyDataGroups = null;

            if (initItemsFilter)
            {
                // The state bar is shown only when its BindData returns true.
                ucStateBar.Visible = ucStateBar.BindData();
            }

            // tValteVelFunction.HeaderText is read only after tcMain has been processed by
            // InitLanguageOfControl, whose result is handed to the protocol control.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

            lGruppeDimmen.Text = lPriority.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"), "");
            // The non-breaking spaces are appended only to the group caption and not to the other
            // label set in the same statement.
            lGruppeDimmen.Text += "&nbsp;&nbsp;";
            lFadeTimeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            lFadeTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), "");
            lFadeTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            lGruppePriority.Text = lPriority.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), "");
            lGruppePriority.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlPriority, false);

            LanguageManager.InitLanguageOfControl(rblCmdSpec, false);
            LanguageManager.InitLanguageOfControl(ddlCmdSpec1, false);
            LanguageManager.InitLanguageOfControl(ddlCmdSpec2, false);

            lGruppeNviLAPrimaryChange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            lGruppeNviLAPrimaryChange.Text += "&nbsp;&nbsp;";
            lNviLAPrimaryTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", true), "");

            lGruppeHeartbeat.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            lGruppeHeartbeat.Text += "&nbsp;&nbsp;";
            cbHeartbeatNviLAPrimary.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("68", true), "");
            lHeartbeatNviLAPrimarySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            lTimeoutValueInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), "");
            // Rebuilds the timeout preset items in the current language for the type selected in
            // ddlNviLAPrimaryTyp, then reselects the entry that matches the four raw boxes.
            InitTimeoutValue();
            lTimeoutValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), "");
            lTimeoutValueRaw.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), "");
        }

        /// <summary>
        /// Entry point for a first load. It logs the plug-in start, sets the captions without
        /// binding the state bar, and then reads the data through BindDataRefresh.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// Reloads the business object and rebinds the whole control. The protocol is updated
        /// before and after reading, so if Get throws, the start entry is already shown and the
        /// completion entry is never added.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // Get takes these objects by ref and may replace them. Copying them to locals and
            // writing them back afterwards keeps EnvironmentHelper in step with whatever Get
            // returns. The discrepancies state and the filter start as null and empty and are then
            // taken from Get's output.
            object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string currentFilter = string.Empty;

            EnvironmentHelper.Session.CurrentBusinessObject = LampActuatorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams,
                                                                                        EnvironmentHelper.Application.CurrentPlugInConfigData,
                                                                                        ref currentBaseTechApplication, ref currentBaseTechSession,
                                                                                        ref entitiesDiscrepanciesState,
                                                                                        ref currentFilter,
                                                                                        EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = currentFilter;

            // Runs before the state bar, the save-permission event and BindData(true), which apply
            // the newly loaded object's permissions to these controls.
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            ucStateBar.Visible = ucStateBar.BindData();

            // Raised only when a handler is attached. The reloaded object is already stored in the
            // session at this point, so the handler sees the new data.
            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }

            // Passing true makes BindData run WebUtilities.ProcessBrokenRules after binding.
            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Central rebind used after loading, importing and saving. Permissions come first because
        /// the function checks that follow only ever disable a control that is still enabled, so
        /// they must start from the permission state. Tab access is evaluated last, after every row
        /// has been shown or hidden. Save passes false.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            LampActuatorConfigurationBusiness currentBO = (LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();
            BindData(currentBO);
            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            }

            // The function selector is bound only when the configuration state is available, using
            // its string form and its own access permission.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        private void BindData(LampActuatorConfigurationBusiness currentBO)
        {
            InitControlsAccessPermission(currentBO);
        }

        /// <summary>
        /// Copies each value that the object reports as available into its control and leaves the
        /// controls of unavailable values as they were. It then narrows enablement in
        /// InitControlsFunctionRelatedAccess. Called from BindData and when the selected function
        /// changes to any state other than 255.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            LampActuatorConfigurationBusiness currentBO = (LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            string temp = string.Empty;

            if (currentBO.UCPTfadeTime_IsAvailable)
            {
                txtFadeTime.Text = Convert.ToString(currentBO.UCPTfadeTime);
            }

            if (currentBO.NviLAPrimary__UCPTpriority_IsAvailable)
            {
                WebUtilities.SelectValue(ddlPriority, Convert.ToString(currentBO.NviLAPrimary__UCPTpriority));
            }

            if (currentBO.NviLAPrimary__UCPTcmdSpec_Use_IsAvailable)
            {
                WebUtilities.SelectValue(rblCmdSpec, Convert.ToString(currentBO.NviLAPrimary__UCPTcmdSpec_Use));
            }

            // BindCmdSpecIndex must come after rblCmdSpec is selected, because its switch reads
            // rblCmdSpec.SelectedValue.
            BindCmdSpecIndex(currentBO);

            // "60" is the heartbeat text used when no receive time is available. In that case the
            // checkbox keeps its current state.
            temp = "60";
            if (currentBO.NviLAPrimary__UCPTmaxRcvTime_IsAvailable)
            {
                temp = Convert.ToString(currentBO.NviLAPrimary__UCPTmaxRcvTime);
                // The heartbeat counts as on unless the stored value equals the object's null
                // marker. The comparison is made on their string forms.
                cbHeartbeatNviLAPrimary.Checked = (!temp.Equals(currentBO.NviLAPrimary__UCPTmaxRcvTime_NullValue.ToString()));
            }
            // The value is shown only while the box is checked, so an unchecked heartbeat clears
            // the text even when a value was read.
            BindHeartbeatNviLAPrimary(temp);

            if (currentBO.NviLAPrimary__UCPTtimeoutValue1_IsAvailable)
            {
                txtTimeoutValue1.Text = Convert.ToString(currentBO.NviLAPrimary__UCPTtimeoutValue1);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue2_IsAvailable)
            {
                txtTimeoutValue2.Text = Convert.ToString(currentBO.NviLAPrimary__UCPTtimeoutValue2);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue3_IsAvailable)
            {
                txtTimeoutValue3.Text = Convert.ToString(currentBO.NviLAPrimary__UCPTtimeoutValue3);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue4_IsAvailable)
            {
                txtTimeoutValue4.Text = Convert.ToString(currentBO.NviLAPrimary__UCPTtimeoutValue4);
            }
            // Reselects ddlTimeoutValue after all four boxes are filled, so the preset matches the
            // loaded raw values.
            InitTimeoutValue();

            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Each control can only be disabled here. The function-entity check runs only if the
        /// control is still enabled after the permission pass, so a control disabled by permission
        /// stays disabled whatever the function allows.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(LampActuatorConfigurationBusiness currentBO)
        {
            if (txtFadeTime.Enabled) { txtFadeTime.Enabled = currentBO.UCPTfadeTime_FunctionEntity.AccessEnabled; }

            if (ddlPriority.Enabled) { ddlPriority.Enabled = currentBO.NviLAPrimary__UCPTpriority_FunctionEntity.AccessEnabled; }

            if (rblCmdSpec.Enabled) { rblCmdSpec.Enabled = currentBO.NviLAPrimary__UCPTcmdSpec_Use_FunctionEntity.AccessEnabled; }
            // Reapplies the index dropdowns' permission and selection now that rblCmdSpec's
            // enablement may have changed.
            BindCmdSpecIndex(currentBO);

            if (ddlNviLAPrimaryTyp.Enabled) { ddlNviLAPrimaryTyp.Enabled = currentBO.NviLAPrimary__SCPTnvTypeListe_FunctionEntity.AccessEnabled; }

            if (cbHeartbeatNviLAPrimary.Enabled) { cbHeartbeatNviLAPrimary.Enabled = currentBO.NviLAPrimary__UCPTmaxRcvTime_FunctionEntity.AccessEnabled; }
            // Rebinding with the current text derives the text box's state from the checkbox that
            // was just narrowed, and keeps its value while the box is checked.
            BindHeartbeatNviLAPrimary(txtHeartbeatNviLAPrimary.Text); 

            InitControlsFunctionRelatedAccess_TimeoutValue(currentBO);
        }

        private void InitControlsAccessPermission(LampActuatorConfigurationBusiness currentBO)
        {
        }

        /// <summary>
        /// Applies each field's access permission to its control, then shows or hides the
        /// surrounding group rows depending on whether any control in the group is visible. For
        /// example, if ddlPriority is hidden but rblCmdSpec is visible, trGruppePriority2 is hidden
        /// while trGruppePriority1 and trGruppePriority4 stay shown.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(LampActuatorConfigurationBusiness currentBO)
        {
            //Dimming
            WebUtilities.InitControlAccessPermission(txtFadeTime, currentBO.UCPTfadeTime_AccessPermission);
            bool hasContent = WebUtilities.IsVisibleByAccessPermission(txtFadeTime);
            // All four dimming rows follow txtFadeTime alone.
            WebUtilities.InitControlAccessPermission(trGruppeDimmen1, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeDimmen2, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeDimmen3, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeDimmen4, hasContent);

            WebUtilities.InitControlAccessPermission(ddlPriority, currentBO.NviLAPrimary__UCPTpriority_AccessPermission);
            hasContent = WebUtilities.IsVisibleByAccessPermission(ddlPriority);
            WebUtilities.InitControlAccessPermission(trGruppePriority2, hasContent);
            WebUtilities.InitControlAccessPermission(rblCmdSpec, currentBO.NviLAPrimary__UCPTcmdSpec_Use_AccessPermission);
            // The index dropdowns' permission must be applied before the next line tests whether
            // ddlCmdSpec1 is visible.
            InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(currentBO);
            // The group's header and footer rows stay shown while any of the priority, use or
            // index controls is visible.
            hasContent = hasContent || WebUtilities.IsVisibleByAccessPermission(rblCmdSpec) || WebUtilities.IsVisibleByAccessPermission(ddlCmdSpec1); 
            WebUtilities.InitControlAccessPermission(trGruppePriority1, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppePriority4, hasContent);

            //Datenpunkt NviLAPrimary
            WebUtilities.InitControlAccessPermission(ddlNviLAPrimaryTyp, currentBO.NviLAPrimary__SCPTnvTypeListe_AccessPermission);
            hasContent = WebUtilities.IsVisibleByAccessPermission(ddlNviLAPrimaryTyp);
            WebUtilities.InitControlAccessPermission(trGruppeNviLAPrimaryChange1, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeNviLAPrimaryChange2, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeNviLAPrimaryChange3, hasContent);

            // The timeout rows are handled in
            // InitFunctionRelatedControlsAccessPermission_TimeoutValue, so these first three
            // heartbeat rows depend only on the checkbox.
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviLAPrimary, currentBO.NviLAPrimary__UCPTmaxRcvTime_AccessPermission);
            hasContent = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviLAPrimary);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary1, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary2, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary3, hasContent);
            InitFunctionRelatedControlsAccessPermission_TimeoutValue(currentBO);
        }

        /// <summary>
        /// Clears the session list of tabs hidden by permission, then lets WebUtilities decide each
        /// tab's access from its table. The rows named in the ignore list are skipped; that list is
        /// empty for tbl3 and tbl7 and comes from the function control for its own tab.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            List<string> ignoreRows = new List<string>();

            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);

            WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreRows);

            WebUtilities.InitTabsAccessPermission(t7, tbl7, ignoreRows);
            // Internal-dependency handling is applied to t7 alone, after its access check.
            WebUtilities.InitTabsByInternalDependencies(t7, false);

            // The active tab is chosen before hiding, and HideTabs' return value replaces any
            // cached CopyDataGroups.
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Applies imported XML values to the session object, fetches the function entities again
        /// for its configuration state, and rebinds with broken-rule processing. Null or empty
        /// input does nothing, not even a rebind.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                LampActuatorConfigurationBusiness currentBO = (LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                // Passes false, unlike the function-change handler, which passes true and then
                // converts NV types.
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                BindData(true);
            }
        }

        /// <summary>
        /// Logs the copy result and shows message 34. When any copied entity reported errors, it
        /// activates the protocol tab and shows message 35 instead.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            string messageKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                messageKey = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageKey, true), ""));
        }

        /// <summary>
        /// The text box takes the checkbox's access permission and can only be enabled while the
        /// box is checked. Its text is value when checked and empty otherwise; the checkbox handler
        /// passes "60", so checking the box shows 60.
        /// </summary>
        private void BindHeartbeatNviLAPrimary(string value)
        {
            WebUtilities.InitControlAccessPermission(txtHeartbeatNviLAPrimary, cbHeartbeatNviLAPrimary);
            if (txtHeartbeatNviLAPrimary.Enabled)
            {
                txtHeartbeatNviLAPrimary.Enabled = cbHeartbeatNviLAPrimary.Checked;
            }
            
            txtHeartbeatNviLAPrimary.Text = (cbHeartbeatNviLAPrimary.Checked ? value : string.Empty);
        }

        /// <summary>
        /// Keeps the two index dropdowns consistent with rblCmdSpec. With option 1, ddlCmdSpec1
        /// shows the stored index and ddlCmdSpec2 is disabled at 15. Option 2 is the reverse. Any
        /// other value, including 0 or no selection, disables both and sets both to 15.
        /// </summary>
        private void BindCmdSpecIndex(LampActuatorConfigurationBusiness currentBO)
        {
            InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(currentBO);
            // The function check only narrows. If permission already disabled ddlCmdSpec1, both
            // lists keep what the permission pass left.
            if(ddlCmdSpec1.Enabled)
            {
                ddlCmdSpec1.Enabled = ddlCmdSpec2.Enabled = currentBO.NviLAPrimary__UCPTcmdSpec_Index_FunctionEntity.AccessEnabled;
            }
            
            switch (rblCmdSpec.SelectedValue)
            {
                case "1":
                    ddlCmdSpec2.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, Convert.ToString(currentBO.NviLAPrimary__UCPTcmdSpec_Index));
                    WebUtilities.SelectValue(ddlCmdSpec2, "15");
                    break;
                case "2":
                    ddlCmdSpec1.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, "15");
                    WebUtilities.SelectValue(ddlCmdSpec2, Convert.ToString(currentBO.NviLAPrimary__UCPTcmdSpec_Index));
                    break;
                default:
                    ddlCmdSpec1.Enabled = ddlCmdSpec2.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, "15");
                    WebUtilities.SelectValue(ddlCmdSpec2, "15");
                    break;
            }

            // The NV type list is fetched again with true for any option other than "0", so the
            // offered types follow the radio choice. An empty SelectedValue also counts as not
            // "0".
            currentBO.FetchLNS_NviLAPrimary__SCPTnvTypeListe(!(rblCmdSpec.SelectedValue.Equals("0")), true);
            WebUtilities.BindDropDownListBasedOnChangeableNVType(ddlNviLAPrimaryTyp, currentBO.NviLAPrimary__SCPTnvTypeListe);
            // Only an available type list gets a selection and a timeout rebind, since the timeout
            // presets depend on the selected type.
            if(currentBO.NviLAPrimary__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNviLAPrimaryTyp, currentBO.NviLAPrimary__SCPTnvType);
                InitTimeoutValue();
            }
        }

        /// <summary>
        /// ddlCmdSpec2 copies ddlCmdSpec1's permission, and trGruppePriority3 is shown only when
        /// ddlCmdSpec1 is visible.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(LampActuatorConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(ddlCmdSpec1, currentBO.NviLAPrimary__UCPTcmdSpec_Index_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlCmdSpec2, ddlCmdSpec1);
            WebUtilities.InitControlAccessPermission(trGruppePriority3, WebUtilities.IsVisibleByAccessPermission(ddlCmdSpec1));
        }

        /// <summary>
        /// A raw timeout box stays enabled only if the permission pass enabled it, its function
        /// entity allows it, and the heartbeat is checked. ddlTimeoutValue follows the first box's
        /// result; when that box is already disabled, the dropdown is left unchanged.
        /// </summary>
        private void InitControlsFunctionRelatedAccess_TimeoutValue(LampActuatorConfigurationBusiness currentBO)
        { 
            if (txtTimeoutValue1.Enabled)
            {
                txtTimeoutValue1.Enabled = ddlTimeoutValue.Enabled = currentBO.NviLAPrimary__UCPTtimeoutValue1_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue1.Enabled)
                {
                    txtTimeoutValue1.Enabled = ddlTimeoutValue.Enabled = cbHeartbeatNviLAPrimary.Checked;
                }
            }
            if (txtTimeoutValue2.Enabled)
            {
                txtTimeoutValue2.Enabled = currentBO.NviLAPrimary__UCPTtimeoutValue2_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue2.Enabled) { txtTimeoutValue2.Enabled = cbHeartbeatNviLAPrimary.Checked; }
            }
            if (txtTimeoutValue3.Enabled)
            {
                txtTimeoutValue3.Enabled = currentBO.NviLAPrimary__UCPTtimeoutValue3_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue3.Enabled) { txtTimeoutValue3.Enabled = cbHeartbeatNviLAPrimary.Checked; }
            }
            if (txtTimeoutValue4.Enabled)
            {
                txtTimeoutValue4.Enabled = currentBO.NviLAPrimary__UCPTtimeoutValue4_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue4.Enabled) { txtTimeoutValue4.Enabled = cbHeartbeatNviLAPrimary.Checked; }
            }
        }

        /// <summary>
        /// The preset dropdown takes the first box's permission. All three timeout rows stay shown
        /// while at least one of the four boxes is visible.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission_TimeoutValue(LampActuatorConfigurationBusiness currentBO)
        { 
            WebUtilities.InitControlAccessPermission(txtTimeoutValue1, currentBO.NviLAPrimary__UCPTtimeoutValue1_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue2, currentBO.NviLAPrimary__UCPTtimeoutValue2_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue3, currentBO.NviLAPrimary__UCPTtimeoutValue3_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue4, currentBO.NviLAPrimary__UCPTtimeoutValue4_AccessPermission); 
            WebUtilities.InitControlAccessPermission(ddlTimeoutValue, txtTimeoutValue1);
            bool hasContent = WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue1) ||
                                WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue2) ||
                                WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue3) ||
                                WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue4);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary4, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary5, hasContent);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLAPrimary6, hasContent);
        }

        /// <summary>
        /// Rebuilds ddlTimeoutValue's items for the NV type currently selected, then selects the
        /// item equal to the joined raw boxes. It must run after both the boxes and
        /// ddlNviLAPrimaryTyp have been set.
        /// </summary>
        private void InitTimeoutValue()
        {
            LanguageManager.InitLanguageOfControl(ddlTimeoutValue, false, true, ddlNviLAPrimaryTyp.SelectedValue);
            WebUtilities.SelectValue(ddlTimeoutValue, TimeoutValue, true);

            InitInternalDependenciesTimeoutValue();
        }

        private void InitInternalDependenciesTimeoutValue()
        {
            // isInvalid is true when the dropdown's selected value is empty or whitespace. It
            // drives the raw-value row through InitControlInternalDependencies.
            bool isInvalid = string.IsNullOrWhiteSpace(ddlTimeoutValue.SelectedValue);
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviLAPrimary6, isInvalid);
        }

        /// <summary>
        /// Copies control values back only for fields whose permission is Save; all other fields
        /// keep their loaded values. The conversions throw on non-numeric or out-of-range text, for
        /// example "300" in a timeout box overflows Convert.ToByte, and the exception propagates
        /// out of Save.
        /// </summary>
        private void SaveState()
        {
            LampActuatorConfigurationBusiness currentBO = (LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            //Dimming
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToLampActuatorFunction(ucValteVelFunction.SelectedValue);
            }
            if (currentBO.UCPTfadeTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTfadeTime = Convert.ToSingle(txtFadeTime.Text);
            }

            if (currentBO.NviLAPrimary__UCPTpriority_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviLAPrimary__UCPTpriority = Convert.ToByte(ddlPriority.SelectedValue);
            }
            if (currentBO.NviLAPrimary__UCPTcmdSpec_Use_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviLAPrimary__UCPTcmdSpec_Use = Convert.ToByte(rblCmdSpec.SelectedValue);
            }
            if (currentBO.NviLAPrimary__UCPTcmdSpec_Index_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The switch reads the use value as it now stands on the object. Option 1 takes
                // ddlCmdSpec1, option 2 takes ddlCmdSpec2, and anything else stores 15, which
                // matches what BindCmdSpecIndex displays.
                switch (currentBO.NviLAPrimary__UCPTcmdSpec_Use)
                {
                    case 1:
                        currentBO.NviLAPrimary__UCPTcmdSpec_Index = Convert.ToByte(ddlCmdSpec1.SelectedValue);
                        break;
                    case 2:
                        currentBO.NviLAPrimary__UCPTcmdSpec_Index = Convert.ToByte(ddlCmdSpec2.SelectedValue);
                        break;
                    default:
                        currentBO.NviLAPrimary__UCPTcmdSpec_Index = 15;
                        break;
                }
            }

            if (currentBO.NviLAPrimary__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.ChangeNviLAPrimaryType(ddlNviLAPrimaryTyp.SelectedValue);
            }

            if (currentBO.NviLAPrimary__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked heartbeat stores the object's null marker instead of the text box
                // value, and BindFunctionRelatedData later reads that marker back as unchecked.
                currentBO.NviLAPrimary__UCPTmaxRcvTime = (cbHeartbeatNviLAPrimary.Checked ? Convert.ToInt32(txtHeartbeatNviLAPrimary.Text) : currentBO.NviLAPrimary__UCPTmaxRcvTime_NullValue);
            }

            if (currentBO.NviLAPrimary__UCPTtimeoutValue1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            { 
                currentBO.NviLAPrimary__UCPTtimeoutValue1 = Convert.ToByte(txtTimeoutValue1.Text);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            { 
                currentBO.NviLAPrimary__UCPTtimeoutValue2 = Convert.ToByte(txtTimeoutValue2.Text);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            { 
                currentBO.NviLAPrimary__UCPTtimeoutValue3 = Convert.ToByte(txtTimeoutValue3.Text);
            }
            if (currentBO.NviLAPrimary__UCPTtimeoutValue4_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            { 
                currentBO.NviLAPrimary__UCPTtimeoutValue4 = Convert.ToByte(txtTimeoutValue4.Text);
            } 
        }

        /// <summary>
        /// Copies the form into the object and validates it. If rules are broken, it rebinds
        /// without broken-rule processing and throws ValtevelFachException with the rule messages,
        /// so nothing is written. Otherwise it writes through the business object, logs the written
        /// entities and rebinds.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!((LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // Errors from this rebind are swallowed, so the validation exception below is
                // thrown even if rebinding fails.
                try { BindData(false); }
                catch { }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            try
            {
                // Save may replace the session object through ref. It is stored back only when
                // Save returns normally.
                object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            }
            catch (Exception runtimeException)
            {
                // Write failures are logged to the protocol before being rethrown to the caller.
                LanguageManager.UpdateProtocol(runtimeException);
                ucProtocol.BindData();
                throw runtimeException;
            }

            LanguageManager.UpdateProtocol(((LampActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            BindData(false);
        }

        /// <summary>
        /// Registers client-side text box scripts for the numeric fields on each load while a lamp
        /// actuator object is in the session; only the heartbeat box gets true. Errors are shown in
        /// an info box instead of failing the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LampActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LampActuatorConfigurationBusiness;
                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtFadeTime, "UCPTfadeTime", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviLAPrimary, "NviLAPrimary__UCPTmaxRcvTime", true, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue1, "NviLAPrimary__UCPTtimeoutValue1", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue2, "NviLAPrimary__UCPTtimeoutValue2", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue3, "NviLAPrimary__UCPTtimeoutValue3", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue4, "NviLAPrimary__UCPTtimeoutValue4", false, Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// On the first call the new active tab is looked up by ID and remembered; later calls on
        /// the same instance force that remembered tab back as active.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (_activeTab == null)
                {
                    int tabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (tabIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[tabIndex];
                    }
                }
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Reapplies permissions, converts the selector value to a configuration state, fetches the
        /// function entities with true, and converts the NV types. For state 255 only enablement is
        /// narrowed again over the current values; any other state also rebinds the values.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                LampActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LampActuatorConfigurationBusiness;
                if (currentBO != null)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);
                    byte configurationState = BusinessEnums.ToLampActuatorFunction(ucValteVelFunction.SelectedValue);
                    BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(configurationState, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter), currentBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    if (configurationState.Equals((byte)255))
                    {
                        InitControlsFunctionRelatedAccess(currentBO);
                    }
                    else
                    {
                        BindFunctionRelatedData();
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Re-syncs the index dropdowns and the NV type list when the option changes.
        /// </summary>
        protected void rblCmdSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindCmdSpecIndex(EnvironmentHelper.Session.CurrentBusinessObject as LampActuatorConfigurationBusiness);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Applies the type change to the object at once and rebuilds the timeout presets for the
        /// new type. Without Save permission the selection change is not applied.
        /// </summary>
        protected void ddlNviLAPrimaryTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LampActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LampActuatorConfigurationBusiness;
                if (currentBO.NviLAPrimary__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    string selectedNVType = ddlNviLAPrimaryTyp.SelectedValue;
                    currentBO.ChangeNviLAPrimaryType(selectedNVType);
                    InitTimeoutValue();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Checking the box fills the heartbeat text with 60 and unchecking clears it. The timeout
        /// boxes then get their permissions and function enablement reapplied, because they follow
        /// the checkbox.
        /// </summary>
        protected void cbHeartbeatNviLAPrimary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LampActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LampActuatorConfigurationBusiness;
                BindHeartbeatNviLAPrimary("60");
                InitFunctionRelatedControlsAccessPermission_TimeoutValue(currentBO);
                InitControlsFunctionRelatedAccess_TimeoutValue(currentBO);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Writes the chosen preset's comma-separated value into the four raw boxes. A value that
        /// does not split into four parts leaves them unchanged, yet the raw row's dependency is
        /// still evaluated again.
        /// </summary>
        protected void ddlTimeoutValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TimeoutValue = ddlTimeoutValue.SelectedValue;
                InitInternalDependenciesTimeoutValue();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
