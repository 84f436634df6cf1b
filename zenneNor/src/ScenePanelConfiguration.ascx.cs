/*
 * Edits the scene panel configuration on three tabs: a function selection, three scene number text
 * boxes, and a protocol. BindDataRefresh reads the business object from the device into the
 * session. BindData then applies access permissions, fills the boxes, hides tabs and shows broken
 * rules. Save copies the permitted values back, validates, writes and rebinds, and each read,
 * write and copy step is logged to the protocol tab. Changing the selected function refetches the
 * function entities and re-evaluates which scene boxes are shown and editable. The session
 * business object is the state that every method shares.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{
    public class ScenePanelConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Raised after each device read so the host can update its save permission. When nothing
        /// is subscribed, the event is not raised.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Cache of the tab to keep active. The control is created anew on each request, so this
        /// starts as null every time.
        /// </summary>
        private TabPanel _activeTab = null;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeSzene1;
        protected Label lGruppeSzenen;
        protected HtmlTableRow trGruppeSzene2;
        protected Label lSzene1;
        protected TextBox txtSzene1;
        protected HtmlTableRow trGruppeSzene3;
        protected Label lSzene2;
        protected TextBox txtSzene2;
        protected HtmlTableRow trGruppeSzene4;
        protected Label lSzene3;
        protected TextBox txtSzene3;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Tab groups offered to the copy view, kept in view state so they survive postbacks. A
        /// read that finds nothing stored builds the dictionary from the current tabs and stores
        /// it. Setting null removes the entry, so the next read builds it again.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                string key = "ScenePanelConfiguration_CopyDataGroups";
                Dictionary<string, string> result = ViewState[key] as Dictionary<string, string>;
                if (result == null)
                {
                    result = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[key] = result;
                }
                return result;
            }
            set
            {
                string key = "ScenePanelConfiguration_CopyDataGroups";
                if (value == null)
                    ViewState.Remove(key);
                else
                    ViewState[key] = value;
            }
        }

        /// <summary>
        /// Clearing the cached copy groups makes the next read rebuild them from the tabs. The
        /// state bar is rebound only when asked; the first bind leaves it to BindDataRefresh, which
        /// binds it after reading.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);
            lGruppeSzenen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), "");
            // Two non-breaking spaces follow the group label.
            lGruppeSzenen.Text += "&nbsp;&nbsp;";
            lSzene1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2", false, "1"), "");
            lSzene2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2", false, "2"), "");
            lSzene3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2", false, "3"), "");
        }

        /// <summary>
        /// First bind of the panel. It logs the plug-in start, sets the texts without touching the
        /// state bar, and then reads the device.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();
            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// Reads the configuration from the device and rebinds everything. Each protocol update is
        /// followed by ucProtocol.BindData so the protocol tab shows the new entry.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();
            // The application and session objects are copied into locals because the read takes
            // them by ref and may replace them. Its results are written back to the stores right
            // after.
            object tempApp = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object tempSess = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState tempDiscrepanciesState = null;
            string tempFilter = string.Empty;
            EnvironmentHelper.Session.CurrentBusinessObject = ScenePanelConfigurationBusiness.Get(
                EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref tempApp, ref tempSess, ref tempDiscrepanciesState, ref tempFilter, EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = tempApp;
            EnvironmentHelper.Session.CurrentBaseTechSession = tempSess;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = tempDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = tempFilter;
            // Visibility of the tab controls is set up before BindData applies permissions to
            // them.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();
            // Listeners hear about the freshly read permissions before the controls are bound.
            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }
            BindData(true);
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// The order matters. Access permissions set row visibility first, then values and
        /// per-function access follow, and tab access is set after the rows are configured. Broken
        /// rules are shown last, and only when asked; Save passes false.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            ScenePanelConfigurationBusiness currentBO = (ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();
            InitTabsAccessPermission();
            if (processBrokenRules)
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, ucProtocol);

            // The function control is bound only when the config state is available, and its value
            // is passed as a string.
            if (currentBO.UCPTconfigState_IsAvailable)
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
        }

        /// <summary>
        /// A box is filled only when its value is available. An unavailable value leaves the box
        /// with its earlier text.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            ScenePanelConfigurationBusiness currentBO = (ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTsceneNmbr_1_IsAvailable)
                this.txtSzene1.Text = Convert.ToString(currentBO.UCPTsceneNmbr_1);
            if (currentBO.UCPTsceneNmbr_2_IsAvailable)
                this.txtSzene2.Text = Convert.ToString(currentBO.UCPTsceneNmbr_2);
            if (currentBO.UCPTsceneNmbr_3_IsAvailable)
                this.txtSzene3.Text = Convert.ToString(currentBO.UCPTsceneNmbr_3);

            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// This can only narrow access. A box already disabled by its permission stays disabled,
        /// and an enabled box takes the AccessEnabled value of its function entity.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(ScenePanelConfigurationBusiness currentBO)
        {
            if (this.txtSzene1.Enabled)
                this.txtSzene1.Enabled = currentBO.UCPTsceneNmbr_1_FunctionEntity.AccessEnabled;
            if (this.txtSzene2.Enabled)
                this.txtSzene2.Enabled = currentBO.UCPTsceneNmbr_2_FunctionEntity.AccessEnabled;
            if (this.txtSzene3.Enabled)
                this.txtSzene3.Enabled = currentBO.UCPTsceneNmbr_3_FunctionEntity.AccessEnabled;
        }

        /// <summary>
        /// Each scene box controls the row one index higher, because row 1 holds the group label:
        /// box 1 controls row 2, box 2 row 3, box 3 row 4. The label row is shown when any box is
        /// visible. For example, with only scene 2 permitted, rows 3 and 1 are shown and rows 2 and
        /// 4 are hidden.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(ScenePanelConfigurationBusiness currentBO)
        {
            //----szene_1----szene_2----szene_3-
            WebUtilities.InitControlAccessPermission(this.txtSzene1, currentBO.UCPTsceneNmbr_1_AccessPermission);
            bool visible = WebUtilities.IsVisibleByAccessPermission(this.txtSzene1);
            WebUtilities.InitControlAccessPermission(this.trGruppeSzene2, visible);

            WebUtilities.InitControlAccessPermission(this.txtSzene2, currentBO.UCPTsceneNmbr_2_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.txtSzene2);
            WebUtilities.InitControlAccessPermission(this.trGruppeSzene3, visible);

            WebUtilities.InitControlAccessPermission(this.txtSzene3, currentBO.UCPTsceneNmbr_3_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.txtSzene3);
            WebUtilities.InitControlAccessPermission(this.trGruppeSzene4, visible);

            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.txtSzene1) || WebUtilities.IsVisibleByAccessPermission(this.txtSzene2);
            WebUtilities.InitControlAccessPermission(this.trGruppeSzene1, visible);
        }

        /// <summary>
        /// The session list of tabs hidden by permission is cleared so no earlier result carries
        /// over. The second tab has no ignored rows, so it gets an empty list. After permissions
        /// are applied, the first visible tab becomes active, and the result of HideTabs becomes
        /// the copy groups.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            var t2IgnoreRows = new List<string>();
            WebUtilities.InitTabsAccessPermission(this.tValteVelFunction, this.ucValteVelFunction.TblValteVelFunction, this.ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(this.t2, this.tbl2, t2IgnoreRows);

            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Applies imported parameter elements; a null or empty sequence changes nothing. After the
        /// values are written into the business object, the function entities are refetched for the
        /// imported config state, and the panel is rebound with broken rules shown.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                ScenePanelConfigurationBusiness currentBO = (ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                this.BindData(true);
            }
        }

        /// <summary>
        /// Logs the copy result, then shows message key 34. When any copied entity reported errors,
        /// it shows key 35 instead and brings the protocol tab forward.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();
            string message = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                message = "35";
            }
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(message, true), ""));
        }

        /// <summary>
        /// Only fields whose permission is Save are copied back into the business object.
        /// Convert.ToByte throws for empty or non-numeric text and for numbers above the byte
        /// range, such as "300". Such input ends the save before validation, and the host shows the
        /// exception message.
        /// </summary>
        private void SaveState()
        {
            ScenePanelConfigurationBusiness currentBO = (ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTconfigState = BusinessEnums.ToScenePanelFunction(ucValteVelFunction.SelectedValue);

            if (currentBO.UCPTsceneNmbr_1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTsceneNmbr_1 = Convert.ToByte(this.txtSzene1.Text);
            if (currentBO.UCPTsceneNmbr_2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTsceneNmbr_2 = Convert.ToByte(this.txtSzene2.Text);
            if (currentBO.UCPTsceneNmbr_3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTsceneNmbr_3 = Convert.ToByte(this.txtSzene3.Text);
        }

        /// <summary>
        /// Validation runs before anything is written. With broken rules, the panel is rebound
        /// without showing them again, any error from that rebind is ignored, and the rules are
        /// thrown as one message for the host to display.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!((ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try
                {
                    this.BindData(false);
                }
                catch { }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();
            // A write failure is logged to the protocol before it is rethrown, so it appears there
            // as well as in the host's info box.
            try
            {
                object tempSess = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref tempSess);
                // The session object returned by the write replaces the stored one.
                EnvironmentHelper.Session.CurrentBaseTechSession = tempSess;
            }
            catch (Exception ex)
            {
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();
                throw ex;
            }
            // On success, the written entities are logged and the panel is rebound from the saved
            // object.
            LanguageManager.UpdateProtocol(((ScenePanelConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();
            this.BindData(false);
        }

        /// <summary>
        /// Registers client scripts for the three boxes on every load, but only once a scene panel
        /// business object is in the session. Before the first read, the as-cast yields null and
        /// nothing is registered.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                ScenePanelConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ScenePanelConfigurationBusiness;
                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(this.txtSzene1, "UCPTsceneNmbr_1", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtSzene2, "UCPTsceneNmbr_2", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtSzene3, "UCPTsceneNmbr_3", false, this.Page, currentBO);
                }
            }
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// The first change in a request looks up the active tab by ID and caches it. The cached
        /// tab is then set as active, and later changes in the same request reuse it.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, System.EventArgs e)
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
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Row visibility is recomputed first, then the function entities are refetched for the new
        /// selection with the flag set to true. For function value 255, only box access is
        /// re-evaluated and the box texts stay as they are. Any other function refills the boxes
        /// from the business object, which also re-evaluates access.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, System.EventArgs e)
        {
            try
            {
                ScenePanelConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ScenePanelConfigurationBusiness;
                if (currentBO != null)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);
                    Byte functionId = BusinessEnums.ToScenePanelFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(functionId, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    if (functionId.Equals((byte)255))
                    {
                        InitControlsFunctionRelatedAccess(currentBO);
                    }
                    else
                    {
                        BindFunctionRelatedData();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
