/*
 * Edits a temperature sensor's configuration, held as the session's current business object. It
 * reads that object through TempSensorConfigurationBusiness.Get, binds its send-on-change flag,
 * its minimum and maximum send times and its minimum temperature delta to controls, and writes
 * them back on Save. Reading runs BindDataRefresh, then BindData, which applies access
 * permissions, binds values, hides tabs and processes broken rules. Writing runs Save, then
 * SaveState, then validation, the business-object Save and a rebind. Postback handlers keep the
 * two send-time checkbox and text box pairs consistent with each other and with the send-on-change
 * dropdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
    public class TempSensorConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set on the first ActiveTabChanged in this control instance and then reassigned to tcMain
        /// on every later change, so the active tab is pinned to that first choice. It is a plain
        /// field, so it starts as null again on each request.
        /// </summary>
        private TabPanel _activeTab;

        /// <summary>
        /// The rows numbered 1 to 4 frame each settings group.
        /// InitFunctionRelatedControlsAccessPermission passes them to
        /// WebUtilities.InitControlAccessPermission along with the input they surround, so a row's
        /// visibility follows that input.
        /// </summary>
        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeDisablSndChg1;
        protected Label lGruppeDisablSndChg;
        protected HtmlTableRow trGruppeDisablSndChg2;
        protected Label lDisablSndChg;
        protected DropDownList ddlDisablSndChg;
        protected HtmlTableRow trGruppeDisablSndChg3;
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
        protected Label lTemperaturdifferenz;
        protected TextBox txtTemperaturdifferenz;
        protected Label lTemperaturdifferenzSufix;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Raised in BindDataRefresh after the object is read and the state bar is bound, but
        /// before the controls are bound. The null check skips it when nothing has subscribed.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Computed from tcMain.Tabs on first read and cached in ViewState so it survives
        /// postbacks. Assigning null removes the cache entry, so the next read rebuilds it from the
        /// tabs. InitTabsAccessPermission replaces it with the result of WebUtilities.HideTabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The same key string is used again in the setter; the two must stay identical or
                // the getter and setter would touch different entries.
                string key = "TempSensorConfiguration_CopyDataGroups";
                Dictionary<string, string> dict = ViewState[key] as Dictionary<string, string>;
                if (dict is null)
                {
                    dict = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[key] = dict;
                }
                return dict;
            }
            set
            {
                string key = "TempSensorConfiguration_CopyDataGroups";
                if (value is null)
                {
                    ViewState.Remove(key);
                }
                else
                {
                    ViewState[key] = value;
                }
            }
        }

        #region Init

        /// <summary>
        /// Applies localized texts to all labels and child controls. When initItemsFilter is true
        /// the state bar is also rebound, and its visibility comes from the value BindData returns.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached tab dictionary so it is rebuilt on the next read.
            CopyDataGroups = null;

            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }

            // The value returned by InitLanguageOfControl for the tab container is passed straight
            // to the protocol control. The function selector on the next line is set up after this
            // call, so it receives tValteVelFunction's header text as it stands afterwards.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

            // The group header and the field label share message key 3. The header then gets two
            // non-breaking spaces appended after it.
            lGruppeDisablSndChg.Text = lDisablSndChg.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), string.Empty);
            lGruppeDisablSndChg.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlDisablSndChg, false);

            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), string.Empty);
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), string.Empty);
            // Both suffix labels on the two send-time rows use message key 47.
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);
            cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true), string.Empty);
            lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);

            lGruppeWertaenderungSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), string.Empty);
            lGruppeWertaenderungSenden.Text += "&nbsp;&nbsp;";
            lTemperaturdifferenz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), string.Empty);
            lTemperaturdifferenzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true), string.Empty);
        }

        /// <summary>
        /// Initial load: logs the plug-in start to the protocol and sets texts without rebinding
        /// the state bar, because BindDataRefresh binds the state bar itself right afterwards.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);

            BindDataRefresh();
        }

        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // The base-tech application and session objects go to Get by ref so it can replace
            // them. They, the discrepancy state (starting at null) and the filter (starting empty)
            // are written back to application and session state afterwards.
            object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

            EntitiesDiscrepanciesState discrepanciesStateL4 = null;
            string filter = string.Empty;
            EnvironmentHelper.Session.CurrentBusinessObject = TempSensorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref currentBaseTechApplication, ref currentBaseTechSession, ref discrepanciesStateL4, ref filter, EnvironmentHelper.Session.LoggedUser);

            EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = discrepanciesStateL4;
            EnvironmentHelper.Session.CurrentFilter = filter;

            // Visibility is reset here before BindData applies access permissions again, so that
            // permissions from a previous read do not carry over.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();

            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }

            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);

            ucProtocol.BindData();
        }

        /// <summary>
        /// The order matters. Access permissions decide visibility and enabling first, then values
        /// are bound, which can only narrow Enabled further. Tabs are then hidden according to the
        /// resulting rows, and broken rules are processed last. Save passes false to skip
        /// broken-rule processing.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();

            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            }

            // The function selector is bound only when the config state exists on the object; it
            // receives the value as a string together with its access permission.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        private void BindFunctionRelatedData()
        {
            TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (currentBO.NvoTsTemp__UCPTdisablSndChg_IsAvailable)
            {
                // bool.ToString().ToLower() gives "true" or "false", which must match the
                // dropdown's item values; SaveState parses them back with Convert.ToBoolean.
                WebUtilities.SelectValue(ddlDisablSndChg, currentBO.NvoTsTemp__UCPTdisablSndChg.ToString().ToLower());
            }
            // Runs even when the send-on-change flag is unavailable, and then passes that
            // property's current value as meanTemp.
            BindMinMaxSendTime(currentBO, currentBO.NvoTsTemp__UCPTdisablSndChg);

            if (currentBO.NvoTsTemp__SCPTminDeltaTemp_IsAvailable)
            {
                txtTemperaturdifferenz.Text = Convert.ToString(currentBO.NvoTsTemp__SCPTminDeltaTemp);
            }

            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Each control here can only be disabled, never re-enabled: the function entity's
        /// AccessEnabled is applied only if the control is still enabled. The send-time text boxes
        /// are then rebound with their current text so that their state follows their checkbox.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(TempSensorConfigurationBusiness currentBO)
        {
            if (ddlDisablSndChg.Enabled)
            {
                ddlDisablSndChg.Enabled = currentBO.NvoTsTemp__UCPTdisablSndChg_FunctionEntity.AccessEnabled;
            }

            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoTsTemp__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                BindNVSendenNach(txtNVSendenNach.Text);
            }

            if (cbNVNichtOefterSenden.Enabled)
            {
                cbNVNichtOefterSenden.Enabled = currentBO.NvoTsTemp__SCPTminSendTime_FunctionEntity.AccessEnabled;
                BindNVNichtOefterSenden(txtNVNichtOefterSenden.Text);
            }

            if (txtTemperaturdifferenz.Enabled)
            {
                txtTemperaturdifferenz.Enabled = currentBO.NvoTsTemp__SCPTminDeltaTemp_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// The two inner send-interval rows follow their checkbox. The header and footer rows of
        /// that group stay visible when either checkbox is visible by permission.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(TempSensorConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(ddlDisablSndChg, currentBO.NvoTsTemp__UCPTdisablSndChg_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisablSndChg1, ddlDisablSndChg);
            WebUtilities.InitControlAccessPermission(trGruppeDisablSndChg2, ddlDisablSndChg);
            WebUtilities.InitControlAccessPermission(trGruppeDisablSndChg3, ddlDisablSndChg);

            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoTsTemp__SCPTmaxSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoTsTemp__SCPTminSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, cbNVNichtOefterSenden);
            bool visible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach) || WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall4, visible);

            WebUtilities.InitControlAccessPermission(txtTemperaturdifferenz, currentBO.NvoTsTemp__SCPTminDeltaTemp_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden1, txtTemperaturdifferenz);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden2, txtTemperaturdifferenz);
        }

        /// <summary>
        /// Clears the session's list of tabs hidden by permission before rebuilding it. Each tab is
        /// checked against its table and the rows to skip; t2 skips none. The first visible tab
        /// becomes active, and the dictionary from HideTabs is stored in CopyDataGroups.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            List<string> ignoreRows = new List<string>();
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRows);

            WebUtilities.SetFirstVisibleTabAsActive(tcMain);

            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Does nothing when importParams is null or empty. Otherwise it imports the XML values
        /// into the object, refetches function entities for the object's own config state with
        /// false (the selection handler passes true), and rebinds with broken rules.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                BindData(true);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Logs the copy result and shows message 34. When the copy contains errors, it instead
        /// activates the protocol tab and shows message 35.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            string key = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);

                key = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(key, true), string.Empty));
        }

        /// <summary>
        /// The text box first gets its access permission. It then stays enabled only while the
        /// checkbox is checked, and its text is cleared when unchecked, so SaveState writes the
        /// null value instead of parsing the text.
        /// </summary>
        private void BindNVSendenNach(string value)
        {
            TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, currentBO.NvoTsTemp__SCPTmaxSendTime_AccessPermission);
            if (txtNVSendenNach.Enabled)
            {
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
            }
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : string.Empty;
        }

        private void BindNVNichtOefterSenden(string value)
        {
            TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, currentBO.NvoTsTemp__SCPTminSendTime_AccessPermission);
            if (txtNVNichtOefterSenden.Enabled)
            {
                txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked;
            }
            txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : string.Empty;
        }

        /// <summary>
        /// meanTemp is the send-on-change flag. For the maximum send time, text starts at "60" and
        /// takes the object's value unless meanTemp is true and the value is below 1. For example,
        /// with meanTemp true, a value of 0 keeps "60" and a value of 120 gives "120". The checkbox
        /// is checked when that text differs from the null value's string.
        /// </summary>
        private void BindMinMaxSendTime(TempSensorConfigurationBusiness currentBO, bool meanTemp)
        {
            string minSendTime = "60";
            if (currentBO.NvoTsTemp__SCPTmaxSendTime_IsAvailable)
            {
                if (!meanTemp || !(currentBO.NvoTsTemp__SCPTmaxSendTime < 1F))
                {
                    minSendTime = Convert.ToString(currentBO.NvoTsTemp__SCPTmaxSendTime);
                }
                cbNVSendenNach.Checked = !minSendTime.Equals(currentBO.NvoTsTemp__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach(minSendTime);

            if (currentBO.NvoTsTemp__SCPTmaxSendTime_IsAvailable)
            {
                // With permission, the checkbox is enabled only while meanTemp is false. Without
                // it, both the checkbox and the text box are disabled, overriding what
                // BindNVSendenNach just set.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.NvoTsTemp__SCPTmaxSendTime_AccessPermission, currentBO.NvoTsTemp__SCPTmaxSendTime_FunctionEntity))
                {
                    cbNVSendenNach.Enabled = !meanTemp;
                }
                else
                {
                    cbNVSendenNach.Enabled = txtNVSendenNach.Enabled = false;
                }
            }

            minSendTime = "10";
            if (currentBO.NvoTsTemp__SCPTminSendTime_IsAvailable)
            {
                // When meanTemp is true, the minimum send time is forced to the null value's
                // string. As a result the checkbox ends unchecked and BindNVNichtOefterSenden
                // clears the text.
                minSendTime = !meanTemp ? Convert.ToString(currentBO.NvoTsTemp__SCPTminSendTime) : currentBO.NvoTsTemp__SCPTminSendTime_NullValue.ToString();
                cbNVNichtOefterSenden.Checked = !minSendTime.Equals(currentBO.NvoTsTemp__SCPTminSendTime_NullValue.ToString());
            }
            BindNVNichtOefterSenden(minSendTime);

            if (currentBO.NvoTsTemp__SCPTminSendTime_IsAvailable)
            {
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.NvoTsTemp__SCPTminSendTime_AccessPermission, currentBO.NvoTsTemp__SCPTminSendTime_FunctionEntity))
                {
                    cbNVNichtOefterSenden.Enabled = !meanTemp;
                }
                else
                {
                    cbNVNichtOefterSenden.Enabled = txtNVNichtOefterSenden.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Copies control values into the object only for properties whose access permission is
        /// Save. Any other property keeps its bound value.
        /// </summary>
        private void SaveState()
        {
            TempSensorConfigurationBusiness currentBO = (TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToTempSensorFunction(ucValteVelFunction.SelectedValue);
            }

            if (currentBO.NvoTsTemp__UCPTdisablSndChg_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoTsTemp__UCPTdisablSndChg = Convert.ToBoolean(ddlDisablSndChg.SelectedValue);
            }

            if (currentBO.NvoTsTemp__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked box stores the property's null value. A checked box parses the text
                // with Convert.ToSingle in the current culture, which throws on text that is not
                // numeric.
                currentBO.NvoTsTemp__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToSingle(txtNVSendenNach.Text) : currentBO.NvoTsTemp__SCPTmaxSendTime_NullValue;
            }

            if (currentBO.NvoTsTemp__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoTsTemp__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToSingle(txtNVNichtOefterSenden.Text) : currentBO.NvoTsTemp__SCPTminSendTime_NullValue;
            }

            if (currentBO.NvoTsTemp__SCPTminDeltaTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Unlike the send times, the delta has no checkbox, so its text is always parsed
                // when saving is allowed.
                currentBO.NvoTsTemp__SCPTminDeltaTemp = Convert.ToSingle(txtTemperaturdifferenz.Text);
            }
        }

        /// <summary>
        /// If validation fails, the controls are rebound without broken rules and any exception
        /// from that rebind is swallowed, so the ValtevelFachException carrying the broken-rule
        /// messages is the one that reaches the caller.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!(((TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid))
            {
                try
                {
                    BindData(false);
                }
                catch { }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            try
            {
                // The session's base-tech object goes to the business Save by ref and is stored
                // back only if Save returns. On an exception, the protocol records the error and
                // the exception is rethrown.
                object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            }
            catch (Exception ex)
            {
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();

                throw ex;
            }

            // After a successful write, the written entities are logged and the controls rebound
            // without broken rules.
            LanguageManager.UpdateProtocol(((TempSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            BindData(false);
        }

        #endregion

        #region Event-Handler

        /// <summary>
        /// Script wiring happens only when the session holds this control's business type, so a
        /// load before the first read does nothing. The two send-time boxes are wired to their
        /// hidden buttons, whose click handlers below keep the minimum below the maximum. Errors
        /// are shown in a dialog.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is TempSensorConfigurationBusiness currentBO)
                {
                    // Callback einbinden
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoTsTemp__SCPTmaxSendTime", true, Page, currentBO, false, bNVSendenNachChanged);
                    WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoTsTemp__SCPTminSendTime", true, Page, currentBO, false, bNVNichtOefterSendenChanged);
                    WebUtilities.GenerateScriptsTextBox(txtTemperaturdifferenz, "NvoTsTemp__SCPTminDeltaTemp", false, Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// On the first change in this instance, the new tab is looked up by ID. If the lookup
        /// returns -1, _activeTab stays null and null is assigned to ActiveTab.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (_activeTab is null)
                {
                    int activeTabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (activeTabIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[activeTabIndex];
                    }
                }

                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Reapplies permissions and fetches function entities for the newly selected function with
        /// true. For selector value 255 it only narrows control access; for any other value it
        /// rebinds all function-related values, which narrows access as well.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is TempSensorConfigurationBusiness currentBO)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    byte sTemp = BusinessEnums.ToTempSensorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(sTemp, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    if (sTemp.Equals((byte)255))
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
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Checking or unchecking resets the text to "60", the same default BindMinMaxSendTime
        /// uses; an uncheck still clears it.
        /// </summary>
        protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Same as above with the minimum send time's default of "10".
        /// </summary>
        protected void cbNVNichtOefterSenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVNichtOefterSenden("10");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// The new dropdown value becomes meanTemp. BindMinMaxSendTime may enable a checkbox that
        /// its function entity disallows, so access is narrowed again afterwards.
        /// </summary>
        protected void ddlDisablSndChg_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is TempSensorConfigurationBusiness currentBO)
                {
                    BindMinMaxSendTime(currentBO, Convert.ToBoolean(ddlDisablSndChg.SelectedValue));
                    InitControlsFunctionRelatedAccess(currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Runs only when both boxes are checked. If the minimum is not below the maximum, the
        /// minimum becomes the maximum minus 1; for example, minimum 70 and maximum 60 give a
        /// minimum of "59". Text that is not numeric throws and is reported in a dialog.
        /// </summary>
        protected void bNVNichtOefterSendenChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked)
                {
                    if (Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                    {
                        txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// The mirror of the minimum handler: the maximum is raised to the minimum plus 1. For
        /// example, minimum 60 and maximum 60 give a maximum of "61".
        /// </summary>
        protected void bNVSendenNachChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked)
                {
                    if (Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                    {
                        txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion
    }
}
