using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// NodeFktZustandsmessungRel - Configuration of the Class Nodes Function.
    /// </summary>
    public class RelativeHumiditySensorConfiguration : System.Web.UI.UserControl
    {
        private AjaxControlToolkit.TabPanel _activeTab;

        #region Controls

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected AjaxControlToolkit.TabContainer tcMain;
        protected AjaxControlToolkit.TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected AjaxControlToolkit.TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeNVSendeintervall1;
        protected Label lGruppeNVSendeintervall;
        protected HtmlTableRow trGruppeNVSendeintervall2;
        protected CheckBox cbNVSendenNach;
        protected TextBox txtNVSendenNach;
        protected Button bNVSendenNachChanged;
        protected Label lNVSendenNachSufix;
        protected HtmlTableRow trGruppeNVSendeintervall3;
        protected CheckBox cbNVNichtOefterSenden;
        protected TextBox txtNVNichtOefterSenden;
        protected Button bNVNichtOefterSendenChanged;
        protected Label lNVNichtOefterSendenSufix;
        protected HtmlTableRow trGruppeNVSendeintervall4;
        protected HtmlTableRow trGruppeWertaenderungSenden1;
        protected Label lGruppeWertaenderungSenden;
        protected HtmlTableRow trGruppeWertaenderungSenden2;
        protected Label lLuftfeuchtigkeitsdifferenz;
        protected TextBox txtLuftfeuchtigkeitsdifferenz;
        protected Label lLuftfeuchtigkeitsdifferenzSufix;
        protected AjaxControlToolkit.TabPanel tProtocol;
        protected Protocol ucProtocol;

        #endregion

        /// <summary>
        /// Fires when [update save permission].
        /// </summary>
        public event EventHandler UpdateSavePermission;

        #region Properties

        /// <summary>
        /// Gets or sets the copy data groups.
        /// </summary>
        /// <value>
        /// The copy data groups.
        /// </value>
        internal Dictionary<string, string> CopyDataGroups
        {
            // Built lazily from the tabs and cached in ViewState under a fixed key, so it survives
            // postbacks. Setting null removes the entry and forces a rebuild on the next read.
            get
            {
                string key = "RelativeHumiditySensorConfiguration_CopyDataGroups";
                Dictionary<string, string> value = ViewState[key] as Dictionary<string, string>;
                if (value == null)
                {
                    value = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[key] = value;
                }
                return value;
            }
            set
            {
                string key = "RelativeHumiditySensorConfiguration_CopyDataGroups";
                if (value == null)
                {
                    ViewState.Remove(key);
                }
                else
                {
                    ViewState[key] = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Initializes the language.
        /// </summary>
        /// <param name="initItemsFilter">if set to <c>true</c> [init items filter].</param>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Clears the cached groups so the next read rebuilds them from the tab headers in the
            // current language.
            CopyDataGroups = null;

            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }

            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            /* Tab - Funktionen */
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

            /* Tab - Parameter */
            /* Setting interval of data transmission */
            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            // Non-breaking spaces pad the group caption. The same is done below for the
            // value-change group.
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true), "");
            lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            /* Setting thresholds for sending data */
            lGruppeWertaenderungSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            lGruppeWertaenderungSenden.Text += "&nbsp;&nbsp;";
            lLuftfeuchtigkeitsdifferenz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            lLuftfeuchtigkeitsdifferenzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
        }

        /// <summary>
        /// Binds the data base and refresh.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);

            BindDataRefresh();
        }

        /// <summary>
        /// Binds the data refresh.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            /* Populate the current BO from database */
            object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState currentEntitiesDiscrepanciesState = null;
            string currentFilter = string.Empty;
            // Get fills the base-tech objects, the discrepancy state and the filter by ref. All
            // four are written back to the application and session right after.
            EnvironmentHelper.Session.CurrentBusinessObject = RelativeHumiditySensorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref currentBaseTechApplication, ref currentBaseTechSession, ref currentEntitiesDiscrepanciesState, ref currentFilter, EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = currentEntitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = currentFilter;

            WebUtilities.InitControlsVisibility(tcMain.Controls);

            ucStateBar.Visible = ucStateBar.BindData();

            // Listeners are told after the business object is reloaded, so the save permission
            // they read matches the new data.
            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }

            // Broken rules are marked on load so the controls that cause problems are highlighted
            // straight away.
            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        #region Get & Bind Data

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="processBrokenRules">if set to <c>true</c> [process broken rules].</param>
        private void BindData(bool processBrokenRules)
        {
            RelativeHumiditySensorConfigurationBusiness currentBO = (RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            /* set the function related controls access permissions */
            InitFunctionRelatedControlsAccessPermission(currentBO);

            /* bind the function related information on the UI controls */
            BindFunctionRelatedData();

            /* set the access permissions (show/hide) to the tab pages */
            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                /* mark the controls that cause problems */
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, ucProtocol);
            }

            /* bind the function selection */
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Binds the function related data.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            RelativeHumiditySensorConfigurationBusiness currentBO = (RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            /* ============================================ */
            /* Tab - Basis - group - Sendeintervall         */
            /* ============================================ */
            string value = "60";
            if (currentBO.NvoRhRelHumidity__SCPTmaxSendTime_IsAvailable)
            {
                value = Convert.ToString(currentBO.NvoRhRelHumidity__SCPTmaxSendTime);
                // The checkbox starts checked unless the stored value equals the null value,
                // compared as strings. When the property is not available, the checkbox keeps its
                // current state and 60 is used as the shown value.
                cbNVSendenNach.Checked = !value.Equals(currentBO.NvoRhRelHumidity__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach(value);

            // This default of 10 must match the one in cbNVNichtOefterSenden_CheckedChanged, just
            // as 60 does for the longest interval, so toggling a box shows the same start value as
            // a fresh bind.
            value = "10";
            if (currentBO.NvoRhRelHumidity__SCPTminSendTime_IsAvailable)
            {
                value = Convert.ToString(currentBO.NvoRhRelHumidity__SCPTminSendTime);
                cbNVNichtOefterSenden.Checked = !value.Equals(currentBO.NvoRhRelHumidity__SCPTminSendTime_NullValue.ToString());
            }
            BindNVNichtOefterSenden(value);

            /* ============================================ */
            /* Tab - Basis - group - Wertaenderungssenden   */
            /* ============================================ */
            if (currentBO.NvoRhRelHumidity__SCPTminDeltaRH_IsAvailable)
            {
                txtLuftfeuchtigkeitsdifferenz.Text = Convert.ToString(currentBO.NvoRhRelHumidity__SCPTminDeltaRH);
            }

            /* init controls access behavior after data binding */
            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Inits the controls functions related access.
        /// </summary>
        /// <param name="currentBO">The current bo.</param>
        private void InitControlsFunctionRelatedAccess(RelativeHumiditySensorConfigurationBusiness currentBO)
        {
            // Access is only ever narrowed here. A control already disabled by the permission step
            // stays disabled, whatever the function entity allows.
            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoRhRelHumidity__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                // Rebinding with the box's own text reapplies the checkbox-driven enabling after
                // the function entity has changed access, without changing the value.
                BindNVSendenNach(txtNVSendenNach.Text);
            }
            if (cbNVNichtOefterSenden.Enabled)
            {
                cbNVNichtOefterSenden.Enabled = currentBO.NvoRhRelHumidity__SCPTminSendTime_FunctionEntity.AccessEnabled;
                BindNVNichtOefterSenden(txtNVNichtOefterSenden.Text);
            }
            if (txtLuftfeuchtigkeitsdifferenz.Enabled)
            {
                txtLuftfeuchtigkeitsdifferenz.Enabled = currentBO.NvoRhRelHumidity__SCPTminDeltaRH_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// Inits the function related controls access permission.
        /// </summary>
        /// <param name="currentBO">The current bo.</param>
        private void InitFunctionRelatedControlsAccessPermission(RelativeHumiditySensorConfigurationBusiness currentBO)
        {
            /* ============================================ */
            /* Tab - Basis - group - Sendeintervall         */
            /* ============================================ */
            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoRhRelHumidity__SCPTmaxSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoRhRelHumidity__SCPTminSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, cbNVNichtOefterSenden);
            // The group header and trailer rows stay visible while at least one of the two
            // interval rows is visible. They are hidden only when both are.
            bool visible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach) || WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall4, visible);

            /* ============================================ */
            /* Tab - Basis - group - Wertaenderungssenden   */
            /* ============================================ */
            WebUtilities.InitControlAccessPermission(txtLuftfeuchtigkeitsdifferenz, currentBO.NvoRhRelHumidity__SCPTminDeltaRH_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden1, txtLuftfeuchtigkeitsdifferenz);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden2, txtLuftfeuchtigkeitsdifferenz);
        }

        /// <summary>
        /// Sets the access permissions (show/hide) to the tab pages.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // The list of hidden tabs is cleared first, so tabs hidden by a previous function do
            // not stay hidden after the function changes.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            List<string> ignoreRows = new List<string>();

            /* controls from the tab tValteVelFunction */
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);

            /* controls from the tab t2 */
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRows);

            /* do not show empty tabs */
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);

            /* do not show tabs that in the given function are not visible */
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        #endregion

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="importParams">The import params.</param>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            // A null or empty import leaves the business object and the screen as they are.
            if (importParams != null &&
                importParams.Any())
            {
                RelativeHumiditySensorConfigurationBusiness currentBO = (RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                XmlUtilities.ImportXMLValues(currentBO, importParams);
                // After import the function entities are fetched again for the imported function,
                // because the import can change UCPTconfigState and so which fields apply.
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                BindData(true);
            }
        }

        /// <summary>
        /// Completes the copy.
        /// </summary>
        /// <param name="copiedEntities">The copied entities.</param>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            string message = "34";
            // A copy with errors switches to the protocol tab so the failures are shown, and uses
            // a different message key.
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                message = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(message, true), ""));
        }

        /// <summary>
        /// Binds the NV senden nach.
        /// </summary>
        /// <param name="value">The value.</param>
        private void BindNVSendenNach(string value)
        {
            // We call 'InitControlAccessPermission' so that we can refresh
            // the controls 'txtNVSendenNach' by the value of the controls 'cbNVSendenNach'
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);

            // The textbox is enabled only if both the permission and the checkbox allow it. A
            // textbox that the permission disabled is never re-enabled here.
            if (txtNVSendenNach.Enabled)
            {
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
            }

            // Unchecking clears the text. Checking again shows the value passed in, which is the
            // default when it comes from the checkbox event.
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Binds the NV nicht oefter senden.
        /// </summary>
        /// <param name="value">The value.</param>
        private void BindNVNichtOefterSenden(string value)
        {
            // We call 'InitControlAccessPermission' so that we can refresh
            // the controls 'txtNVNichtOefterSenden' by the value of the controls 'cbNVNichtOefterSenden'
            WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, cbNVNichtOefterSenden);

            // Same rule as the longest interval: permission and checkbox must both allow editing,
            // and unchecking empties the text.
            if (txtNVNichtOefterSenden.Enabled)
            {
                txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked;
            }

            txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Saves the state.
        /// </summary>
        private void SaveState()
        {
            RelativeHumiditySensorConfigurationBusiness currentBO = (RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // Each field is written back only when its permission is ReadAndWrite. Read-only
            // values keep whatever the business object already holds, even if a control shows
            // something else.
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToRelativeHumiditySensorFunction(ucValteVelFunction.SelectedValue);
            }

            /* ============================================ */
            /* Tab - Basis - group - Sendeintervall         */
            /* ============================================ */
            if (currentBO.NvoRhRelHumidity__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked box stores the property's null value and not the text.
                // BindFunctionRelatedData compares against that same null value to decide whether
                // the box starts checked, so the two must stay paired. A checked box with text
                // that is not a number makes Convert.ToSingle throw here.
                currentBO.NvoRhRelHumidity__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToSingle(txtNVSendenNach.Text) : currentBO.NvoRhRelHumidity__SCPTmaxSendTime_NullValue;
            }
            if (currentBO.NvoRhRelHumidity__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoRhRelHumidity__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToSingle(txtNVNichtOefterSenden.Text) : currentBO.NvoRhRelHumidity__SCPTminSendTime_NullValue;
            }

            /* ============================================ */
            /* Tab - Basis - group - Wertaenderungssenden   */
            /* ============================================ */
            if (currentBO.NvoRhRelHumidity__SCPTminDeltaRH_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // There is no checkbox for this field, so the text is always converted when the
                // field is writable. Empty or non-numeric text throws here, before IsValid is
                // checked in Save.
                currentBO.NvoRhRelHumidity__SCPTminDeltaRH = Convert.ToSingle(txtLuftfeuchtigkeitsdifferenz.Text);
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        internal void Save()
        {
            // The screen values have to be copied into the business object before IsValid is read,
            // or the validation would run against the old values.
            SaveState();  // set the actual state from screen components to the current business object

            if (!((RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // The controls are refreshed so the screen matches the rejected state. Any
                // exception from that refresh is swallowed so that the broken-rules message below
                // is still the one thrown.
                try
                {
                    BindData(false);  // refresh the controls, but do not process the broken rules
                }
                catch { /* the Save action fails for exception reasons and throws application errors */ }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            // The tech session is passed by ref and written back only after the save succeeds. On
            // failure the error is logged to the protocol tab and thrown again, and the final
            // rebind is skipped.
            try
            {
                object currentBaseTechSession2 = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession2);
                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession2;

            }
            catch (Exception exc)
            {
                LanguageManager.UpdateProtocol(exc);
                ucProtocol.BindData();

                throw (exc);
            }

            LanguageManager.UpdateProtocol(((RelativeHumiditySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            // Rebinds without marking broken rules. The object has already passed IsValid above.
            BindData(false);
        }

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Scripts are only generated when the session holds this control's business
                // object. On a first load before binding, it may hold nothing.
                RelativeHumiditySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as RelativeHumiditySensorConfigurationBusiness;
                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoRhRelHumidity__SCPTmaxSendTime", true, Page, currentBO, false, bNVSendenNachChanged);
                    WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoRhRelHumidity__SCPTminSendTime", true, Page, currentBO, false, bNVNichtOefterSendenChanged);
                    WebUtilities.GenerateScriptsTextBox(txtLuftfeuchtigkeitsdifferenz, "NvoRhRelHumidity__SCPTminDeltaRH", false, Page, currentBO);
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        #region WebControls Events

        /// <summary>
        /// Event triggered when the active tab has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // The first active tab seen is kept for the lifetime of this instance, and the
                // container is reset to it. When the tab is not found, _activeTab stays null.
                if (_activeTab == null)
                {
                    int iActiveTabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (iActiveTabIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[iActiveTabIndex];
                    }
                }
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Event triggered when the selected function has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                RelativeHumiditySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as RelativeHumiditySensorConfigurationBusiness;
                if (currentBO != null)
                {
                    /* set the function related controls access permissions */
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    /* rebuild the function list, adding the new function */
                    byte newUcpTconfigState = BusinessEnums.ToRelativeHumiditySensorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(newUcpTconfigState, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                    // A selected function that maps to 255 does not reload values from the
                    // business object. Only the enabled state is refreshed, and BindNVSendenNach
                    // and BindNVNichtOefterSenden are called with the current text, so anything
                    // already typed stays on screen.
                    if (newUcpTconfigState.Equals((byte)255))
                    {
                        /* init access permission so that we can refresh
                         * the controls using their current values */
                        InitControlsFunctionRelatedAccess(currentBO);
                        return;
                    }

                    /* otherwise refresh the data */
                    BindFunctionRelatedData();
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        #region Tab - Basis - group - Sendeintervall

        /// <summary>
        /// Event triggered when the cbNVSendenNach value has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVSendenNach("60");
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Event triggered when the cbNVNichtOefterSenden value has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void cbNVNichtOefterSenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVNichtOefterSenden("10");
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Event triggered when the txtNVNichtOefterSenden value has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void bNVNichtOefterSendenChanged_Click(object sender, EventArgs e)
        {
            // Runs when the shortest-interval box changes, and keeps it below the longest interval
            // by lowering the shortest value. Example: longest 60 and shortest 75 gives a shortest
            // value of 59. The check only runs when both boxes are checked. A text that is not a
            // number makes Convert.ToSingle throw, and the catch shows the message instead of
            // changing anything.
            try
            {
                /* Synchronisation between txtNVSendenNach and txtNVNichtOefterSenden */
                if (cbNVNichtOefterSenden.Checked &&
                    cbNVSendenNach.Checked &&
                    Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1);
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Event triggered when the txtNVSendenNach value has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void bNVSendenNachChanged_Click(object sender, EventArgs e)
        {
            // The mirror of the shortest-interval handler. Here the longest value is raised to one
            // above the shortest. Example: shortest 75 and longest 60 gives a longest value of 76.
            // Which box gets moved depends on which button posted back, so the field the user just
            // edited is the one kept.
            try
            {
                /* Synchronisation between txtNVSendenNach and txtNVNichtOefterSenden */
                if (cbNVNichtOefterSenden.Checked &&
                    cbNVSendenNach.Checked &&
                    Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1);
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        #endregion

        #endregion
    }
}
