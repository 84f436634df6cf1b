/*
 * Edits an air-quality sensor's configuration that lives in a session business object. The
 * settings are a maximum and a minimum send time, each behind a checkbox, a minimum value change,
 * and a function chosen on its own tab; a protocol tab logs each read and write. BindDataMain and
 * BindDataRefresh load the object through AirQualitySensorConfigurationBusiness.Get, keep the
 * returned sessions, filter and discrepancy state in EnvironmentHelper, then BindData pushes
 * values and access permissions into the controls. Save copies control values back into the same
 * object through SaveState, validates, writes and rebinds. Every method reads
 * EnvironmentHelper.Session.CurrentBusinessObject, so a read must have filled it before Save or
 * the handlers act.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{   
    public class AirQualitySensorConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Plain instance field, not stored in ViewState, so it starts null on each new instance of
        /// the control; only tcMain_ActiveTabChanged sets and reads it.
        /// </summary>
        private AjaxControlToolkit.TabPanel _activeTab;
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
        protected Label lLuftqualitaetsdifferenz;
        protected TextBox txtLuftqualitaetsdifferenz;
        protected Label lLuftqualitaetsdifferenzSufix;
        protected AjaxControlToolkit.TabPanel tProtocol;
        protected Protocol ucProtocol;
        /// <summary>
        /// Raised by BindDataRefresh with this control as sender, once the business object and
        /// state bar have been rebound.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Cached in ViewState under a fixed key so it survives postbacks. The getter builds it
        /// lazily from tcMain.Tabs on the first read; setting null removes the entry, so the next
        /// read rebuilds it from the tabs as they are then. InitTabsAccessPermission overwrites it
        /// with the result of WebUtilities.HideTabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                String key = "AirQualitySensorConfiguration_CopyDataGroups";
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
                String key = "AirQualitySensorConfiguration_CopyDataGroups";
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

        /// <summary>
        /// Fills every caption from message keys through LanguageManager; with initItemsFilter true
        /// it also rebinds the state bar and shows it only when BindData returns true.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached copy groups so the next read of CopyDataGroups rebuilds them from
            // the tabs.
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }

            #region protocol tab
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            #endregion

            #region tValteVelFunction
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);
            #endregion

            #region GruppeNVSendeintervall
            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), string.Empty);
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), string.Empty);
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);
            cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true), string.Empty);
            lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);
            #endregion

            #region GruppeWertaenderungSenden
            lGruppeWertaenderungSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), string.Empty);
            lGruppeWertaenderungSenden.Text += "&nbsp;&nbsp;";
            lLuftqualitaetsdifferenz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), string.Empty);
            lLuftqualitaetsdifferenzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true), string.Empty);
            #endregion
        }

        /// <summary>
        /// Entry path for the first load: logs the plug-in start, sets captions without rebinding
        /// the state bar, since BindDataRefresh rebinds it anyway, then runs the full read.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// Read sequence: logs the start, fetches a fresh business object, stores the session state
        /// it returns, rebinds, and logs completion; the protocol control is rebound after each log
        /// entry so it shows the new line.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // Both base sessions go into Get by ref and come back possibly replaced;
            // discrepanciesState and query start empty and are filled by Get. All four are written
            // back to the application and session.
            object nBaseSession = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object sBaseSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState discrepanciesState = null;
            String query = string.Empty;

            EnvironmentHelper.Session.CurrentBusinessObject = AirQualitySensorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams,
                EnvironmentHelper.Application.CurrentPlugInConfigData, ref nBaseSession, ref sBaseSession, ref discrepanciesState, ref query, EnvironmentHelper.Session.LoggedUser);

            EnvironmentHelper.Application.CurrentBaseTechApplication = nBaseSession;
            EnvironmentHelper.Session.CurrentBaseTechSession = sBaseSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = discrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = query;
            // Runs before BindData, so the permission steps that follow act on controls whose
            // visibility has just been initialised.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();

            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }
            // True here, so broken rules of the freshly read object are reported; Save passes
            // false instead.
            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Order matters: field permissions are applied before the values are bound, because
        /// BindNVSendenNach and BindNVNichtOefterSenden copy the checkbox state onto the text
        /// boxes. Tab permissions come after the rows have been set up.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            AirQualitySensorConfigurationBusiness configBusiness = (AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(configBusiness);
            BindFunctionRelatedData();

            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, configBusiness, ucProtocol);
            }

            #region tValteVelFunction           
            if (configBusiness.UCPTconfigState_IsAvailable)
            {
                // The function control receives the configuration state as a string together with
                // its own access permission, and only when the object reports it as available.
                ucValteVelFunction.BindData(Convert.ToString(configBusiness.UCPTconfigState), configBusiness.UCPTconfigState_AccessPermission);
            }
            #endregion
        }

        /// <summary>
        /// When a send time is unavailable, the defaults 60 and 10 are bound and the checkbox keeps
        /// its previous state. When it is available, the checkbox is checked only if the value
        /// differs from that field's NullValue. For example, a stored maximum equal to NullValue
        /// leaves cbNVSendenNach unchecked, and BindNVSendenNach then empties its text box.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            AirQualitySensorConfigurationBusiness configBusiness = (AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            #region GruppeNVSendeintervall
            string nVSendenNachValue = "60";
            if (configBusiness.NvoAqAirQuality__SCPTmaxSendTime_IsAvailable)
            {
                nVSendenNachValue = Convert.ToString(configBusiness.NvoAqAirQuality__SCPTmaxSendTime);
                cbNVSendenNach.Checked = !nVSendenNachValue.Equals((configBusiness.NvoAqAirQuality__SCPTmaxSendTime_NullValue).ToString());
            }
            BindNVSendenNach(nVSendenNachValue);

            string nVNichtOefterSendenValue = "10";
            if (configBusiness.NvoAqAirQuality__SCPTminSendTime_IsAvailable)
            {
                nVNichtOefterSendenValue = Convert.ToString(configBusiness.NvoAqAirQuality__SCPTminSendTime);
                cbNVNichtOefterSenden.Checked = !nVNichtOefterSendenValue.Equals(configBusiness.NvoAqAirQuality__SCPTminSendTime_NullValue.ToString());
            }
            BindNVNichtOefterSenden(nVNichtOefterSendenValue);
            #endregion

            #region GruppeWertaenderungSenden
            // No default here: if the minimum change is unavailable, the text box keeps whatever
            // text it had.
            if (configBusiness.NvoAqAirQuality__SCPTminDeltaCO2_IsAvailable)
            {
                txtLuftqualitaetsdifferenz.Text = Convert.ToString(configBusiness.NvoAqAirQuality__SCPTminDeltaCO2);
            }
            #endregion

            InitControlsFunctionRelatedAccess(configBusiness);
        }

        /// <summary>
        /// Only narrows access. A control that is already enabled is disabled when its function
        /// entity denies access, and a disabled one is never re-enabled. The text boxes are then
        /// rebound from their current text so they follow the checkbox's new state.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(AirQualitySensorConfigurationBusiness currentBO)
        {
            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoAqAirQuality__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                BindNVSendenNach(txtNVSendenNach.Text);
            }
            if (cbNVNichtOefterSenden.Enabled)
            {
                cbNVNichtOefterSenden.Enabled = currentBO.NvoAqAirQuality__SCPTminSendTime_FunctionEntity.AccessEnabled;
                BindNVNichtOefterSenden(txtNVNichtOefterSenden.Text);
            }
            if (txtLuftqualitaetsdifferenz.Enabled)
            {
                txtLuftqualitaetsdifferenz.Enabled = currentBO.NvoAqAirQuality__SCPTminDeltaCO2_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// Each checkbox takes its field's permission, and its row then follows the checkbox. The
        /// heading rows 1 and 4 of the send-interval group are shown when either checkbox is
        /// visible by permission. The minimum-change text box drives both rows of its group.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(AirQualitySensorConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoAqAirQuality__SCPTmaxSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoAqAirQuality__SCPTminSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, cbNVNichtOefterSenden);
            bool showChoiceInterval = (WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach)
                || WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden));
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, showChoiceInterval);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall4, showChoiceInterval);

            WebUtilities.InitControlAccessPermission(txtLuftqualitaetsdifferenz, currentBO.NvoAqAirQuality__SCPTminDeltaCO2_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden1, txtLuftqualitaetsdifferenz);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden2, txtLuftqualitaetsdifferenz);
        }

        /// <summary>
        /// Clears the session's list of tabs hidden by permission before each tab is evaluated
        /// again. The second tab is checked with an empty ignore list, the first visible tab is
        /// made active, and the tabs hidden by HideTabs become the copy groups.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            List<string> ignoreRowsInGroupNVSendeintervall = new List<string>();
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows); ;
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRowsInGroupNVSendeintervall);
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Applies imported XML values to the current object. It does nothing when importParams is
        /// null or empty. The function entities are fetched again with the session filter, then
        /// everything is rebound with broken rules reported.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                AirQualitySensorConfigurationBusiness currentBO = (AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                BindData(true);
            }
        }

        /// <summary>
        /// Logs the copied entities and shows message 34. If any copy failed, it shows message 35
        /// instead and switches to the protocol tab.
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
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(message, true), string.Empty));
        }

        /// <summary>
        /// The text box first takes the checkbox's permission. If it is still enabled, it stays
        /// enabled only while the box is checked. Its text is the given value when checked and
        /// empty when not, e.g. an unchecked box with value "60" gives an empty text box.
        /// </summary>
        private void BindNVSendenNach(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);
            if (txtNVSendenNach.Enabled)
            {
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
            }
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Same rule as BindNVSendenNach, for the minimum send time.
        /// </summary>
        private void BindNVNichtOefterSenden(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, cbNVNichtOefterSenden);
            if (txtNVNichtOefterSenden.Enabled)
            {
                txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked;
            }
            txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Writes a control value into the business object only where that field's permission is
        /// Save; fields with any other permission are left untouched.
        /// </summary>
        private void SaveState()
        {
            AirQualitySensorConfigurationBusiness currentBO = (AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToAirQualitySensorFunction(ucValteVelFunction.SelectedValue);
            }

            #region GruppeNVSendeintervall, SCPTmaxSendTime
            if (currentBO.NvoAqAirQuality__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Unchecked stores the field's NullValue, which BindFunctionRelatedData reads back
                // as unchecked. Checked parses the text with Convert.ToSingle, and an exception
                // from non-numeric text propagates out of Save.
                currentBO.NvoAqAirQuality__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToSingle(txtNVSendenNach.Text) : currentBO.NvoAqAirQuality__SCPTmaxSendTime_NullValue;
            }
            #endregion

            #region GruppeNVSendeintervall, SCPTminSendTime
            if (currentBO.NvoAqAirQuality__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoAqAirQuality__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToSingle(txtNVNichtOefterSenden.Text) : currentBO.NvoAqAirQuality__SCPTminSendTime_NullValue;
            }
            #endregion

            #region GruppeWertaenderungSenden, SCPTminDeltaCO2
            if (currentBO.NvoAqAirQuality__SCPTminDeltaCO2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Parsed as an integer with Convert.ToInt32; unlike the send times, there is no
                // checkbox or null value for this field.
                currentBO.NvoAqAirQuality__SCPTminDeltaCO2 = Convert.ToInt32(txtLuftqualitaetsdifferenz.Text);
            }
            #endregion
        }

        /// <summary>
        /// Validation happens after SaveState, so rules are checked on the values just copied in.
        /// When the object is invalid, the controls are rebound without broken-rule processing,
        /// with any rebinding error swallowed, and an exception carrying the broken-rules message
        /// is thrown.
        /// </summary>
        internal void Save()
        {
            SaveState();
            if (!((AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try
                {
                    BindData(false);
                }
                catch { }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }


            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();
            try
            {

                // The session goes in by ref and the value Save leaves in it replaces the stored
                // session.
                object sSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType,
                    ref sSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = sSession;
            }
            catch (Exception ex)
            {
                // A write failure is logged to the protocol before the exception is thrown again,
                // so the protocol shows it even though the caller handles the exception.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();
                throw ex;
            }

            // On success, the written entities are logged and the controls are rebound without
            // reporting broken rules.
            LanguageManager.UpdateProtocol(((AirQualitySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();
            BindData(false);
        }

        /// <summary>
        /// On every request with a configuration object in session, client scripts are generated
        /// for the three text boxes. The two send-time boxes are tied to the hidden buttons whose
        /// click handlers keep minimum and maximum apart. Errors are shown in an info box instead
        /// of being thrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                AirQualitySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as AirQualitySensorConfigurationBusiness;
                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoAqAirQuality__SCPTmaxSendTime", true, this.Page, currentBO, false, bNVSendenNachChanged);
                    WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoAqAirQuality__SCPTminSendTime", true, this.Page, currentBO, false, bNVNichtOefterSendenChanged);
                    WebUtilities.GenerateScriptsTextBox(txtLuftqualitaetsdifferenz, "NvoAqAirQuality__SCPTminDeltaCO2", false, this.Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// The first call on this instance looks up the active tab's index by ID and keeps that
        /// tab, unless the lookup returns -1. The kept tab is then assigned back as active.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (_activeTab == null)
                {
                    int activeIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (activeIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[activeIndex];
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
        /// On a function change, field permissions are applied again and the function entities are
        /// fetched with the true flag. For function value 255, access is only narrowed and current
        /// values are kept; any other function rebinds all function-related values from the object.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                AirQualitySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as AirQualitySensorConfigurationBusiness;
                if (currentBO != null)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    byte functionType = BusinessEnums.ToAirQualitySensorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(functionType, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    if (functionType.Equals((byte)255))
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
        /// Checking the box fills the text box with the default 60; unchecking empties and disables
        /// it.
        /// </summary>
        protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Checking the box fills the text box with the default 10; unchecking empties and disables
        /// it.
        /// </summary>
        protected void cbNVNichtOefterSenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindNVNichtOefterSenden("10");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// When both boxes are checked and the minimum is not below the maximum, the minimum is set
        /// to the maximum minus one. For example, minimum 60 with maximum 60 becomes 59.
        /// </summary>
        protected void bNVNichtOefterSendenChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbNVNichtOefterSenden.Checked
                    && cbNVSendenNach.Checked
                    && Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Same check as bNVNichtOefterSendenChanged_Click, but this one raises the maximum to the
        /// minimum plus one. For example, minimum 30 with maximum 20 makes the maximum 31.
        /// </summary>
        protected void bNVSendenNachChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbNVNichtOefterSenden.Checked
                    && cbNVSendenNach.Checked
                    && Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
