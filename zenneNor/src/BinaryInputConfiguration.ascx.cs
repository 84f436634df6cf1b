/*
 * Edits one binary input's configuration, held as a BinaryInputConfigurationBusiness object in
 * EnvironmentHelper.Session.CurrentBusinessObject, through a tabbed form. BindDataMain sets texts
 * and then calls BindDataRefresh, which loads that object, writes the by-ref technical session,
 * application and filter values back to the environment, and binds it. Binding always applies
 * access permissions to each input and its table rows first, then fills values, then narrows
 * enabled state and hides empty tabs. Save copies permitted control values back, validates,
 * writes, and logs each phase to the protocol control. Postback handlers re-read the same session
 * object by cast, so BindDataRefresh must have run before them in the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using AjaxControlToolkit;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary/>
    public partial class BinaryInputConfiguration : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// Tab chosen by the first ActiveTabChanged call; being an instance field of the control,
        /// it starts as null on each request.
        /// </summary>
        private TabPanel _activeTab;

        #endregion Fields

        #region Events

        /// <summary/>
        public event EventHandler UpdateSavePermission;

        #endregion Events

        #region Properties

        /// <summary/>
        internal Dictionary<String, String> CopyDataGroups
        {
            // Assigning null drops the ViewState entry, so the next read rebuilds the dictionary
            // from the current tabs.
            set
            {
                const String key = "BinaryInputConfiguration_CopyDataGroups";
                if (value == null) { ViewState.Remove(key); return; }
                ViewState[key] = value;
            }
            get
            {
                const String key = "BinaryInputConfiguration_CopyDataGroups";
                Dictionary<String, String> value = ViewState[key] as Dictionary<String, String>;
                // Built lazily from tcMain.Tabs and cached in ViewState, so it survives postbacks
                // until InitLanguage or InitTabsAccessPermission replaces it.
                if (value == null) { value = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs); ViewState[key] = value; }
                return value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Clears CopyDataGroups first so the next read rebuilds it; initItemsFilter only decides
        /// whether the state bar is rebound here, because BindDataRefresh rebinds it anyway.
        /// </summary>
        internal void InitLanguage(Boolean initItemsFilter)
        {
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                // The state bar stays visible only when its BindData returns true.
                ucStateBar.Visible = ucStateBar.BindData();
            }
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);
            lGruppeNVChange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("64", true));
            // The two non-breaking spaces pad each group heading; the same suffix follows every
            // group label below.
            lGruppeNVChange.Text += "&nbsp;&nbsp;";
            lNVTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", true));
            lGruppeKontaktfunktion.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"));
            lGruppeKontaktfunktion.Text += "&nbsp;&nbsp;";
            lKontaktfunktion.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            lFunktionGeoefffnetKontakt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"));
            lFunktionGeschlossenKontakt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"));
            // The three contact dropdowns depend on the current NV type, so they are localized
            // only when a business object of this type is already in session; "as" yields null
            // before the first load or for another type.
            BinaryInputConfigurationBusiness bo = EnvironmentHelper.Session.CurrentBusinessObject as BinaryInputConfigurationBusiness;
            if (bo != null)
            {
                LanguageManager.InitLanguageOfControl(ddlKontaktfunktion, false, false, bo.NvoBiValue__SCPTnvType);
                LanguageManager.InitLanguageOfControl(ddlFunktionGeoefffnetKontakt, false, false, bo.NvoBiValue__SCPTnvType);
                LanguageManager.InitLanguageOfControl(ddlFunktionGeschlossenKontakt, false, false, bo.NvoBiValue__SCPTnvType);
            }
            // Key "3" serves both the group heading and the field label.
            lGruppeHaltezeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
            lGruppeHaltezeit.Text += "&nbsp;&nbsp;";
            lHaltezeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
            lHaltezeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true));
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true));
            lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
        }

        internal void BindDataMain()
        {
            // Logs the plug-in start before reading; InitLanguage(false) skips the state bar
            // because BindDataRefresh binds it right after.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();
            InitLanguage(false);
            BindDataRefresh();
        }

        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // These four values go to Get by ref so it can replace them; they are stored back into
            // application and session right after.
            Object bta = EnvironmentHelper.Application.CurrentBaseTechApplication;
            Object bts = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState dp = null;
            String filter = String.Empty;

            // The result becomes the session's current business object, which every other method
            // in this control reads by cast.
            EnvironmentHelper.Session.CurrentBusinessObject = BinaryInputConfigurationBusiness.Get(
                    EnvironmentHelper.Session.CurrentTechType,
                    EnvironmentHelper.Session.CurrentInitParams,
                    EnvironmentHelper.Application.CurrentPlugInConfigData,
                    ref bta,
                    ref bts,
                    ref dp,
                    ref filter,
                    EnvironmentHelper.Session.LoggedUser);

            EnvironmentHelper.Application.CurrentBaseTechApplication = bta;
            EnvironmentHelper.Session.CurrentBaseTechSession = bts;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = dp;
            EnvironmentHelper.Session.CurrentFilter = filter;

            // Control visibility is reset before BindData applies access permissions, so
            // permissions from an earlier object do not carry over.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();

            // Lets the host refresh its save permission once the new object is in session; with no
            // subscriber nothing happens.
            if (UpdateSavePermission != null)
                UpdateSavePermission(this, new EventArgs());

            // True makes BindData show the broken rules of the freshly loaded object.
            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Order matters: permissions set visibility, values are then bound, and
        /// InitControlsFunctionRelatedAccess (inside BindFunctionRelatedData) narrows enabled state
        /// using the bound selection; tabs are handled last from their rows' final visibility.
        /// </summary>
        private void BindData(Boolean processBrokenRules)
        {
            BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(bo);
            BindFunctionRelatedData();
            InitTabsAccessPermission();

            if (processBrokenRules)
                WebUtilities.ProcessBrokenRules(Page, tcMain, bo, ucProtocol);

            // The function tab is bound only when the object exposes UCPTconfigState.
            if (bo.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(bo.UCPTconfigState), bo.UCPTconfigState_AccessPermission);
            }
        }

        private void BindFunctionRelatedData()
        {
            // Items of the three contact dropdowns are reloaded for the current NV type before any
            // value is selected, so the selection matches the new item list.
            BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            String defaultValue = String.Empty;

            if (bo.NvoBiValue__SCPTnvTypeListe_IsAvailable)
            {
                WebUtilities.BindDropDownList(ddlNVTyp, bo.NvoBiValue__SCPTnvTypeListe, bo.NvoBiValue__SCPTnvType, "Name");
            }
            LanguageManager.InitLanguageOfControl(ddlKontaktfunktion, false, true, bo.NvoBiValue__SCPTnvType);
            LanguageManager.InitLanguageOfControl(ddlFunktionGeoefffnetKontakt, false, true, bo.NvoBiValue__SCPTnvType);
            LanguageManager.InitLanguageOfControl(ddlFunktionGeschlossenKontakt, false, true, bo.NvoBiValue__SCPTnvType);
            if (bo.UCPTsensorValue_IsAvailable)
            {
                // ContactFunction is selected with an extra true argument; the two sensor values
                // are selected separately.
                WebUtilities.SelectValue(ddlKontaktfunktion, bo.ContactFunction, true);
                WebUtilities.SelectValue(ddlFunktionGeoefffnetKontakt, bo.UCPTsensorValue_1);
                WebUtilities.SelectValue(ddlFunktionGeschlossenKontakt, bo.UCPTsensorValue_2);
            }
            if (bo.SCPTholdTime_IsAvailable)
            {
                txtHaltezeit.Text = Convert.ToString(bo.SCPTholdTime);
            }
            // 60 and 10 are the defaults shown when the field is unavailable; then the checkbox
            // keeps its current state. If available, a value equal to NullValue unchecks the box
            // and BindNVSendenNach empties the text; e.g. a stored 120 checks it and shows "120".
            defaultValue = "60";
            if (bo.NvoBiValue__SCPTmaxSendTime_IsAvailable)
            {
                defaultValue = Convert.ToString(bo.NvoBiValue__SCPTmaxSendTime);
                cbNVSendenNach.Checked = !defaultValue.Equals(bo.NvoBiValue__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach(defaultValue);
            defaultValue = "10";
            if (bo.NvoBiValue__SCPTminSendTime_IsAvailable)
            {
                defaultValue = Convert.ToString(bo.NvoBiValue__SCPTminSendTime);
                cbNVNichtOefterSenden.Checked = !defaultValue.Equals(bo.NvoBiValue__SCPTminSendTime_NullValue.ToString());
            }
            BindNVNichtOefterSenden(defaultValue);

            // Runs after values are bound, since enabling the contact function dropdown depends on
            // its selected value.
            InitControlsFunctionRelatedAccess(bo);
        }

        /// <summary>
        /// Only narrows: a control already disabled by access permission stays disabled, and an
        /// enabled one keeps enabled only when its function entity allows access.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(BinaryInputConfigurationBusiness currentBO)
        {
            if (ddlNVTyp.Enabled)
            {
                ddlNVTyp.Enabled = currentBO.NvoBiValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled;
            }

            if (ddlFunktionGeoefffnetKontakt.Enabled)
            {
                ddlFunktionGeoefffnetKontakt.Enabled = currentBO.UCPTsensorValue_1_FunctionEntity.AccessEnabled;
            }
            if (ddlFunktionGeschlossenKontakt.Enabled)
            {
                ddlFunktionGeschlossenKontakt.Enabled = currentBO.UCPTsensorValue_2_FunctionEntity.AccessEnabled;
            }
            if (ddlKontaktfunktion.Enabled)
            {
                // The contact function dropdown is usable only if at least one sensor dropdown is;
                // once it holds a non-blank preset, both sensor dropdowns are locked because the
                // preset supplies their values.
                ddlKontaktfunktion.Enabled = ddlFunktionGeoefffnetKontakt.Enabled || ddlFunktionGeschlossenKontakt.Enabled;
                if (ddlKontaktfunktion.Enabled && String.IsNullOrWhiteSpace(ddlKontaktfunktion.SelectedValue) == false)
                {
                    ddlFunktionGeoefffnetKontakt.Enabled = ddlFunktionGeschlossenKontakt.Enabled = false;
                }
            }

            if (txtHaltezeit.Enabled)
            {
                txtHaltezeit.Enabled = currentBO.SCPTholdTime_FunctionEntity.AccessEnabled;
            }

            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoBiValue__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                // Rebinding with the current text makes the text box follow the checkbox's new
                // enabled state without changing its value.
                BindNVSendenNach(txtNVSendenNach.Text);
            }

            if (cbNVNichtOefterSenden.Enabled)
            {
                cbNVNichtOefterSenden.Enabled = currentBO.NvoBiValue__SCPTminSendTime_FunctionEntity.AccessEnabled;
                BindNVNichtOefterSenden(txtNVNichtOefterSenden.Text);
            }
        }

        /// <summary>
        /// Each input first gets its access permission, then the rows of its group get that input's
        /// resulting visibility, so a hidden input also hides its heading and label rows.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(BinaryInputConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(ddlNVTyp, currentBO.NvoBiValue__SCPTnvTypeListe_AccessPermission);
            Boolean visible = WebUtilities.IsVisibleByAccessPermission(ddlNVTyp);
            WebUtilities.InitControlAccessPermission(trGruppeNVChange1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNVChange2, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNVChange3, visible);
            WebUtilities.InitControlAccessPermission(ddlKontaktfunktion, currentBO.UCPTsensorValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlFunktionGeoefffnetKontakt, currentBO.UCPTsensorValue_AccessPermission);
            WebUtilities.InitControlAccessPermission(ddlFunktionGeschlossenKontakt, currentBO.UCPTsensorValue_AccessPermission);
            // The contact group's five rows follow the opened-contact dropdown alone; all three
            // dropdowns share UCPTsensorValue_AccessPermission.
            visible = WebUtilities.IsVisibleByAccessPermission(ddlFunktionGeoefffnetKontakt);
            WebUtilities.InitControlAccessPermission(trGruppeKontaktfunktion1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeKontaktfunktion2, visible);
            WebUtilities.InitControlAccessPermission(trGruppeKontaktfunktion3, visible);
            WebUtilities.InitControlAccessPermission(trGruppeKontaktfunktion4, visible);
            WebUtilities.InitControlAccessPermission(trGruppeKontaktfunktion5, visible);
            WebUtilities.InitControlAccessPermission(txtHaltezeit, currentBO.SCPTholdTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtHaltezeit);
            WebUtilities.InitControlAccessPermission(trGruppeHaltezeit1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeHaltezeit2, visible);
            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoBiValue__SCPTmaxSendTime_AccessPermission);
            // Each send-interval row takes its permission from its checkbox control.
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoBiValue__SCPTminSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, cbNVNichtOefterSenden);
            // The shared send-interval heading stays visible if either checkbox is visible.
            visible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach) || WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, visible);
        }

        private void InitTabsAccessPermission()
        {
            // Cleared first so tabs hidden during an earlier binding are not kept in the session
            // list.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            // An empty ignore list is used for tabs t2 and t3; the function tab uses the function
            // control's own list.
            List<string> ignoreRows = new List<string>();
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreRows);

            // set active tab
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);

            // hide tabs and show access restrictions
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary/>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            // Null or empty input does nothing. Otherwise XML values are written into the object,
            // function entities are fetched again for the imported UCPTconfigState, and the form
            // is rebound showing broken rules.
            if (importParams != null && importParams.Any())
            {
                BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(bo, importParams);

                //changeing functions if existing
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(bo.UCPTconfigState, false, bo, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                BindData(true);
            }
        }

        /// <summary/>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            // Title key "34" is used for a clean copy; if any copied entity has errors the
            // protocol tab is activated and key "35" is used instead.
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            String titleKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                titleKey = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(titleKey, true)));
        }

        /// <summary>
        /// The text box inherits the checkbox's access permission and stays enabled only while the
        /// box is checked. Text is the given value when checked, else empty: unchecked gives "",
        /// checked with "60" gives "60".
        /// </summary>
        private void BindNVSendenNach(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);
            if (txtNVSendenNach.Enabled) { txtNVSendenNach.Enabled = cbNVSendenNach.Checked; }
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Same rule as BindNVSendenNach, for the minimum send time controls.
        /// </summary>
        private void BindNVNichtOefterSenden(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, cbNVNichtOefterSenden);
            if (txtNVNichtOefterSenden.Enabled) { txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked; }
            txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : String.Empty;
        }

        /// <summary/>
        private void SaveState()
        {
            // Only fields whose permission is Save are copied from the controls; others keep the
            // values loaded into the object.
            BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (bo.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                bo.UCPTconfigState = BusinessEnums.ToBinaryInputFunction(ucValteVelFunction.SelectedValue);
            }
            if (bo.UCPTsensorValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                bo.UCPTsensorValue_1 = ddlFunktionGeoefffnetKontakt.SelectedValue;
                bo.UCPTsensorValue_2 = ddlFunktionGeschlossenKontakt.SelectedValue;
            }
            if (bo.SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Empty or non-numeric text makes Convert.ToInt32 throw, and the exception leaves
                // Save before validation runs.
                bo.SCPTholdTime = Convert.ToInt32(txtHaltezeit.Text);
            }
            if (bo.NvoBiValue__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked box stores NullValue, which BindFunctionRelatedData later reads
                // back as unchecked.
                bo.NvoBiValue__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToInt32(txtNVSendenNach.Text) : bo.NvoBiValue__SCPTmaxSendTime_NullValue;
            }
            if (bo.NvoBiValue__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The minimum send time is parsed as Single, unlike the maximum, which is parsed
                // as Int32.
                bo.NvoBiValue__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToSingle(txtNVNichtOefterSenden.Text) : bo.NvoBiValue__SCPTminSendTime_NullValue;
            }
        }

        /// <summary/>
        internal void Save()
        {
            // SaveState must run first so IsValid checks the values from the form.
            SaveState();

            if (!((BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // The form is rebound without broken-rule display, and any rebinding exception is
                // swallowed so the thrown exception carries the broken-rule message.
                try { BindData(false); }
                catch { /* ignore exceptions*/ }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            // Write start is logged before the write is attempted.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();
            try
            {
                // The technical session goes by ref and is stored back only when the write
                // succeeds.
                Object bts = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref bts);
                EnvironmentHelper.Session.CurrentBaseTechSession = bts;
            }
            catch (Exception e)
            {
                // The failure is logged to the protocol, then rethrown to the caller.
                LanguageManager.UpdateProtocol(e);
                ucProtocol.BindData();
                // keep on the error..
                throw e;
            }
            // On success the written entities are logged and the form is rebound from the saved
            // object.
            LanguageManager.UpdateProtocol(((BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            BindData(false);
        }

        /// <summary/>
        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // Script generation runs only when a business object of this type is in session;
                // each send-time box is given its paired change button. Exceptions are shown in an
                // info box instead of propagating.
                BinaryInputConfigurationBusiness businessObject = EnvironmentHelper.Session.CurrentBusinessObject as BinaryInputConfigurationBusiness;
                if (businessObject != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtHaltezeit, "SCPTholdTime", false, Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoBiValue__SCPTmaxSendTime", true, Page, businessObject, false, bNVSendenNachChanged);
                    WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoBiValue__SCPTminSendTime", true, Page, businessObject, false, bNVNichtOefterSendenChanged);
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void tcMain_ActiveTabChanged(Object sender, EventArgs e)
        {
            try
            {
                // On the first change in a request the tab at the new ActiveTab's index is
                // remembered; later changes in the same request force that tab back. If the index
                // is -1, _activeTab stays null.
                if (_activeTab == null)
                {
                    int index = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (index > -1)
                    {
                        _activeTab = tcMain.Tabs[index];
                    }
                }
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex) { Dialog.InfoBox(Page, ex.Message); }
        }

        /// <summary/>
        protected void ucValteVelFunction_SelectedFunctionChanged(Object sender, EventArgs e)
        {
            try
            {
                // Permissions are reapplied, the selection is turned into a config-state byte, and
                // function entities fetched with true are used to change the NV types.
                BinaryInputConfigurationBusiness bo = EnvironmentHelper.Session.CurrentBusinessObject as BinaryInputConfigurationBusiness;
                if (bo != null)
                {
                    InitFunctionRelatedControlsAccessPermission(bo);

                    Byte configState = BusinessEnums.ToBinaryInputFunction(ucValteVelFunction.SelectedValue);
                    BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(configState, true, bo, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter), bo, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    // For config state 255 only enabled state is narrowed and the current values
                    // stay; any other state rebinds all function-related values, which also
                    // narrows access.
                    if (configState.Equals((Byte)255))
                    {
                        InitControlsFunctionRelatedAccess(bo);
                    }
                    else
                    {
                        BindFunctionRelatedData();
                    }
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void cbNVSendenNach_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Toggling the box shows the default 60 when checked or clears the text when
                // unchecked; the stored value is not restored.
                BindNVSendenNach("60");
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void cbNVNichtOefterSenden_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // Same as the maximum send time, with default 10.
                BindNVNichtOefterSenden("10");
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void ddlNVTyp_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                // The type change is applied only with Save permission; the contact dropdowns are
                // then reloaded for the new type, and the contact function handler reruns to
                // reapply the preset and enabled state.
                if (bo.NvoBiValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    String value = ddlNVTyp.SelectedValue;
                    bo.ChangeNvoBiValue__SCPTnvType(value, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    LanguageManager.InitLanguageOfControl(ddlKontaktfunktion, false, true, bo.NvoBiValue__SCPTnvType);
                    LanguageManager.InitLanguageOfControl(ddlFunktionGeoefffnetKontakt, false, true, bo.NvoBiValue__SCPTnvType);
                    LanguageManager.InitLanguageOfControl(ddlFunktionGeschlossenKontakt, false, true, bo.NvoBiValue__SCPTnvType);
                    ddlKontaktfunktion_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void ddlKontaktfunktion_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // True when no preset is selected, which leaves both sensor dropdowns editable.
                Boolean available = String.IsNullOrWhiteSpace(ddlKontaktfunktion.SelectedValue);

                ddlFunktionGeoefffnetKontakt.Enabled = ddlFunktionGeschlossenKontakt.Enabled = available;
                if (!available)
                {
                    BinaryInputConfigurationBusiness bo = (BinaryInputConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                    // Setting ContactFunction updates the object, and the sensor dropdowns then
                    // display the UCPTsensorValue_1 and UCPTsensorValue_2 it now holds.
                    bo.ContactFunction = ddlKontaktfunktion.SelectedValue;
                    WebUtilities.SelectValue(ddlFunktionGeoefffnetKontakt, bo.UCPTsensorValue_1);
                    WebUtilities.SelectValue(ddlFunktionGeschlossenKontakt, bo.UCPTsensorValue_2);
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void bNVNichtOefterSendenChanged_Click(Object sender, EventArgs e)
        {
            try
            {
                // Keeps the minimum below the maximum when both are checked: if the minimum is at
                // least the maximum, it becomes maximum minus 1, e.g. max 60 and min 60 gives min
                // 59.
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked && Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1);
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        /// <summary/>
        protected void bNVSendenNachChanged_Click(Object sender, EventArgs e)
        {
            try
            {
                // Keeps the maximum above the minimum when both are checked, raising it to minimum
                // plus 1, e.g. min 10 and max 5 gives max 11. Non-numeric text makes the
                // conversion throw, and the message is shown in an info box.
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked && Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1);
                }
            }
            catch (Exception ae)
            {
                Dialog.InfoBox(Page, ae.Message);
            }
        }

        #endregion Methods
    }
}
