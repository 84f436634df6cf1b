/*
 * Provides an ASP.NET user control for editing a dew point calculator configuration that is held
 * as a business object in EnvironmentHelper.Session.CurrentBusinessObject. BindDataMain or
 * BindDataRefresh loads that object through DewPointCalculatorConfigurationBusiness.Get and stores
 * the objects it returns in session and application state. BindData then sets control and row
 * access, fills the text boxes and check boxes, and hides tabs. Check box handlers keep each check
 * box and its paired text boxes consistent. Save copies the control values back through SaveState,
 * validates, writes, and records each step in the protocol control. Every method except Page_Load
 * and the function-change handler casts the session object without a null check, so a load must
 * run before them.
 */
using System;
using System.Collections.Generic;
using AjaxControlToolkit;
using zenneNor.Business;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;

namespace zenneNor
{
    /// <summary>
    /// Every method reads the business object again from session rather than keeping it in a field,
    /// so whatever object the session holds at call time is the one bound or saved.
    /// </summary>
    public class DewPointCalculatorConfiguration : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// Filled only by tcMain_ActiveTabChanged, the first time that handler runs on this
        /// instance. Each later tab change is forced back to this tab.
        /// </summary>
        private TabPanel _activeTab = null;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        /// <summary>
        /// Each heartbeat group has four rows that InitFunctionRelatedControlsAccessPermission
        /// shows or hides separately. Row 1 is the group header, rows 2 and 4 follow the check box,
        /// and row 3 follows the text box on its right.
        /// </summary>
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceTemp1;
        protected Label lGruppeHeartbeatNviDpSpaceTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceTemp2;
        protected CheckBox cbHeartbeatNviDpSpaceTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceTemp3;
        protected Label lGueltigkeitsdauerWertNviDpSpaceTemp;
        protected TextBox txtGueltigkeitsdauerWertNviDpSpaceTemp;
        protected Label lGueltigkeitsdauerWertSufixNviDpSpaceTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceTemp4;
        protected Label lHeartbeatNviDpSpaceTemp;
        protected TextBox txtHeartbeatNviDpSpaceTemp;
        protected Label lHeartbeatNviDpSpaceTempSufix;
        protected TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceRH1;
        protected Label lGruppeHeartbeatNviDpSpaceRH;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceRH2;
        protected CheckBox cbHeartbeatNviDpSpaceRH;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceRH3;
        protected Label lGueltigkeitsdauerWertNviDpSpaceRH;
        protected TextBox txtGueltigkeitsdauerWertNviDpSpaceRH;
        protected Label lGueltigkeitsdauerWertSufixNviDpSpaceRH;
        protected HtmlTableRow trGruppeHeartbeatNviDpSpaceRH4;
        protected Label lHeartbeatNviDpSpaceRH;
        protected TextBox txtHeartbeatNviDpSpaceRH;
        protected Label lHeartbeatNviDpSpaceRHSufix;
        protected TabPanel t4;
        protected HtmlTable tbl4;
        protected HtmlTableRow trGruppeHeartbeatNviDpCoolSrcTemp1;
        protected Label lGruppeHeartbeatNviDpCoolSrcTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpCoolSrcTemp2;
        protected CheckBox cbHeartbeatNviDpCoolSrcTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpCoolSrcTemp3;
        protected Label lGueltigkeitsdauerWertNviDpCoolSrcTemp;
        protected TextBox txtGueltigkeitsdauerWertNviDpCoolSrcTemp;
        protected Label lGueltigkeitsdauerWertSufixNviDpCoolSrcTemp;
        protected HtmlTableRow trGruppeHeartbeatNviDpCoolSrcTemp4;
        protected Label lHeartbeatNviDpCoolSrcTemp;
        protected TextBox txtHeartbeatNviDpCoolSrcTemp;
        protected Label lHeartbeatNviDpCoolSrcTempSufix;
        protected TabPanel t5;
        protected HtmlTable tbl5;
        protected HtmlTableRow trGruppeBerechnung1;
        protected Label lGruppeBerechnung;
        protected HtmlTableRow trGruppeBerechnung2;
        /// <summary>
        /// These labels get their text in InitLanguage. Three of them share their text with the
        /// matching Kuerzel labels through chained assignment.
        /// </summary>
        protected Label lGraphics_DPC_DewPointSignalRaumtemperatur;
        protected Label lGraphics_DPC_DewPointSignalTaupunktmeldung;
        protected Label lGraphics_DPC_DewPointSignalBetauung;
        protected Label lGraphics_DPC_DewPointSignalKeineBetauung;
        protected Label lGraphics_DPC_DewPointSignalSicherheitsabstand;
        protected Label lGraphics_DPC_DewPointSignalRueckschalthysterese;
        protected Label lGraphics_DPC_DewPointSignalTaupunkttemperatur;
        /// <summary>
        /// These two text boxes are the only editable inputs on t5. If either is visible, both rows
        /// of the calculation group are shown.
        /// </summary>
        protected TextBox txtDewPtOffset;
        protected TextBox txtTempHyst;
        protected Label lDewPointSignalTaupunkttemperaturKuerzel;
        protected Label lDewPointSignalTaupunkttemperatur;
        protected Label lDewPointSignalSicherheitsabstandKuerzel;
        protected Label lDewPointSignalSicherheitsabstand;
        protected Label lDewPointSignalRueckschalthystereseKuerzel;
        protected Label lDewPointSignalRueckschalthysterese;
        protected TabPanel t6;
        protected HtmlTable tbl6;
        protected HtmlTableRow trGruppeNVSendeintervall1;
        protected Label lGruppeNVSendeintervall;
        protected HtmlTableRow trGruppeNVSendeintervall2;
        /// <summary>
        /// When unchecked, this check box empties txtNVSendenNach, and SaveState stores the
        /// business object's null value instead of parsing the text.
        /// </summary>
        protected CheckBox cbNVSendenNach;
        protected TextBox txtNVSendenNach;
        protected Label lNVSendenNachSufix;
        protected HtmlTableRow trGruppeNVSendeintervall3;
        protected HtmlTableRow trGruppeMinDeltaTemp1;
        protected Label lGruppeMinDeltaTemp;
        protected HtmlTableRow trGruppeMinDeltaTemp2;
        protected Label lMinDeltaTemp;
        protected TextBox txtMinDeltaTemp;
        protected Label lMinDeltaTempSufix;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;
        #endregion

        #region Events

        /// <summary>
        /// Raised once per BindDataRefresh, after the business object has been reloaded and before
        /// the controls are bound, so a subscriber sees the new object in session.
        /// </summary>
        public event EventHandler UpdateSavePermission;
        #endregion

        #region Properties

        /// <summary>
        /// Cached in ViewState so the value survives postbacks. The getter and setter must use the
        /// same key literal. InitLanguage clears it, and InitTabsAccessPermission overwrites it
        /// with the result of HideTabs.
        /// </summary>
        internal Dictionary<String, String> CopyDataGroups
        {
            get
            {
                String key = "DewPointCalculatorConfiguration_CopyDataGroups";
                // The as cast gives null both when the key is missing and when it holds another
                // type, and in both cases the dictionary is rebuilt from tcMain.Tabs.
                Dictionary<String, String> copyDataGroups = ViewState[key] as Dictionary<String, String>;
                if (copyDataGroups == null)
                {
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[key] = copyDataGroups;
                }
                return copyDataGroups;
            }
            set
            {
                String key = "DewPointCalculatorConfiguration_CopyDataGroups";
                // Assigning null removes the entry instead of storing null, so the next get
                // rebuilds the dictionary from the tabs as they are at that moment.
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

        #region Methods

        /// <summary>
        /// Sets every static text of the control. Pass true to rebind the state bar as well.
        /// BindDataMain passes false because BindDataRefresh rebinds the state bar right
        /// afterwards.
        /// </summary>
        internal void InitLanguage(Boolean initItemsFilter)
        {
            // Dropping the cache first makes the next read of CopyDataGroups rebuild it from the
            // tabs as they stand after this call.
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            // The header text is read only after InitLanguageOfControl has run over tcMain.
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);
            // The group header labels get two non-breaking space entities appended. Label renders
            // its Text as HTML, so these show as spaces, not as literal text.
            lGruppeHeartbeatNviDpSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), "");
            lGruppeHeartbeatNviDpSpaceTemp.Text += "&nbsp;&nbsp;";
            // Key "13" is reused for all three heartbeat check boxes, each time with its own data
            // point name as the extra argument. Keys "11", "12" and "47" are likewise shared
            // across the groups.
            cbHeartbeatNviDpSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13", false, "nviDpSpaceTemp"), "");
            lGueltigkeitsdauerWertNviDpSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            lGueltigkeitsdauerWertSufixNviDpSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true), "");
            lHeartbeatNviDpSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            lHeartbeatNviDpSpaceTempSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            lGruppeHeartbeatNviDpSpaceRH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), "");
            lGruppeHeartbeatNviDpSpaceRH.Text += "&nbsp;&nbsp;";
            cbHeartbeatNviDpSpaceRH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13", false, "nviDpSpaceRH"), "");
            lGueltigkeitsdauerWertNviDpSpaceRH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            lGueltigkeitsdauerWertSufixNviDpSpaceRH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            lHeartbeatNviDpSpaceRH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            lHeartbeatNviDpSpaceRHSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            lGruppeHeartbeatNviDpCoolSrcTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), "");
            lGruppeHeartbeatNviDpCoolSrcTemp.Text += "&nbsp;&nbsp;";
            cbHeartbeatNviDpCoolSrcTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13", false, "nviDpCoolSrcTemp"), "");
            lGueltigkeitsdauerWertNviDpCoolSrcTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            lGueltigkeitsdauerWertSufixNviDpCoolSrcTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true), "");
            lHeartbeatNviDpCoolSrcTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            lHeartbeatNviDpCoolSrcTempSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            lGruppeBerechnung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), "");
            lGruppeBerechnung.Text += "&nbsp;&nbsp;";
            lDewPointSignalSicherheitsabstand.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), "");
            lDewPointSignalRueckschalthysterese.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            lGraphics_DPC_DewPointSignalRaumtemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"), "");
            lGraphics_DPC_DewPointSignalTaupunktmeldung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), "");
            lGraphics_DPC_DewPointSignalBetauung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), "");
            lGraphics_DPC_DewPointSignalKeineBetauung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), "");
            // The chained assignment gives the graphic label and its Kuerzel label the same text
            // from one lookup.
            lGraphics_DPC_DewPointSignalSicherheitsabstand.Text = lDewPointSignalSicherheitsabstandKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"), "");
            lGraphics_DPC_DewPointSignalRueckschalthysterese.Text = lDewPointSignalRueckschalthystereseKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), "");
            lGraphics_DPC_DewPointSignalTaupunkttemperatur.Text = lDewPointSignalTaupunkttemperaturKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"), "");
            lDewPointSignalTaupunkttemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"), "");
            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("67", true, "nvoDpDewPoint"), "");
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            lGruppeMinDeltaTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), "");
            lGruppeMinDeltaTemp.Text += "&nbsp;&nbsp;";
            lMinDeltaTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            lMinDeltaTempSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true), "");
        }

        /// <summary>
        /// Does the first full load. It records the plug-in start, sets the texts without touching
        /// the state bar, and then reads the data through BindDataRefresh.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();
            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// Reloads the business object and rebinds everything. The protocol is updated at start and
        /// at completion, and each update is followed by ucProtocol.BindData so the new entry is
        /// displayed.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();
            Object baseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            Object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            // The discrepancy state starts as null and the filter as empty. Both are outputs of
            // Get and are stored in session for later use, for example by the function fetches.
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            String discrepancyFilter = String.Empty;
            EnvironmentHelper.Session.CurrentBusinessObject = DewPointCalculatorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref discrepancyFilter, EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = baseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = discrepancyFilter;

            // Runs over all controls in tcMain before BindData applies per-control permissions, so
            // the later calls decide the final visibility and enablement.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();

            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }
            // Passing true makes BindData also report the broken rules of the freshly read object.
            BindData(true);
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Order matters. Permissions first set Visible and Enabled. Values are bound next and may
        /// only narrow Enabled further. Tabs are hidden from the resulting row visibility. Broken
        /// rules are processed only if processBrokenRules is true. Save passes false, while a
        /// refresh and an import pass true.
        /// </summary>
        private void BindData(Boolean processBrokenRules)
        {
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();
            InitTabsAccessPermission();
            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, ucProtocol);
            }
            // The function selector is rebound only when the configuration state is available.
            // Otherwise it keeps its previous selection.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Copies each available business value into its control. When a value is unavailable, the
        /// control keeps its current text or check state. It finishes with
        /// InitControlsFunctionRelatedAccess, because the Bind helpers called here reset Enabled on
        /// the dependent text boxes.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            String tmpValue = String.Empty;

            if (currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_IsAvailable)
            {
                txtGueltigkeitsdauerWertNviDpSpaceTemp.Text = Convert.ToString(currentBO.NviDpSpaceTemp__UCPTtimeoutTemp);
            }
            // "60" is the text placed in the heartbeat box when the check box ends up checked but
            // no stored value is available.
            tmpValue = "60";
            if (currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_IsAvailable)
            {
                tmpValue = Convert.ToString(currentBO.NviDpSpaceTemp__SCPTmaxRcvTime);
                // The check box is unchecked when the stored value, as a string, equals the
                // property's null value. For example, with a null value of 0, a stored 0 unchecks
                // the box and the text box is emptied, while a stored 120 checks it and shows
                // "120".
                cbHeartbeatNviDpSpaceTemp.Checked = !tmpValue.Equals(currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviDpSpaceTemp(tmpValue);

            if (currentBO.NviDpSpaceRH__UCPTtimeoutLevel_IsAvailable)
            {
                txtGueltigkeitsdauerWertNviDpSpaceRH.Text = Convert.ToString(currentBO.NviDpSpaceRH__UCPTtimeoutLevel);
            }
            tmpValue = "60";
            if (currentBO.NviDpSpaceRH__SCPTmaxRcvTime_IsAvailable)
            {
                tmpValue = Convert.ToString(currentBO.NviDpSpaceRH__SCPTmaxRcvTime);
                cbHeartbeatNviDpSpaceRH.Checked = !tmpValue.Equals(currentBO.NviDpSpaceRH__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviDpSpaceRH(tmpValue);

            if (currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_IsAvailable)
            {
                txtGueltigkeitsdauerWertNviDpCoolSrcTemp.Text = Convert.ToString(currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp);
            }
            tmpValue = "60";
            if (currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_IsAvailable)
            {
                tmpValue = Convert.ToString(currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime);
                cbHeartbeatNviDpCoolSrcTemp.Checked = !tmpValue.Equals(currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_NullValue.ToString());
            }
            BindHeartbeatNviDpCoolSrcTemp(tmpValue);

            if (currentBO.UCPTdewPtOffset_IsAvailable)
            {
                txtDewPtOffset.Text = Convert.ToString(currentBO.UCPTdewPtOffset);
            }
            if (currentBO.UCPTtempHyst_IsAvailable)
            {
                txtTempHyst.Text = Convert.ToString(currentBO.UCPTtempHyst);
            }
            tmpValue = "60";
            if (currentBO.NvoDpDewPoint__SCPTmaxSendTime_IsAvailable)
            {
                tmpValue = Convert.ToString(currentBO.NvoDpDewPoint__SCPTmaxSendTime);
                cbNVSendenNach.Checked = !tmpValue.Equals(currentBO.NvoDpDewPoint__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach(tmpValue);

            if (currentBO.SCPTminDeltaTemp_IsAvailable)
            {
                txtMinDeltaTemp.Text = Convert.ToString(currentBO.SCPTminDeltaTemp);
            }
            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Only narrows access. A control that is already disabled stays disabled, and an enabled
        /// one takes the AccessEnabled flag of its function entity. For each check box, the
        /// matching Bind helper runs again with the current text, so the paired text boxes follow
        /// the new check box state while keeping their value.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(DewPointCalculatorConfigurationBusiness currentBO)
        {
            if (txtGueltigkeitsdauerWertNviDpSpaceTemp.Enabled)
            {
                txtGueltigkeitsdauerWertNviDpSpaceTemp.Enabled = currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_FunctionEntity.AccessEnabled;
            }
            if (cbHeartbeatNviDpSpaceTemp.Enabled)
            {
                cbHeartbeatNviDpSpaceTemp.Enabled = currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviDpSpaceTemp(txtHeartbeatNviDpSpaceTemp.Text);
            }
            if (txtGueltigkeitsdauerWertNviDpSpaceRH.Enabled)
            {
                txtGueltigkeitsdauerWertNviDpSpaceRH.Enabled = currentBO.NviDpSpaceRH__UCPTtimeoutLevel_FunctionEntity.AccessEnabled;
            }
            if (cbHeartbeatNviDpSpaceRH.Enabled)
            {
                cbHeartbeatNviDpSpaceRH.Enabled = currentBO.NviDpSpaceRH__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviDpSpaceRH(txtHeartbeatNviDpSpaceRH.Text);
            }
            if (txtGueltigkeitsdauerWertNviDpCoolSrcTemp.Enabled)
            {
                txtGueltigkeitsdauerWertNviDpCoolSrcTemp.Enabled = currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_FunctionEntity.AccessEnabled;
            }
            if (cbHeartbeatNviDpCoolSrcTemp.Enabled)
            {
                cbHeartbeatNviDpCoolSrcTemp.Enabled = currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                BindHeartbeatNviDpCoolSrcTemp(txtHeartbeatNviDpCoolSrcTemp.Text);
            }
            if (txtDewPtOffset.Enabled)
            {
                txtDewPtOffset.Enabled = currentBO.UCPTdewPtOffset_FunctionEntity.AccessEnabled;
            }
            if (txtTempHyst.Enabled)
            {
                txtTempHyst.Enabled = currentBO.UCPTtempHyst_FunctionEntity.AccessEnabled;
            }
            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoDpDewPoint__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                BindNVSendenNach(txtNVSendenNach.Text);
            }
            if (txtMinDeltaTemp.Enabled)
            {
                txtMinDeltaTemp.Enabled = currentBO.SCPTminDeltaTemp_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// Applies each editable control's access permission and then derives row visibility from
        /// whether those controls are visible. For a heartbeat group whose check box is hidden but
        /// whose text box on row 3 is visible, rows 2 and 4 are hidden, row 3 is shown, and header
        /// row 1 is shown. When both are hidden, all four rows are hidden.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(DewPointCalculatorConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(cbHeartbeatNviDpSpaceTemp, currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_AccessPermission);
            Boolean check = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpSpaceTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceTemp2, check);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceTemp4, check);
            WebUtilities.InitControlAccessPermission(txtGueltigkeitsdauerWertNviDpSpaceTemp, currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(txtGueltigkeitsdauerWertNviDpSpaceTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceTemp3, check);
            // At this point check holds the visibility of the row 3 text box. ORing in the check
            // box makes the header row show when either input is visible.
            check = check || WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpSpaceTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceTemp1, check);

            WebUtilities.InitControlAccessPermission(cbHeartbeatNviDpSpaceRH, currentBO.NviDpSpaceRH__SCPTmaxRcvTime_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpSpaceRH);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceRH2, check);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceRH4, check);
            WebUtilities.InitControlAccessPermission(txtGueltigkeitsdauerWertNviDpSpaceRH, currentBO.NviDpSpaceRH__UCPTtimeoutLevel_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(txtGueltigkeitsdauerWertNviDpSpaceRH);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceRH3, check);
            check = check || WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpSpaceRH);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpSpaceRH1, check);

            WebUtilities.InitControlAccessPermission(cbHeartbeatNviDpCoolSrcTemp, currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpCoolSrcTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpCoolSrcTemp2, check);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpCoolSrcTemp4, check);
            WebUtilities.InitControlAccessPermission(txtGueltigkeitsdauerWertNviDpCoolSrcTemp, currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(txtGueltigkeitsdauerWertNviDpCoolSrcTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpCoolSrcTemp3, check);
            check = check || WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviDpCoolSrcTemp);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviDpCoolSrcTemp1, check);

            WebUtilities.InitControlAccessPermission(txtDewPtOffset, currentBO.UCPTdewPtOffset_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtTempHyst, currentBO.UCPTtempHyst_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(txtDewPtOffset) || WebUtilities.IsVisibleByAccessPermission(txtTempHyst);
            WebUtilities.InitControlAccessPermission(trGruppeBerechnung1, check);
            WebUtilities.InitControlAccessPermission(trGruppeBerechnung2, check);

            // txtNVSendenNach gets no permission of its own here. BindNVSendenNach copies it from
            // this check box, so the three rows follow the check box alone.
            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoDpDewPoint__SCPTmaxSendTime_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, check);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, check);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, check);

            WebUtilities.InitControlAccessPermission(txtMinDeltaTemp, currentBO.SCPTminDeltaTemp_AccessPermission);
            check = WebUtilities.IsVisibleByAccessPermission(txtMinDeltaTemp);
            WebUtilities.InitControlAccessPermission(trGruppeMinDeltaTemp1, check);
            WebUtilities.InitControlAccessPermission(trGruppeMinDeltaTemp2, check);
        }

        /// <summary>
        /// Must run after the row visibility has been set, because each tab is judged by the rows
        /// of its table. The session list of hidden tabs is cleared first so entries from an
        /// earlier bind do not remain.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            List<String> ignoreRows = new List<string>();
            // The function tab is checked against the user control's own table and ignore list.
            // The other five tabs share one empty list.
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreRows);
            WebUtilities.InitTabsAccessPermission(t4, tbl4, ignoreRows);
            WebUtilities.InitTabsAccessPermission(t5, tbl5, ignoreRows);
            WebUtilities.InitTabsAccessPermission(t6, tbl6, ignoreRows);

            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            // The dictionary returned by HideTabs replaces whatever CopyDataGroups held, including
            // a value built lazily in its getter.
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Does nothing for a null or empty sequence, not even a rebind. Otherwise it imports the
        /// XML values into the session object, fetches the function entities for its current
        /// configuration state, and rebinds with broken rules reported.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                BindData(true);
            }
        }

        /// <summary>
        /// Writes the copy results to the protocol and always shows an info box. When any copied
        /// entity has errors, the message key switches from "34" to "35" and the protocol tab is
        /// activated so the errors are visible.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();
            String translationKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                translationKey = "35";
            }
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(translationKey, true), ""));
        }

        /// <summary>
        /// The text box first takes its permission from the check box. If that leaves it enabled,
        /// it stays enabled only while the box is checked. Unchecking empties the text, so a value
        /// the user typed is discarded, and checking again through the handler shows "60".
        /// </summary>
        private void BindNVSendenNach(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);
            if (txtNVSendenNach.Enabled)
            {
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
            }
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Works like BindNVSendenNach for the heartbeat box. In addition, the validity text box is
        /// enabled exactly when the check box is checked, but only if its own permission and
        /// function entity allow editing. Otherwise its Enabled state is left as it is.
        /// </summary>
        private void BindHeartbeatNviDpSpaceTemp(String value)
        {
            WebUtilities.InitControlAccessPermission(txtHeartbeatNviDpSpaceTemp, cbHeartbeatNviDpSpaceTemp);
            if (txtHeartbeatNviDpSpaceTemp.Enabled)
            {
                txtHeartbeatNviDpSpaceTemp.Enabled = cbHeartbeatNviDpSpaceTemp.Checked;
            }
            txtHeartbeatNviDpSpaceTemp.Text = cbHeartbeatNviDpSpaceTemp.Checked ? value : String.Empty;
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (WebUtilities.IsEnabledByAccessPermission(currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_AccessPermission, currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_FunctionEntity))
            {
                txtGueltigkeitsdauerWertNviDpSpaceTemp.Enabled = cbHeartbeatNviDpSpaceTemp.Checked;
            }
        }

        /// <summary>
        /// Same steps as BindHeartbeatNviDpSpaceTemp, applied to the relative humidity group's
        /// controls and business properties.
        /// </summary>
        private void BindHeartbeatNviDpSpaceRH(String value)
        {
            WebUtilities.InitControlAccessPermission(txtHeartbeatNviDpSpaceRH, cbHeartbeatNviDpSpaceRH);
            if (txtHeartbeatNviDpSpaceRH.Enabled)
            {
                txtHeartbeatNviDpSpaceRH.Enabled = cbHeartbeatNviDpSpaceRH.Checked;
            }
            txtHeartbeatNviDpSpaceRH.Text = cbHeartbeatNviDpSpaceRH.Checked ? value : String.Empty;
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (WebUtilities.IsEnabledByAccessPermission(currentBO.NviDpSpaceRH__UCPTtimeoutLevel_AccessPermission, currentBO.NviDpSpaceRH__UCPTtimeoutLevel_FunctionEntity))
            {
                txtGueltigkeitsdauerWertNviDpSpaceRH.Enabled = cbHeartbeatNviDpSpaceRH.Checked;
            }
        }

        /// <summary>
        /// Same steps as BindHeartbeatNviDpSpaceTemp, applied to the cooling source temperature
        /// group's controls and business properties.
        /// </summary>
        private void BindHeartbeatNviDpCoolSrcTemp(String value)
        {
            WebUtilities.InitControlAccessPermission(txtHeartbeatNviDpCoolSrcTemp, cbHeartbeatNviDpCoolSrcTemp);
            if (txtHeartbeatNviDpCoolSrcTemp.Enabled)
            {
                txtHeartbeatNviDpCoolSrcTemp.Enabled = cbHeartbeatNviDpCoolSrcTemp.Checked;
            }
            txtHeartbeatNviDpCoolSrcTemp.Text = cbHeartbeatNviDpCoolSrcTemp.Checked ? value : String.Empty;
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (WebUtilities.IsEnabledByAccessPermission(currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_AccessPermission, currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_FunctionEntity))
            {
                txtGueltigkeitsdauerWertNviDpCoolSrcTemp.Enabled = cbHeartbeatNviDpCoolSrcTemp.Checked;
            }
        }

        /// <summary>
        /// Copies control values into the session object, but only for properties whose permission
        /// equals DataAccess.Save. Other properties keep their loaded values. Convert.ToSingle and
        /// Convert.ToInt32 parse with the current culture and throw on empty or non-numeric text.
        /// Nothing here catches that, so the exception leaves Save before validation.
        /// </summary>
        private void SaveState()
        {
            DewPointCalculatorConfigurationBusiness currentBO = (DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToDewPointCalculatorFunction(ucValteVelFunction.SelectedValue);
            }
            if (currentBO.UCPTdewPtOffset_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTdewPtOffset = Convert.ToSingle(txtDewPtOffset.Text);
            }
            if (currentBO.UCPTtempHyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTtempHyst = Convert.ToSingle(txtTempHyst.Text);
            }
            if (currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked heartbeat stores the null value and ignores the text box. A checked
                // one parses the text, so "90" becomes 90.
                currentBO.NviDpSpaceTemp__SCPTmaxRcvTime = cbHeartbeatNviDpSpaceTemp.Checked ? Convert.ToInt32(txtHeartbeatNviDpSpaceTemp.Text) : currentBO.NviDpSpaceTemp__SCPTmaxRcvTime_NullValue;
            }
            if (currentBO.NviDpSpaceTemp__UCPTtimeoutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The validity value is parsed whether or not its heartbeat check box is checked,
                // even if the text box is disabled.
                currentBO.NviDpSpaceTemp__UCPTtimeoutTemp = Convert.ToSingle(txtGueltigkeitsdauerWertNviDpSpaceTemp.Text);
            }
            if (currentBO.NviDpSpaceRH__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviDpSpaceRH__SCPTmaxRcvTime = cbHeartbeatNviDpSpaceRH.Checked ? Convert.ToInt32(txtHeartbeatNviDpSpaceRH.Text) : currentBO.NviDpSpaceRH__SCPTmaxRcvTime_NullValue;
            }
            if (currentBO.NviDpSpaceRH__UCPTtimeoutLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviDpSpaceRH__UCPTtimeoutLevel = Convert.ToSingle(txtGueltigkeitsdauerWertNviDpSpaceRH.Text);
            }
            if (currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime = cbHeartbeatNviDpCoolSrcTemp.Checked ? Convert.ToInt32(txtHeartbeatNviDpCoolSrcTemp.Text) : currentBO.NviDpCoolSrcTemp__SCPTmaxRcvTime_NullValue;
            }
            if (currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviDpCoolSrcTemp__UCPTtimeoutTemp = Convert.ToSingle(txtGueltigkeitsdauerWertNviDpCoolSrcTemp.Text);
            }
            if (currentBO.NvoDpDewPoint__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoDpDewPoint__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToInt32(txtNVSendenNach.Text) : currentBO.NvoDpDewPoint__SCPTmaxSendTime_NullValue;
            }
            if (currentBO.SCPTminDeltaTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTminDeltaTemp = Convert.ToSingle(txtMinDeltaTemp.Text);
            }
        }

        /// <summary>
        /// Steps run in order: copy the controls into the object, validate, write, then rebind.
        /// Validation failure throws before any protocol entry for writing is made. A write failure
        /// is logged to the protocol and rethrown, and on that path no rebind happens.
        /// </summary>
        internal void Save()
        {
            SaveState();
            if (!((DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // Any exception from rebinding is swallowed so that it cannot replace the
                // validation exception thrown below.
                try
                {
                    BindData(false);
                }
                catch
                {
                }
                // The caller receives the broken rules as an ValtevelFachException; nothing has
                // been written through Save on the business object at this point.
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();
            try
            {
                // Copied into a local because a property cannot be passed by ref. The write may
                // replace the session object, and the next line stores it back.
                Object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref baseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            }
            catch (Exception exc)
            {
                LanguageManager.UpdateProtocol(exc);
                ucProtocol.BindData();
                throw exc;
            }
            // Only after a successful write are the written entities logged and the controls
            // rebound from the saved object.
            LanguageManager.UpdateProtocol(((DewPointCalculatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();
            BindData(false);
        }
        #endregion

        #region Handles

        /// <summary>
        /// Runs on every load, including postbacks, and attaches client-side scripts to each
        /// numeric text box, keyed by the business property name it edits. The true flag is passed
        /// only for the four text boxes paired with a check box. Nothing happens until a business
        /// object of this type is in session, and any error is shown in an info box instead of
        /// being thrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                DewPointCalculatorConfigurationBusiness businessObject = EnvironmentHelper.Session.CurrentBusinessObject as DewPointCalculatorConfigurationBusiness;
                if (businessObject != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtMinDeltaTemp, "SCPTminDeltaTemp", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtDewPtOffset, "UCPTdewPtOffset", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtTempHyst, "UCPTtempHyst", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviDpSpaceTemp, "NviDpSpaceTemp__SCPTmaxRcvTime", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtGueltigkeitsdauerWertNviDpSpaceTemp, "NviDpSpaceTemp__UCPTtimeoutTemp", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviDpSpaceRH, "NviDpSpaceRH__SCPTmaxRcvTime", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtGueltigkeitsdauerWertNviDpSpaceRH, "NviDpSpaceRH__UCPTtimeoutLevel", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviDpCoolSrcTemp, "NviDpCoolSrcTemp__SCPTmaxRcvTime", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtGueltigkeitsdauerWertNviDpCoolSrcTemp, "NviDpCoolSrcTemp__UCPTtimeoutTemp", false, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoDpDewPoint__SCPTmaxSendTime", true, this.Page, businessObject);
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// On the first call in this instance, the current active tab is looked up by ID and
        /// remembered. Every call then sets tcMain back to the remembered tab, so the tab active at
        /// the first event is the one that stays selected. Errors are shown in an info box.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                //Note: Workaround für Reset des ActiveTabs, bei wechsen des PlugIns oder doppeltem Aufruf des gleichen PlugIns
                if (_activeTab == null)
                {
                    Int32 tabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (tabIndex > -1)
                    {
                        _activeTab = tcMain.Tabs[tabIndex];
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
        /// Reapplies the control permissions and fetches the function entities for the newly
        /// selected function. For function value 255, only the function-entity access is narrowed
        /// and the current values stay. For any other value, the data is rebound from the business
        /// object, which also narrows access.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                DewPointCalculatorConfigurationBusiness businessObject = EnvironmentHelper.Session.CurrentBusinessObject as DewPointCalculatorConfigurationBusiness;
                if (businessObject != null)
                {
                    InitFunctionRelatedControlsAccessPermission(businessObject);
                    Byte configStateFunction = BusinessEnums.ToDewPointCalculatorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(configStateFunction, true, businessObject, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    if (configStateFunction.Equals(255))
                    {
                        InitControlsFunctionRelatedAccess(businessObject);
                    }
                    else
                    {
                        BindFunctionRelatedData();
                    }
                }
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Passes "60" so a newly checked box gets that default text, while unchecking empties the
        /// text box. Errors are shown in an info box.
        /// </summary>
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
        /// Same handling as cbNVSendenNach_CheckedChanged, for the room temperature heartbeat
        /// group. Its validity text box is enabled or disabled along with the check box.
        /// </summary>
        protected void cbHeartbeatNviDpSpaceTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviDpSpaceTemp("60");
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Same handling as cbHeartbeatNviDpSpaceTemp_CheckedChanged, for the relative humidity
        /// heartbeat group.
        /// </summary>
        protected void cbHeartbeatNviDpSpaceRH_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviDpSpaceRH("60");
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Same handling as cbHeartbeatNviDpSpaceTemp_CheckedChanged, for the cooling source
        /// temperature heartbeat group.
        /// </summary>
        protected void cbHeartbeatNviDpCoolSrcTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindHeartbeatNviDpCoolSrcTemp("60");
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }
        #endregion
    }
}
