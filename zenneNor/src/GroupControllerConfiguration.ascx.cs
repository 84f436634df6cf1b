/*
 * Drives an ASP.NET user control that shows and edits one group controller's configuration. That
 * configuration is a GroupControllerConfigurationBusiness object held in
 * EnvironmentHelper.Session.CurrentBusinessObject, which each method reads again instead of
 * keeping a local copy. BindDataMain or BindDataRefresh loads the object. BindData then sets row
 * and control access from the object's permissions, narrows it by the function entities, fills the
 * controls and finally hides tabs. Postback handlers for the function selector, command spec
 * choice, value type, heartbeat checkbox and timeout preset each re-run the matching part of that
 * chain. Save copies permitted values back, validates, writes through the object, logs each phase
 * to the protocol control and rebinds.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;
using static zenneNor.Enums;
using static zenneNor.Business.BusinessEnums;

namespace zenneNor
{
    /// <summary>
    /// Its protected fields are the markup controls: tabs, tables and rows are shown or hidden by
    /// permission, and the inputs are bound from and saved to the business object.
    /// </summary>
    public class GroupControllerConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Tab resolved in tcMain_ActiveTabChanged; as an instance field of a user control it
        /// starts null on each request, so the handler looks it up every time.
        /// </summary>
        private TabPanel _activeTab;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeAllgemein1;
        protected Label lGruppeAllgemein;
        protected HtmlTableRow trGruppeAllgemein2;
        protected Label lDelayTime;
        protected TextBox txtDelayTime;
        protected Label lDelayTimeSufix;
        protected HtmlTableRow trGruppeAllgemein3;
        protected Label lRndDelay;
        protected DropDownList ddlRndDelay;
        protected TabPanel t3;
        protected HtmlTable tbl3;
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
        protected HtmlTableRow trGruppeNviLGValueChange1;
        protected Label lGruppeNviLGValueChange;
        protected HtmlTableRow trGruppeNviLGValueChange2;
        protected Label lNviLGValueTyp;
        protected DropDownList ddlNviLGValueTyp;
        protected HtmlTableRow trGruppeNviLGValueChange3;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue1;
        protected Label lGruppeHeartbeat;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue2;
        protected CheckBox cbHeartbeatNviLGValue;
        protected TextBox txtHeartbeatNviLGValue;
        protected Label lHeartbeatNviLGValueSufix;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue3;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue4;
        protected Label lTimeoutValueInfo;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue5;
        protected Label lTimeoutValue;
        protected DropDownList ddlTimeoutValue;
        protected HtmlTableRow trGruppeHeartbeatNviLGValue6;
        protected Label lTimeoutValueRaw;
        protected TextBox txtTimeoutValue1;
        protected TextBox txtTimeoutValue2;
        protected TextBox txtTimeoutValue3;
        protected TextBox txtTimeoutValue4;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Raised by BindDataRefresh once the new business object and state bar are in place, so a
        /// listener can re-evaluate whether saving is allowed.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Tab data cached in ViewState under one fixed key, so it survives postbacks;
        /// InitTabsAccessPermission replaces it with the result of hiding tabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                string stateKey = "GroupControllerConfiguration_CopyDataGroups";

                // The pattern match reads and type-checks the cached entry; a missing entry or one
                // of another type is rebuilt from the current tabs and stored for later postbacks.
                if (!(ViewState[stateKey] is Dictionary<string, string> CopyDataGroups))
                {
                    CopyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[stateKey] = CopyDataGroups;
                }

                return CopyDataGroups;
            }
            set
            {
                string stateKey = "GroupControllerConfiguration_CopyDataGroups";

                // Assigning null drops the entry, so the next read rebuilds it from tcMain.Tabs.
                if (value == null) ViewState.Remove(stateKey);
                else ViewState[stateKey] = value;
            }
        }
        /// <summary>
        /// Joins the four raw timeout boxes into one comma-separated string, e.g. boxes 1, 2, 3 and
        /// 4 give "1,2,3,4", the form compared with the items of ddlTimeoutValue.
        /// </summary>
        private string TimeoutValue
        {
            get
            {
                return txtTimeoutValue1.Text + "," + txtTimeoutValue2.Text + "," + txtTimeoutValue3.Text + "," + txtTimeoutValue4.Text;
            }
            set
            {
                List<string> timeoutValues = BusinessUtilities.ConvertCommaSeparatedValuesToList(value);

                // Only a value that splits into exactly four items is applied; "1,2,3" or a
                // five-item list leaves all four boxes unchanged.
                if (timeoutValues.Count.Equals(4))
                {
                    txtTimeoutValue1.Text = timeoutValues[0];
                    txtTimeoutValue2.Text = timeoutValues[1];
                    txtTimeoutValue3.Text = timeoutValues[2];
                    txtTimeoutValue4.Text = timeoutValues[3];
                }
            }
        }

        /// <summary>
        /// Sets every label and list text in the current language; initItemsFilter decides whether
        /// the state bar is rebound as well.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached copy groups so the next read rebuilds them from the tabs as they
            // are after relabelling.
            CopyDataGroups = null;

            // The state bar rebinds only on request, and its BindData result decides whether it is
            // shown.
            if (initItemsFilter) ucStateBar.Visible = ucStateBar.BindData();

            // InitLanguageOfControl(tcMain) runs first, and its result is handed to the protocol
            // control.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            InitLanguageValteVelFunction();

            /*GruppeAllgemein*/
            lGruppeAllgemein.Text = string.Concat(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2")), "&nbsp;&nbsp;");
            lDelayTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            lDelayTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lRndDelay.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3")) + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlRndDelay, false);

            /*GruppePriority*/
            lGruppePriority.Text = lPriority.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"));
            lGruppePriority.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlPriority, false);
            LanguageManager.InitLanguageOfControl(rblCmdSpec, false);
            LanguageManager.InitLanguageOfControl(ddlCmdSpec1, false);
            LanguageManager.InitLanguageOfControl(ddlCmdSpec2, false);

            /*GruppeNviLGValueChange*/
            lGruppeNviLGValueChange.Text = string.Concat(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5")), "&nbsp;&nbsp;");
            lNviLGValueTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", true));

            /*GruppeHeartbeatNviLGValue*/
            lGruppeHeartbeat.Text = string.Concat(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6")), "&nbsp;&nbsp;");
            cbHeartbeatNviLGValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("68", true));
            lHeartbeatNviLGValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            /*TimeoutValue*/
            lTimeoutValueInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"));
            // Reloads the preset items, whose texts depend on the selected value type, and
            // reselects the one matching the raw boxes; the raw-row labels follow.
            InitTimeoutValue();
            lTimeoutValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"));
            lTimeoutValueRaw.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"));
        }
        /// <summary>
        /// Does nothing until a GroupControllerConfigurationBusiness is in the session; then passes
        /// the tab header, the "FilterGroupType" key and the object's group type to the function
        /// selector.
        /// </summary>
        private void InitLanguageValteVelFunction()
        {
            if (EnvironmentHelper.Session.CurrentBusinessObject is GroupControllerConfigurationBusiness currentBO)
            {
                ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText, "FilterGroupType", currentBO.GroupType);
            }
        }


        /// <summary>
        /// First load: logs the plug-in start, sets texts without rebinding the state bar
        /// (BindDataRefresh rebinds it), then loads and binds the data.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(ProtocolAction.PlugInStarted);
            ucProtocol.BindData();
            InitLanguage(false);
            BindDataRefresh();
        }
        /// <summary>
        /// Reloads the business object and rebinds the whole control. Start and end are logged to
        /// the protocol, and the protocol control is rebound after each entry.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(ProtocolAction.StartReading);
            ucProtocol.BindData();

            /* Get Business */
            object currentApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object currentSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            var currentEntitiesDiscrepancies = default(EntitiesDiscrepanciesState);
            string currentFilter = string.Empty;
            // Get takes application, session, discrepancy state and filter by ref and may replace
            // them; the following four lines write whatever came back into the environment so
            // later requests use it.
            EnvironmentHelper.Session.CurrentBusinessObject = GroupControllerConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref currentApplication, ref currentSession, ref currentEntitiesDiscrepancies, ref currentFilter, EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = currentApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = currentSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = currentEntitiesDiscrepancies;
            EnvironmentHelper.Session.CurrentFilter = currentFilter;

            // Must follow the fetch, because the function selector is filtered by the group type
            // of the object just loaded.
            InitLanguageValteVelFunction();

            /* Init Visibility */
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            ucStateBar.Visible = ucStateBar.BindData();

            // Raised before the controls are bound, after the state bar reflects the new object.
            UpdateSavePermission?.Invoke(this, new EventArgs());

            /* Bind Data */
            BindData(true);

            LanguageManager.UpdateProtocol(ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }
        /// <summary>
        /// Order matters here: the function-related permissions are set before
        /// BindFunctionRelatedData, which only narrows controls that are still enabled after that
        /// step.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            var currentBO = (GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();

            BindData(currentBO);

            // Runs after every row has its visibility, since it works from the tab tables and
            // their rows.
            InitTabsAccessPermission();
            // Save passes false, so broken rules are not processed again while it rebinds.
            if (processBrokenRules) WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            // The function selector receives the configuration state as text with its permission,
            // and only when the object reports it as available.
            if (currentBO.UCPTconfigState_IsAvailable) ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
        }
        /// <summary>
        /// Binds the general tab: permissions first, then delay time and random delay, each only
        /// when the object reports it as available.
        /// </summary>
        private void BindData(GroupControllerConfigurationBusiness currentBO)
        {
            InitControlsAccessPermission(currentBO);

            if (currentBO.SCPTdelayTime_IsAvailable) txtDelayTime.Text = Convert.ToString(currentBO.SCPTdelayTime);
            // Values are matched in lower case, so a boolean true selects the item "true", which
            // is the text SaveState compares against.
            if (currentBO.UCPTrndDelay_IsAvailable) WebUtilities.SelectValue(ddlRndDelay, Convert.ToString(currentBO.UCPTrndDelay).ToLower());
        }
        /// <summary>
        /// Fills the function-dependent controls from the session object and then narrows their
        /// enabled state by the function entities.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            var currentBO = (GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            string timeoutValueNullValue = string.Empty;

            /*NviLGValue__UCPTpriority*/
            if (currentBO.NviLGValue__UCPTpriority_IsAvailable)
                WebUtilities.SelectValue(ddlPriority, Convert.ToString(currentBO.NviLGValue__UCPTpriority));

            /*NviLGValue__UCPTcmdSpec*/
            if (currentBO.NviLGValue__UCPTcmdSpec_Use_IsAvailable)
                WebUtilities.SelectValue(rblCmdSpec, Convert.ToString(currentBO.NviLGValue__UCPTcmdSpec_Use));
            // Runs whether or not the use flag was available, so the index dropdowns always follow
            // the radio list's current choice.
            BindCmdSpecIndex(currentBO);

            /*NviLGValue__UCPTmaxRcvTime*/
            timeoutValueNullValue = "60";
            // Without the value, "60" goes to the heartbeat box and the checkbox keeps its prior
            // state. With it, the box is ticked only when the value differs from the object's null
            // value; if it equals the null value, the box is unticked and the text is cleared.
            if (currentBO.NviLGValue__UCPTmaxRcvTime_IsAvailable)
            {
                timeoutValueNullValue = Convert.ToString(currentBO.NviLGValue__UCPTmaxRcvTime);
                cbHeartbeatNviLGValue.Checked = !timeoutValueNullValue.Equals(currentBO.NviLGValue__UCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviLGValue(timeoutValueNullValue);


            /*TimeoutValue*/
            if (currentBO.NviLGValue__UCPTtimeoutValue1_IsAvailable)
                txtTimeoutValue1.Text = Convert.ToString(currentBO.NviLGValue__UCPTtimeoutValue1);
            if (currentBO.NviLGValue__UCPTtimeoutValue2_IsAvailable)
                txtTimeoutValue2.Text = Convert.ToString(currentBO.NviLGValue__UCPTtimeoutValue2);
            if (currentBO.NviLGValue__UCPTtimeoutValue3_IsAvailable)
                txtTimeoutValue3.Text = Convert.ToString(currentBO.NviLGValue__UCPTtimeoutValue3);
            if (currentBO.NviLGValue__UCPTtimeoutValue4_IsAvailable)
                txtTimeoutValue4.Text = Convert.ToString(currentBO.NviLGValue__UCPTtimeoutValue4);
            // Runs after the four boxes are filled, so the preset dropdown picks the item matching
            // the new values.
            InitTimeoutValue();

            // Comes last, so the function-entity limits apply on top of the permissions set
            // earlier.
            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Each check only lowers enablement: a control already disabled stays disabled, and an
        /// enabled one takes its function entity's AccessEnabled.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(GroupControllerConfigurationBusiness currentBO)
        {
            /* NviLGValue__UCPTpriority */
            if (ddlPriority.Enabled)
                ddlPriority.Enabled = currentBO.NviLGValue__UCPTpriority_FunctionEntity.AccessEnabled;

            /* NviLGValue__UCPTcmdSpec */
            if (rblCmdSpec.Enabled)
                rblCmdSpec.Enabled = currentBO.NviLGValue__UCPTcmdSpec_Use_FunctionEntity.AccessEnabled;
            // Re-derives the index dropdowns, which BindCmdSpecIndex narrows again by the radio
            // choice.
            BindCmdSpecIndex(currentBO);

            /* NviLGValue__SCPTnvTypeListe */
            if (ddlNviLGValueTyp.Enabled)
                ddlNviLGValueTyp.Enabled = currentBO.NviLGValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled;


            if (cbHeartbeatNviLGValue.Enabled)
                cbHeartbeatNviLGValue.Enabled = currentBO.NviLGValue__UCPTmaxRcvTime_FunctionEntity.AccessEnabled;
            // Feeds the current text back in, so a ticked heartbeat box keeps its value while
            // following the checkbox's possibly changed enabled state; an unticked box is emptied.
            BindHeartbeatNviLGValue(txtHeartbeatNviLGValue.Text);

            InitControlsFunctionRelatedAccess_TimeoutValue(currentBO);
        }

        /// <summary>
        /// Applies the stored permissions to the general controls and derives each row's visibility
        /// from the control it holds.
        /// </summary>
        private void InitControlsAccessPermission(GroupControllerConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(txtDelayTime, currentBO.SCPTdelayTime_AccessPermission);
            bool isRowVisible = WebUtilities.IsVisibleByAccessPermission(txtDelayTime);
            WebUtilities.InitControlAccessPermission(trGruppeAllgemein2, isRowVisible);

            WebUtilities.InitControlAccessPermission(ddlRndDelay, currentBO.UCPTrndDelay_AccessPermission);
            isRowVisible = WebUtilities.IsVisibleByAccessPermission(ddlRndDelay);
            WebUtilities.InitControlAccessPermission(trGruppeAllgemein3, isRowVisible);
            // The section header row stays visible if either the delay row or the random delay row
            // is visible.
            isRowVisible = isRowVisible || WebUtilities.IsVisibleByAccessPermission(txtDelayTime);
            WebUtilities.InitControlAccessPermission(trGruppeAllgemein1, isRowVisible);
        }

        /// <summary>
        /// Applies the stored permissions to the function-dependent controls and shows each row
        /// group when one of its controls is visible.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(GroupControllerConfigurationBusiness currentBO)
        {
            /* NviLGValue__UCPTpriority */
            WebUtilities.InitControlAccessPermission(ddlPriority, currentBO.NviLGValue__UCPTpriority_AccessPermission);
            var isRowVisible = WebUtilities.IsVisibleByAccessPermission(ddlPriority);
            WebUtilities.InitControlAccessPermission(trGruppePriority2, isRowVisible);

            /* NviLGValue__UCPTcmdSpec */
            WebUtilities.InitControlAccessPermission(rblCmdSpec, currentBO.NviLGValue__UCPTcmdSpec_Use_AccessPermission);
            InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(currentBO);
            // isRowVisible still holds the priority result, so the priority header and trailing
            // rows show when priority, command spec choice or command spec index is visible.
            isRowVisible = isRowVisible || WebUtilities.IsVisibleByAccessPermission(rblCmdSpec) || WebUtilities.IsVisibleByAccessPermission(ddlCmdSpec1);
            WebUtilities.InitControlAccessPermission(trGruppePriority1, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppePriority4, isRowVisible);

            /* NviLGValue__SCPTnvTypeListe */
            WebUtilities.InitControlAccessPermission(ddlNviLGValueTyp, currentBO.NviLGValue__SCPTnvTypeListe_AccessPermission);
            // This resets isRowVisible: the three value type rows depend only on the type
            // dropdown.
            isRowVisible = WebUtilities.IsVisibleByAccessPermission(ddlNviLGValueTyp);
            WebUtilities.InitControlAccessPermission(trGruppeNviLGValueChange1, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNviLGValueChange2, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNviLGValueChange3, isRowVisible);

            /* NviLGValue__UCPTmaxRcvTime */
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviLGValue, currentBO.NviLGValue__UCPTmaxRcvTime_AccessPermission);
            isRowVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviLGValue);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue1, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue2, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue3, isRowVisible);

            // The timeout rows are handled separately; their visibility does not depend on the
            // heartbeat checkbox.
            InitFunctionRelatedControlsAccessPermission_TimeoutValue(currentBO);
        }

        /// <summary>
        /// Recomputes which tabs are shown, activates the first visible one and refreshes
        /// CopyDataGroups.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // Cleared first, so the session list reflects only the tabs hidden in this pass.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            // The same empty list goes to both general tabs, while the function tab gets the
            // function control's own table and the rows it ignores.
            var EntitisContainedRowsAccessPermission = new List<string>();

            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(t2, tbl2, EntitisContainedRowsAccessPermission);
            WebUtilities.InitTabsAccessPermission(t3, tbl3, EntitisContainedRowsAccessPermission);

            /* activate visible tab */
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);

            /* verstecke Tabs die nur kopierte Daten enthalten */
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Import path: null or empty input changes nothing. Otherwise the imported values are
        /// written into the session object, its function entities are refetched for its current
        /// configuration state, and everything is rebound with broken rules processed.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                var currentBO = (GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                /* Alle importierten CPT Daten an die Entitaeten verteilen */
                XmlUtilities.ImportXMLValues(currentBO, importParams);

                /* Aktuelle Funktionsentitaeten nachladen */
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                BindData(true);
            }
        }

        /// <summary>
        /// Reports a finished copy: the copied entities go to the protocol. The info box shows
        /// message "34", or "35" after switching to the protocol tab when any entity reported
        /// errors.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            string dialogMessage = "34";

            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                dialogMessage = "35";
            }

            /* Info Box */
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(dialogMessage, true)));
        }

        /// <summary>
        /// Keeps the heartbeat text box in step with its checkbox.
        /// </summary>
        private void BindHeartbeatNviLGValue(string value)
        {
            // The text box inherits the checkbox's access permission and stays enabled only while
            // that allows it and the box is ticked.
            WebUtilities.InitControlAccessPermission(txtHeartbeatNviLGValue, cbHeartbeatNviLGValue);
            if (txtHeartbeatNviLGValue.Enabled) txtHeartbeatNviLGValue.Enabled = cbHeartbeatNviLGValue.Checked;
            // Ticking shows the given value, e.g. "60" from the checkbox handler; unticking
            // empties the box, and SaveState then stores the null value instead.
            txtHeartbeatNviLGValue.Text = (cbHeartbeatNviLGValue.Checked) ? value : string.Empty;
        }

        /// <summary>
        /// Derives both index dropdowns and the value type list from the command spec choice.
        /// </summary>
        private void BindCmdSpecIndex(GroupControllerConfigurationBusiness currentBO)
        {
            InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(currentBO);

            // Both index dropdowns share the first one's enabled state, narrowed by the index
            // function entity.
            if (ddlCmdSpec1.Enabled) ddlCmdSpec1.Enabled = ddlCmdSpec2.Enabled = currentBO.NviLGValue__UCPTcmdSpec_Index_FunctionEntity.AccessEnabled;

            /* Zuweisung der CmdSpec Indexe */
            switch (rblCmdSpec.SelectedValue)
            {
                // Choice 1 shows the object's index in the first dropdown and parks the second at
                // "15", and choice 2 mirrors this. Any other choice disables both and sets both to
                // "15", the same index SaveState writes for those cases.
                case "1":
                    ddlCmdSpec2.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, Convert.ToString(currentBO.NviLGValue__UCPTcmdSpec_Index));
                    WebUtilities.SelectValue(ddlCmdSpec2, "15");
                    break;

                case "2":
                    ddlCmdSpec1.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, "15");
                    WebUtilities.SelectValue(ddlCmdSpec2, Convert.ToString(currentBO.NviLGValue__UCPTcmdSpec_Index));
                    break;

                default:
                    ddlCmdSpec1.Enabled = ddlCmdSpec2.Enabled = false;
                    WebUtilities.SelectValue(ddlCmdSpec1, "15");
                    WebUtilities.SelectValue(ddlCmdSpec2, "15");
                    break;
            }

            /* Abhaengig von CmdSpec Indexen muss CBI NVTypeStruktur neu aufgebaut werden */
            currentBO.FetchLNS_NviLGValue__SCPTnvTypeListe(!rblCmdSpec.SelectedValue.Equals("0"), true);

            // The type list was just refetched according to whether the choice is other than "0",
            // so the dropdown is rebuilt before the current type is reselected.
            WebUtilities.BindDropDownListBasedOnChangeableNVType(ddlNviLGValueTyp, currentBO.NviLGValue__SCPTnvTypeListe);
            if (currentBO.NviLGValue__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.SelectValue(ddlNviLGValueTyp, currentBO.NviLGValue__SCPTnvType);
                // The preset items depend on the selected type, so they are reloaded after it is
                // set.
                InitTimeoutValue();
            }
        }

        /// <summary>
        /// The second index dropdown copies the first one's permission, and the index row is shown
        /// when the first dropdown is visible.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission_CmdSpecIndex(GroupControllerConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(ddlCmdSpec1, currentBO.NviLGValue__UCPTcmdSpec_Index_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlCmdSpec2, ddlCmdSpec1);
            WebUtilities.InitControlAccessPermission(trGruppePriority3, WebUtilities.IsVisibleByAccessPermission(ddlCmdSpec1));
        }

        /// <summary>
        /// Each timeout box is narrowed twice, first by its function entity and then by the
        /// heartbeat checkbox, so unticking disables all four. The preset dropdown follows the
        /// first box.
        /// </summary>
        private void InitControlsFunctionRelatedAccess_TimeoutValue(GroupControllerConfigurationBusiness currentBO)
        {
            if (txtTimeoutValue1.Enabled)
            {
                txtTimeoutValue1.Enabled = ddlTimeoutValue.Enabled = currentBO.NviLGValue__UCPTtimeoutValue1_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue1.Enabled) txtTimeoutValue1.Enabled = ddlTimeoutValue.Enabled = cbHeartbeatNviLGValue.Checked;
            }

            if (txtTimeoutValue2.Enabled)
            {
                txtTimeoutValue2.Enabled = currentBO.NviLGValue__UCPTtimeoutValue2_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue2.Enabled) txtTimeoutValue2.Enabled = cbHeartbeatNviLGValue.Checked;
            }

            if (txtTimeoutValue3.Enabled)
            {
                txtTimeoutValue3.Enabled = currentBO.NviLGValue__UCPTtimeoutValue3_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue3.Enabled) txtTimeoutValue3.Enabled = cbHeartbeatNviLGValue.Checked;
            }

            if (txtTimeoutValue4.Enabled)
            {
                txtTimeoutValue4.Enabled = currentBO.NviLGValue__UCPTtimeoutValue4_FunctionEntity.AccessEnabled;
                if (txtTimeoutValue4.Enabled) txtTimeoutValue4.Enabled = cbHeartbeatNviLGValue.Checked;
            }
        }
        private void InitFunctionRelatedControlsAccessPermission_TimeoutValue(GroupControllerConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(txtTimeoutValue1, currentBO.NviLGValue__UCPTtimeoutValue1_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue2, currentBO.NviLGValue__UCPTtimeoutValue2_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue3, currentBO.NviLGValue__UCPTtimeoutValue3_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTimeoutValue4, currentBO.NviLGValue__UCPTtimeoutValue4_AccessPermission);
            // The preset dropdown takes the first box's permission.
            WebUtilities.InitControlAccessPermission(ddlTimeoutValue, txtTimeoutValue1);

            // The three timeout rows show if any one of the four boxes is visible.
            var isRowVisible = WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue1) ||
                               WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue2) ||
                               WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue3) ||
                               WebUtilities.IsVisibleByAccessPermission(txtTimeoutValue4);

            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue4, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue5, isRowVisible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviLGValue6, isRowVisible);
        }

        /// <summary>
        /// Order matters: items are loaded for the current value type before the entry equal to the
        /// joined raw values is selected, and the raw row's dependency is then set from that
        /// selection.
        /// </summary>
        private void InitTimeoutValue()
        {
            LanguageManager.InitLanguageOfControl(ddlTimeoutValue, false, true, ddlNviLGValueTyp.SelectedValue);
            WebUtilities.SelectValue(ddlTimeoutValue, TimeoutValue, true);
            InitInternalDependenciesTimeoutValue();
        }
        private void InitInternalDependenciesTimeoutValue()
        {
            // Passes true when the preset dropdown's selected value is null, blank or whitespace.
            WebUtilities.InitControlInternalDependencies(trGruppeHeartbeatNviLGValue6, string.IsNullOrWhiteSpace(ddlTimeoutValue.SelectedValue));
        }
        /// <summary>
        /// Copies control values into the session object without validating them.
        /// </summary>
        private void SaveState()
        {
            var currentBO = (GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // Each field is written only when its permission is DataAccess.Save; all other values
            // on the object stay as they were loaded.
            if (currentBO.UCPTconfigState_AccessPermission.Equals(DataAccess.Save))
                currentBO.UCPTconfigState = ToGroupControllerFunction(ucValteVelFunction.SelectedValue);

            if (currentBO.SCPTdelayTime_AccessPermission.Equals(DataAccess.Save))
                currentBO.SCPTdelayTime = Convert.ToSingle(txtDelayTime.Text);
            if (currentBO.UCPTrndDelay_AccessPermission.Equals(DataAccess.Save))
                currentBO.UCPTrndDelay = ddlRndDelay.SelectedValue.Equals(true.ToString().ToLower());

            if (currentBO.NviLGValue__UCPTpriority_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTpriority = Convert.ToByte(ddlPriority.SelectedValue);

            if (currentBO.NviLGValue__UCPTcmdSpec_Use_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTcmdSpec_Use = Convert.ToByte(rblCmdSpec.SelectedValue);
            // Switches on the object's use flag, which the lines above may just have set; for 0 or
            // any other value the index is stored as 15.
            if (currentBO.NviLGValue__UCPTcmdSpec_Index_AccessPermission.Equals(DataAccess.Save))
                switch (currentBO.NviLGValue__UCPTcmdSpec_Use)
                {
                    default:
                        currentBO.NviLGValue__UCPTcmdSpec_Index = 15;
                        break;

                    case 1:
                        currentBO.NviLGValue__UCPTcmdSpec_Index = Convert.ToByte(ddlCmdSpec1.SelectedValue);
                        break;

                    case 2:
                        currentBO.NviLGValue__UCPTcmdSpec_Index = Convert.ToByte(ddlCmdSpec2.SelectedValue);
                        break;
                }
            if (currentBO.NviLGValue__SCPTnvTypeListe_AccessPermission.Equals(DataAccess.Save))
                currentBO.ChangeNviLGValueType(ddlNviLGValueTyp.SelectedValue);
            if (currentBO.NviLGValue__UCPTmaxRcvTime_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTmaxRcvTime = (cbHeartbeatNviLGValue.Checked) ? Convert.ToInt32(txtHeartbeatNviLGValue.Text) : currentBO.NviLGValue__UCPTmaxRcvTime_NullValue;

            if (currentBO.NviLGValue__UCPTtimeoutValue1_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTtimeoutValue1 = Convert.ToByte(txtTimeoutValue1.Text);
            if (currentBO.NviLGValue__UCPTtimeoutValue2_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTtimeoutValue2 = Convert.ToByte(txtTimeoutValue2.Text);
            if (currentBO.NviLGValue__UCPTtimeoutValue3_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTtimeoutValue3 = Convert.ToByte(txtTimeoutValue3.Text);
            if (currentBO.NviLGValue__UCPTtimeoutValue4_AccessPermission.Equals(DataAccess.Save))
                currentBO.NviLGValue__UCPTtimeoutValue4 = Convert.ToByte(txtTimeoutValue4.Text);
        }

        /// <summary>
        /// Copies values into the object and validates them, then writes through the object, logs
        /// each phase and rebinds. An invalid state raises ValtevelFachException before anything is
        /// written.
        /// </summary>
        internal void Save()
        {
            /* save state */
            SaveState();

            /* validate */
            if (!((GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                /*Bindings*/
                try { BindData(false); } catch { };

                // The rebind before the throw lets the page show the entered state, and any error
                // from it is dropped, so this exception with the processed broken rules is what
                // the caller receives.
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            /*Neues Protokoll*/
            LanguageManager.UpdateProtocol(ProtocolAction.StartWriting);
            ucProtocol.BindData();

            try
            {
                // The session goes in by ref, and the possibly replaced instance is written back.
                object currentSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = currentSession;
            }
            catch (Exception ex)
            {
                // A failed write is logged and shown in the protocol before it is rethrown, so the
                // rebinding below does not run.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();
                throw ex;
            }

            /* refresh protocol */
            LanguageManager.UpdateProtocol(((GroupControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            // After the protocol lists the written entities, the controls are rebound from the
            // saved object without processing broken rules.
            ucProtocol.BindData();

            /*Bindings*/
            BindData(false);
        }

        #region Events

        /// <summary>
        /// Runs on each request: when the session holds this control's business object, it
        /// generates client scripts for the numeric text boxes by property name, with true only for
        /// the heartbeat box. Like every handler below, it shows errors in an info box instead of
        /// letting them reach the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                var currentBO = EnvironmentHelper.Session.CurrentBusinessObject as GroupControllerConfigurationBusiness;

                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtDelayTime, "SCPTdelayTime", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviLGValue, "NviLGValue__UCPTmaxRcvTime", true, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue1, "NviLGValue__UCPTtimeoutValue1", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue2, "NviLGValue__UCPTtimeoutValue2", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue3, "NviLGValue__UCPTtimeoutValue3", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtTimeoutValue4, "NviLGValue__UCPTtimeoutValue4", false, Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Resolves the active tab by ID through GetTabIndex and assigns it back; an index of -1
        /// leaves _activeTab null.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (_activeTab == null)
                {
                    int tabId = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (tabId > -1) _activeTab = tcMain.Tabs[tabId];
                }

                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Choosing a function recomputes permissions, fetches the function entities for the new
        /// state and converts the object's NV types. At 255 only enablement is recomputed around
        /// the current values; otherwise the function data is rebound from the object.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is GroupControllerConfigurationBusiness currentBO)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    byte UCPTconfigState = ToGroupControllerFunction(ucValteVelFunction.SelectedValue);

                    BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter), currentBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    if (UCPTconfigState.Equals((byte)255))
                        InitControlsFunctionRelatedAccess(currentBO);
                    else
                        BindFunctionRelatedData();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// The radio choice decides which index dropdown is live and which type list is loaded, so
        /// all of that is rederived.
        /// </summary>
        protected void rblCmdSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindCmdSpecIndex(EnvironmentHelper.Session.CurrentBusinessObject as GroupControllerConfigurationBusiness);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Applies the new type only with save permission, then reloads the presets that depend on
        /// it.
        /// </summary>
        protected void ddlNviLGValueTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var currentBO = EnvironmentHelper.Session.CurrentBusinessObject as GroupControllerConfigurationBusiness;

                if (currentBO.NviLGValue__SCPTnvTypeListe_AccessPermission.Equals(DataAccess.Save))
                {
                    string value = ddlNviLGValueTyp.SelectedValue;
                    currentBO.ChangeNviLGValueType(value);
                    InitTimeoutValue();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Ticking fills "60" and unticking clears the box; the timeout boxes are then reset,
        /// because their enabled state depends on the checkbox.
        /// </summary>
        protected void cbHeartbeatNviLGValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GroupControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as GroupControllerConfigurationBusiness;
                BindHeartbeatNviLGValue("60");

                InitFunctionRelatedControlsAccessPermission_TimeoutValue(currentBO);
                InitControlsFunctionRelatedAccess_TimeoutValue(currentBO);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Spreads the chosen preset into the four raw boxes.
        /// </summary>
        protected void ddlTimeoutValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                /* TimeoutValue set auf die einzelnen Controls ueberspielen */
                TimeoutValue = ddlTimeoutValue.SelectedValue;
                // Updates the raw row's dependency to match the new selection.
                InitInternalDependenciesTimeoutValue();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion
    }
}
