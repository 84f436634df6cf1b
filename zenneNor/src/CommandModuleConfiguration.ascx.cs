/*
 * A web user control that loads a CommandModuleConfigurationBusiness object into the session,
 * shows its values on tabbed panels, and writes edited values back. BindDataMain sets up the
 * protocol, relabels the controls through InitLanguage and then calls BindDataRefresh.
 * BindDataRefresh fetches the object, stores it and its companion state in
 * EnvironmentHelper.Session, and binds it through BindData(true). Every other method reads that
 * shared session object, so it must exist before any binding, saving or event handler does work.
 * Postback handlers recompute dependent controls: the send-time checkbox and text box, and the
 * upper limits of the fan stage text boxes. Save copies the control values back through SaveState,
 * validates them, writes them and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Server control fields are matched by ID to the markup. The host calls the internal entry
    /// points: InitLanguage, BindDataMain, BindDataRefresh, BindData(importParams), CompleteCopy
    /// and Save.
    /// </summary>
    public class CommandModuleConfiguration : UserControl
    {
        protected HtmlGenericControl mainBodyContent;

        /// <summary>
        /// Its visibility is set from the Boolean that its own BindData returns.
        /// </summary>
        protected StateBar ucStateBar;

        /// <summary>
        /// Source for the tab dictionary behind CopyDataGroups, and the container whose tabs are
        /// hidden or activated by access permission.
        /// </summary>
        protected TabContainer tcMain;

        #region tValteVelFunction
        protected TabPanel tValteVelFunction;

        protected ValteVelFunction ucValteVelFunction;
        #endregion

        #region t2
        protected TabPanel t2;

        protected HtmlTable tbl2;

        /// <summary>
        /// The three trGruppeTempMode rows take their visibility from ddlTempMode itself, through
        /// the overload that receives the control.
        /// </summary>
        protected HtmlTableRow trGruppeTempMode1;

        protected Label lGruppeTempMode;

        protected HtmlTableRow trGruppeTempMode2;

        protected Label lTempMode;

        protected DropDownList ddlTempMode;

        protected HtmlTableRow trGruppeTempMode3;

        protected HtmlTableRow trGruppeNVSendeintervall1;

        protected Label lGruppeNVSendeintervall;

        protected HtmlTableRow trGruppeNVSendeintervall2;

        protected CheckBox cbNVSendenNach;

        /// <summary>
        /// Editable only while cbNVSendenNach is checked and access allows it; BindNVSendenNach
        /// empties it whenever the checkbox is cleared.
        /// </summary>
        protected TextBox txtNVSendenNach;

        protected Label lNVSendenNachSufix;
        #endregion

        #region t3
        protected TabPanel t3;

        protected HtmlTable tbl3;

        protected HtmlTableRow trGruppeSollwertverschiebung1;

        protected Label lGruppeSollwertverschiebung;

        protected HtmlTableRow trGruppeSollwertverschiebung2;

        protected Label lBereich;

        protected TextBox txtBereichVon;

        protected Label lBereichBis;

        protected TextBox txtBereichBis;

        protected Label lBereichSufix;

        protected HtmlTableRow trGruppeSollwertverschiebung3;

        protected Label lSchrittweite;

        protected TextBox txtSchrittweite;

        protected Label lSchrittweiteSufix;
        #endregion

        #region t4
        protected TabPanel t4;

        protected HtmlTable tbl4;

        protected HtmlTableRow trGruppePraesenzbefehlSenden1;

        protected Label lGruppePraesenzbefehlSenden;

        protected HtmlTableRow trGruppePraesenzbefehlSenden2;

        protected Label lPraesenzbefehlEinschalten;

        protected DropDownList ddlPraesenzbefehlEinschalten;
        #endregion

        #region t5
        protected TabPanel t5;

        protected HtmlTable tbl5;

        protected HtmlTableRow trGruppeLuefter1;

        protected Label lGruppeLuefter;

        protected HtmlTableRow trGruppeLuefter2;

        protected Label lLuefterAnzahlStufen;

        protected DropDownList ddlLuefterAnzahlStufen;

        protected HtmlTableRow trGruppeLuefter3;

        protected Label lFanEnableOff;

        protected CheckBox cbFanEnableOff;

        protected HtmlTableRow trGruppeLuefter4;

        protected Label lFanEnableAuto;

        protected CheckBox cbFanEnableAuto;

        protected HtmlTableRow trGruppeLuefter5;

        protected Label lLuefterStartwertStufe1;

        protected TextBox txtLuefterStartwertStufe1;

        protected Label lLuefterStartwertStufeSufix1;

        protected HtmlTableRow trGruppeLuefter6;

        protected Label lLuefterStartwertStufe2;

        protected TextBox txtLuefterStartwertStufe2;

        /// <summary>
        /// Passed to GenerateScriptsTextBox together with txtLuefterStartwertStufe2; its click
        /// handler recomputes the upper limit of stage 1.
        /// </summary>
        protected Button bLuefterStartwertStufe2Changed;

        protected Label lLuefterStartwertStufeSufix2;

        protected HtmlTableRow trGruppeLuefter7;

        protected Label lLuefterStartwertStufe3;

        protected TextBox txtLuefterStartwertStufe3;

        /// <summary>
        /// Passed to GenerateScriptsTextBox together with txtLuefterStartwertStufe3; its click
        /// handler recomputes the limits of stage 2 and then stage 1.
        /// </summary>
        protected Button bLuefterStartwertStufe3Changed;

        protected Label lLuefterStartwertStufeSufix3;
        #endregion

        #region tProtocol
        protected TabPanel tProtocol;

        protected Protocol ucProtocol;
        #endregion

        /// <summary>
        /// Raised by BindDataRefresh once a fresh business object is in the session, so a host can
        /// re-evaluate whether saving is allowed.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Built lazily from tcMain.Tabs and cached in ViewState so it survives postbacks.
        /// Assigning null drops the cache, and the next read rebuilds it from the tabs as they are
        /// at that moment. InitTabsAccessPermission replaces it with the result of
        /// WebUtilities.HideTabs.
        /// </summary>
        internal Dictionary<String, String> CopyDataGroups
        {
            get
            {
                // The setter uses this same key; the two literals must stay identical, or the
                // getter would rebuild instead of reading what was stored.
                String vsKey = "CommandModuleConfiguration_CopyDataGroups";

                Dictionary<String, String> copyDataGroups = ViewState[vsKey] as Dictionary<String, String>;

                if (copyDataGroups == null)
                {
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[vsKey] = copyDataGroups;
                }
                return copyDataGroups;
            }
            set
            {
                String vsKey = "CommandModuleConfiguration_CopyDataGroups";

                if (value == null)
                {
                    ViewState.Remove(vsKey);
                }
                else
                {
                    ViewState[vsKey] = value;
                }
            }
        }
        /// <summary>
        /// A plain instance field that is not kept in ViewState. It holds a tab only for the
        /// control instance of the current request.
        /// </summary>
        AjaxControlToolkit.TabPanel _activeTab = null;

        /// <summary>
        /// Sets every label and dropdown text through LanguageManager. With initItemsFilter true it
        /// also rebinds the state bar; BindDataMain passes false because BindDataRefresh binds the
        /// state bar right afterwards.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Clearing the cached dictionary makes the next read rebuild it from the tabs as they
            // are now, instead of returning the copy stored on an earlier request.
            CopyDataGroups = null;

            #region ucStateBar
            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }
            #endregion

            #region Tabs
            // The tab container is relabelled first and the result goes to the protocol control.
            // tValteVelFunction.HeaderText is read only after this call, so the sub-control
            // receives whatever header the tab has by then.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            #endregion

            #region tValteVelFunction
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);
            #endregion

            #region t2
            // The chained assignment gives both labels the same message. Only the group label then
            // gets two non-breaking space entities appended, which spaces the heading from what
            // follows.
            lGruppeTempMode.Text = lTempMode.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"), "");
            lGruppeTempMode.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlTempMode, false);

            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            #endregion

            #region t3
            lGruppeSollwertverschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            lGruppeSollwertverschiebung.Text += "&nbsp;&nbsp;";
            lBereich.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), "");
            lBereichBis.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), "");
            lBereichSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true), "");
            lSchrittweite.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            lSchrittweiteSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true), "");
            #endregion

            #region t4
            lGruppePraesenzbefehlSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            lGruppePraesenzbefehlSenden.Text += "&nbsp;&nbsp;";
            lPraesenzbefehlEinschalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"), "");
            LanguageManager.InitLanguageOfControl(ddlPraesenzbefehlEinschalten, false);
            #endregion

            #region t5
            lGruppeLuefter.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), "");
            lGruppeLuefter.Text += "&nbsp;&nbsp;";
            lLuefterAnzahlStufen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"), "");
            LanguageManager.InitLanguageOfControl(ddlLuefterAnzahlStufen, false);
            lFanEnableOff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"), "");
            lFanEnableAuto.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), "");
            // The three stage labels use the same key 18 and differ only in the third argument,
            // "1", "2" or "3", passed to FormatMessageKey.
            lLuefterStartwertStufe1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18", false, "1"), "");
            lLuefterStartwertStufe2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18", false, "2"), "");
            lLuefterStartwertStufe3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18", false, "3"), "");
            // All three stage suffix labels share one message, set in a single chained assignment.
            lLuefterStartwertStufeSufix1.Text = lLuefterStartwertStufeSufix2.Text = lLuefterStartwertStufeSufix3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            #endregion
        }

        /// <summary>
        /// Full first load: logs PlugInStarted, relabels the controls without rebinding the state
        /// bar, then reads and binds the data through BindDataRefresh.
        /// </summary>
        internal void BindDataMain()
        {
            #region ProtocolData
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();
            #endregion

            InitLanguage(false);

            BindDataRefresh();
        }

        /// <summary>
        /// Re-reads the business object and rebinds every control, bracketing the work with
        /// StartReading and ReadingCompleted protocol entries. Each entry is followed by
        /// ucProtocol.BindData so the log display stays current.
        /// </summary>
        internal void BindDataRefresh()
        {
            #region ProtocolData
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();
            #endregion

            #region GetData
            // The application and session objects are passed by ref to Get and written back
            // afterwards, so any replacement that Get returns becomes the shared instance.
            object ab = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object sb = EnvironmentHelper.Session.CurrentBaseTechSession;
            // Both start empty and are filled through ref by Get, then stored in the session for
            // later calls, such as the filter used by FetchValteVelFunctionEntities.
            EntitiesDiscrepanciesState discrepanciesState = null;
            string filter = string.Empty;

            // The result becomes the session business object that every other method in this
            // control casts and reads.
            EnvironmentHelper.Session.CurrentBusinessObject = CommandModuleConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref ab, ref sb, ref discrepanciesState, ref filter, EnvironmentHelper.Session.LoggedUser);

            EnvironmentHelper.Application.CurrentBaseTechApplication = ab;
            EnvironmentHelper.Session.CurrentBaseTechSession = sb;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = discrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;
            #endregion

            // Resets the visibility of the controls inside tcMain before BindData applies the
            // per-field access permissions on top.
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            #region ucStateBar
            ucStateBar.Visible = ucStateBar.BindData();
            #endregion

            // Raised only when at least one handler is attached, with this control as the sender.
            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }

            // true makes BindData also report the business object's broken rules through
            // WebUtilities.ProcessBrokenRules.
            BindData(true);

            #region ProtocolData
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
            #endregion
        }

        /// <summary>
        /// The order matters. Function-related permissions set the visibility and enabled state of
        /// the t2 and t4 controls. BindFunctionRelatedData then fills those controls and can only
        /// narrow their enabled state. After that the other fields are filled. Tabs are judged
        /// last, because InitTabsAccessPermission looks at rows whose visibility the earlier steps
        /// set. Save passes false, so broken rules are not reported again.
        /// </summary>
        private void BindData(Boolean processBrokenRules)
        {
            CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();
            BindData(currentBO);
            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            }
            // The function selector is bound only when the config state is available; its access
            // permission is passed along so the selector can apply it.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Each text box or checkbox is filled only when its field is available; otherwise it keeps
        /// whatever it already held.
        /// </summary>
        private void BindData(CommandModuleConfigurationBusiness currentBO)
        {
            InitControlsAccessPermission(currentBO);

            #region t3
            if (currentBO.UCPTstptRange_Min_Range_IsAvailable)
            {
                txtBereichVon.Text = Convert.ToString(currentBO.UCPTstptRange_Min_Range);
            }
            if (currentBO.UCPTstptRange_Max_Range_IsAvailable)
            {
                txtBereichBis.Text = Convert.ToString(currentBO.UCPTstptRange_Max_Range);
            }
            if (currentBO.UCPTstptRange_Step_IsAvailable)
            {
                txtSchrittweite.Text = Convert.ToString(currentBO.UCPTstptRange_Step);
            }
            #endregion

            #region t5
            if (currentBO.UCPTfanConfig_EnableOff_IsAvailable)
            {
                cbFanEnableOff.Checked = currentBO.UCPTfanConfig_EnableOff;
            }
            if (currentBO.UCPTfanConfig_EnableAuto_IsAvailable)
            {
                cbFanEnableAuto.Checked = currentBO.UCPTfanConfig_EnableAuto;
            }

            // The fan type is selected before BindLuefter, because the stage range logic reads
            // ddlLuefterAnzahlStufen.SelectedValue rather than the business object.
            WebUtilities.SelectValue(ddlLuefterAnzahlStufen, BusinessEnums.ToString(currentBO.FanType));

            BindLuefter(currentBO);
            #endregion
        }

        /// <summary>
        /// Fills the temperature mode, send time and t4 dropdown from the session object, then
        /// narrows their enabled state by function entity.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.NvoCmSpaceTemp__UCPTtempMode_IsAvailable)
            {
                WebUtilities.SelectValue(ddlTempMode, Convert.ToString(currentBO.NvoCmSpaceTemp__UCPTtempMode));
            }
            // Runs whether or not the temperature mode is available. The mode passed in is the
            // business object's value converted through its string form.
            BindMaxSendTime(currentBO, BaseLNSEnums.ToTemp_Mode_T(currentBO.NvoCmSpaceTemp__UCPTtempMode.ToString()));

            #region t4
            if (currentBO.UCPToccCmdOn_IsAvailable)
            {
                WebUtilities.SelectValue(ddlPraesenzbefehlEinschalten, Convert.ToString(currentBO.UCPToccCmdOn));
            }
            #endregion

            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Only narrows access. A control that access permission already disabled stays disabled,
        /// and an enabled one takes its function entity's AccessEnabled flag. This lets the method
        /// be called again after a function or mode change without re-enabling anything.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(CommandModuleConfigurationBusiness currentBO)
        {
            if (ddlTempMode.Enabled)
            {
                ddlTempMode.Enabled = currentBO.NvoCmSpaceTemp__UCPTtempMode_FunctionEntity.AccessEnabled;
            }
            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                // Reapplies the text box state using its current text. If the checkbox is not
                // checked, the text is cleared and the box is disabled.
                BindNVSendenNach(txtNVSendenNach.Text);
            }
            if (ddlPraesenzbefehlEinschalten.Enabled)
            {
                ddlPraesenzbefehlEinschalten.Enabled = currentBO.UCPToccCmdOn_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// For each field the control's access permission is applied first, and its row is shown
        /// only if the control ended up visible. A group's heading rows are shown when at least one
        /// member of the group is visible. The stage rows use IsVisible with both control and row,
        /// so a hidden stage row also counts towards the fan heading.
        /// </summary>
        private void InitControlsAccessPermission(CommandModuleConfigurationBusiness currentBO)
        {
            #region t3
            WebUtilities.InitControlAccessPermission(txtBereichVon, currentBO.UCPTstptRange_Min_Range_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtBereichBis, currentBO.UCPTstptRange_Max_Range_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtSchrittweite, currentBO.UCPTstptRange_Step_AccessPermission);

            Boolean isVisible =
              WebUtilities.IsVisibleByAccessPermission(txtBereichVon)
              || WebUtilities.IsVisibleByAccessPermission(txtBereichBis)
              || WebUtilities.IsVisibleByAccessPermission(txtSchrittweite);
            WebUtilities.InitControlAccessPermission(trGruppeSollwertverschiebung1, isVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwertverschiebung2, isVisible);
            WebUtilities.InitControlAccessPermission(trGruppeSollwertverschiebung3, isVisible);
            #endregion

            #region t5
            WebUtilities.InitControlAccessPermission(cbFanEnableOff, currentBO.UCPTfanConfig_EnableOff_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(cbFanEnableOff);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter3, isVisible);

            WebUtilities.InitControlAccessPermission(cbFanEnableAuto, currentBO.UCPTfanConfig_EnableAuto_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(cbFanEnableAuto);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter4, isVisible);

            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe1, currentBO.UCPTfanConfig_Stage1_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe1);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter5, isVisible);

            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe2, currentBO.UCPTfanConfig_Stage2_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe2);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter6, isVisible);

            WebUtilities.InitControlAccessPermission(txtLuefterStartwertStufe3, currentBO.UCPTfanConfig_Stage3_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(txtLuefterStartwertStufe3);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter7, isVisible);

            isVisible =
              WebUtilities.IsVisibleByAccessPermission(cbFanEnableOff)
              || WebUtilities.IsVisibleByAccessPermission(cbFanEnableAuto)
              || WebUtilities.IsVisible(txtLuefterStartwertStufe1, trGruppeLuefter5)
              || WebUtilities.IsVisible(txtLuefterStartwertStufe2, trGruppeLuefter6)
              || WebUtilities.IsVisible(txtLuefterStartwertStufe3, trGruppeLuefter7);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter1, isVisible);
            WebUtilities.InitControlAccessPermission(trGruppeLuefter2, isVisible);
            #endregion
        }

        /// <summary>
        /// Covers the controls whose access can also change with the selected function.
        /// ucValteVelFunction_SelectedFunctionChanged reruns it before fetching the new function
        /// entities.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(CommandModuleConfigurationBusiness currentBO)
        {
            #region t4
            WebUtilities.InitControlAccessPermission(ddlPraesenzbefehlEinschalten, currentBO.UCPToccCmdOn_AccessPermission);
            Boolean isVisible = WebUtilities.IsVisibleByAccessPermission(ddlPraesenzbefehlEinschalten);
            WebUtilities.InitControlAccessPermission(trGruppePraesenzbefehlSenden1, isVisible);
            WebUtilities.InitControlAccessPermission(trGruppePraesenzbefehlSenden2, isVisible);
            #endregion

            #region t2
            WebUtilities.InitControlAccessPermission(ddlTempMode, currentBO.NvoCmSpaceTemp__UCPTtempMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeTempMode1, ddlTempMode);
            WebUtilities.InitControlAccessPermission(trGruppeTempMode2, ddlTempMode);
            WebUtilities.InitControlAccessPermission(trGruppeTempMode3, ddlTempMode);

            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, isVisible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, isVisible);
            #endregion
        }

        /// <summary>
        /// Rebuilds the session list of tabs hidden by access permission. Each tab is judged by the
        /// table it contains, and the sub-control supplies its own table and rows to ignore. Only
        /// after all tabs are judged is the first visible one made active; the tabs are then
        /// hidden, and the returned dictionary replaces CopyDataGroups.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            // One empty ignore list serves all four plain tabs.
            List<String> ignoreIDs = new List<String>();

            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreIDs);
            WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreIDs);
            WebUtilities.InitTabsAccessPermission(t4, tbl4, ignoreIDs);
            WebUtilities.InitTabsAccessPermission(t5, tbl5, ignoreIDs);

            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// A null or empty sequence leaves everything untouched. Otherwise the XML values are
        /// written into the session object, its function entities are fetched again for the
        /// imported config state with false as the flag, and all controls are rebound with broken
        /// rules reported.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                BindData(true);
            }
        }

        /// <summary>
        /// Logs the copy result to the protocol and shows one info box. Message key 34 is used when
        /// no copied entity reports an error; otherwise key 35 is used and the protocol tab is
        /// brought to the front first.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            #region ProtocolData
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();
            #endregion

            String msgKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                msgKey = "35";
            }
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(msgKey, true), ""));
        }

        /// <summary>
        /// Access permission is applied to the text box before the checkbox rule, so the checkbox
        /// can only disable the box, never enable it against permission. The text becomes value
        /// when the box is checked and empty otherwise, so unchecking discards what was typed.
        /// </summary>
        private void BindNVSendenNach(String value)
        {
            CommandModuleConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CommandModuleConfigurationBusiness;

            WebUtilities.InitControlAccessPermission(txtNVSendenNach, currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission);

            if (txtNVSendenNach.Enabled)
            {
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
            }
            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Chooses the text for the send-time box. It starts at "60". If the field is available,
        /// TM_NUL mode uses the null value's string, and otherwise a stored value above 0 is used.
        /// For example, a stored 0 in a mode other than TM_NUL keeps "60". The checkbox is checked
        /// unless the chosen text equals the null value's string, compared as text, not as numbers.
        /// </summary>
        private void BindMaxSendTime(CommandModuleConfigurationBusiness currentBO, BaseLNSEnums.Temp_Mode_T tempMode)
        {
            String maxSendTime = "60";

            if (currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_IsAvailable)
            {
                if (tempMode.Equals(BaseLNSEnums.Temp_Mode_T.TM_NUL))
                {
                    maxSendTime = currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_NullValue.ToString();
                }
                else if (currentBO.NvoCmSpaceTemp__SCPTmaxSendTime > 0)
                {
                    maxSendTime = Convert.ToString(currentBO.NvoCmSpaceTemp__SCPTmaxSendTime);
                }
                cbNVSendenNach.Checked = !maxSendTime.Equals(currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_NullValue.ToString());
            }

            // Runs even when the field is unavailable; in that case the checkbox keeps its
            // previous Checked state and the box shows "60" or nothing.
            BindNVSendenNach(maxSendTime);

            if (currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_IsAvailable)
            {
                // If access allows editing, the checkbox is enabled only in TM_SEPARATE mode. If
                // not, both the checkbox and the text box are disabled.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission, currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_FunctionEntity))
                {
                    cbNVSendenNach.Enabled = tempMode.Equals(BaseLNSEnums.Temp_Mode_T.TM_SEPARATE);
                }
                else
                {
                    cbNVSendenNach.Enabled = txtNVSendenNach.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Stages are filled from the highest down because each lower stage's limit is read from
        /// the text of the stage above. Stage 3 text must be in place before stage 2's limit is
        /// set, and stage 2's before stage 1's. Rows are enabled last, according to the selected
        /// fan type.
        /// </summary>
        private void BindLuefter(CommandModuleConfigurationBusiness currentBO)
        {
            if (currentBO.UCPTfanConfig_Stage3_IsAvailable)
            {
                txtLuefterStartwertStufe3.Text = Convert.ToString(currentBO.UCPTfanConfig_Stage3);
            }
            if (currentBO.UCPTfanConfig_Stage2_IsAvailable)
            {
                txtLuefterStartwertStufe2.Text = Convert.ToString(currentBO.UCPTfanConfig_Stage2);
                SetValidRangeFanConfigStage2(true);
            }
            if (currentBO.UCPTfanConfig_Stage1_IsAvailable)
            {
                txtLuefterStartwertStufe1.Text = Convert.ToString(currentBO.UCPTfanConfig_Stage1);
                SetValidRangeFanConfigStage1(true);
            }

            InitControlsDependenciesLuefter();
        }

        /// <summary>
        /// set max value of range of textbox txtLuefterStartwertStufe1
        /// </summary>
        /// <param name="setRange"></param>
        private void SetValidRangeFanConfigStage1(Boolean setRange)
        {
            // Always regenerates the client scripts for the stage 1 box. Only with setRange true
            // does it first recompute the limit and clamp the text; Page_Load passes false so only
            // the scripts are produced.
            CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (setRange)
            {
                BusinessEnums.FanType fanType = BusinessEnums.ToFanType(ddlLuefterAnzahlStufen.SelectedValue);
                // With two or three stages, stage 1 may not exceed the current stage 2 text.
                // Otherwise the business object's original range is restored.
                if (fanType.Equals(BusinessEnums.FanType.Stage2) || fanType.Equals(BusinessEnums.FanType.Stage3))
                {
                    currentBO.UCPTfanConfig_Stage1_MaxValue = Convert.ToSingle(txtLuefterStartwertStufe2.Text);
                }
                else
                {
                    currentBO.RestoreOriginalValidRange_FanConfig_Stage1();
                }

                // Clamps downward only. For example, stage 2 text "40" and stage 1 text "55" give
                // a limit of 40, so the box is rewritten to "40", while "30" stays.
                // Convert.ToSingle throws on text it cannot parse, and the callers' catch blocks
                // show that message.
                if (Convert.ToSingle(txtLuefterStartwertStufe1.Text) > currentBO.UCPTfanConfig_Stage1_MaxValue)
                {
                    txtLuefterStartwertStufe1.Text = Convert.ToString(currentBO.UCPTfanConfig_Stage1_MaxValue);
                }
            }

            WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe1, "UCPTfanConfig_Stage1", true, Page, currentBO, setRange);
        }

        /// <summary>
        /// set max value for range of textbox txtLuefterStartwertStufe2
        /// </summary>
        /// <param name="setRange"></param>
        private void SetValidRangeFanConfigStage2(Boolean setRange)
        {
            // Works like the stage 1 method one level up: the limit comes from the stage 3 text,
            // and the stage 2 box is tied to bLuefterStartwertStufe2Changed through the generated
            // scripts.
            CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (setRange)
            {
                BusinessEnums.FanType fanType = BusinessEnums.ToFanType(ddlLuefterAnzahlStufen.SelectedValue);

                // Only a three-stage fan takes the limit from stage 3; any other type restores the
                // original range.
                if (fanType.Equals(BusinessEnums.FanType.Stage3))
                {
                    currentBO.UCPTfanConfig_Stage2_MaxValue = Convert.ToSingle(txtLuefterStartwertStufe3.Text);
                }
                else
                {
                    currentBO.RestoreOriginalValidRange_FanConfig_Stage2();
                }

                // The clamp applies only when stage 2 is in use. For example, stage 3 text "30"
                // and stage 2 text "35" become "30" for a three-stage fan.
                if (fanType.Equals(BusinessEnums.FanType.Stage2) || fanType.Equals(BusinessEnums.FanType.Stage3))
                {
                    if (Convert.ToSingle(txtLuefterStartwertStufe2.Text) > currentBO.UCPTfanConfig_Stage2_MaxValue)
                    {
                        txtLuefterStartwertStufe2.Text = Convert.ToString(currentBO.UCPTfanConfig_Stage2_MaxValue);
                    }
                }
            }

            WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe2, "UCPTfanConfig_Stage2", true, Page, currentBO, setRange, bLuefterStartwertStufe2Changed);
        }

        /// <summary>
        /// All three stage rows are first reset to false, and then only the rows the selected stage
        /// count needs are set to true. Any other dropdown value leaves all three rows false.
        /// </summary>
        private void InitControlsDependenciesLuefter()
        {
            WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, false);
            WebUtilities.InitControlInternalDependencies(trGruppeLuefter6, false);
            WebUtilities.InitControlInternalDependencies(trGruppeLuefter7, false);
            switch (BusinessEnums.ToFanType(ddlLuefterAnzahlStufen.SelectedValue))
            {
                case BusinessEnums.FanType.Stage1:
                    {
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, true);
                        break;
                    }
                case BusinessEnums.FanType.Stage2:
                    {
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, true);
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter6, true);
                        break;
                    }
                case BusinessEnums.FanType.Stage3:
                    {
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, true);
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter6, true);
                        WebUtilities.InitControlInternalDependencies(trGruppeLuefter7, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies control values into the session object, but only for fields whose access
        /// permission equals Save; every other field keeps its loaded value.
        /// </summary>
        private void SaveState()
        {
            CommandModuleConfigurationBusiness currentBO = (CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTconfigState = BusinessEnums.ToCommandModuleFunction(ucValteVelFunction.SelectedValue);
            }

            if (currentBO.NvoCmSpaceTemp__UCPTtempMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The dropdown value is converted straight to a byte, so the dropdown items'
                // values must be numeric text in byte range.
                currentBO.NvoCmSpaceTemp__UCPTtempMode = Convert.ToByte(ddlTempMode.SelectedValue);
            }

            if (currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unchecked box stores the null value rather than the text, which
                // BindNVSendenNach has cleared.
                currentBO.NvoCmSpaceTemp__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToSingle(txtNVSendenNach.Text) : currentBO.NvoCmSpaceTemp__SCPTmaxSendTime_NullValue;
            }


            if (currentBO.UCPTstptRange_Min_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTstptRange_Min_Range = Convert.ToSingle(txtBereichVon.Text);
            }
            if (currentBO.UCPTstptRange_Max_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTstptRange_Max_Range = Convert.ToSingle(txtBereichBis.Text);
            }
            if (currentBO.UCPTstptRange_Step_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTstptRange_Step = Convert.ToSingle(txtSchrittweite.Text);
            }

            if (currentBO.UCPToccCmdOn_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The dropdown text is mapped to the enum by ToOccup_T, then narrowed to a byte.
                currentBO.UCPToccCmdOn = (Byte)BaseLNSEnums.ToOccup_T(ddlPraesenzbefehlEinschalten.SelectedValue);
            }

            if (currentBO.UCPTfanConfig_EnableOff_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTfanConfig_EnableOff = cbFanEnableOff.Checked;
            }
            if (currentBO.UCPTfanConfig_EnableAuto_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTfanConfig_EnableAuto = cbFanEnableAuto.Checked;
            }

            // Uses the business object's FanType, which the dropdown handler updates, rather than
            // reading the dropdown here. The stage count decides how many stage values are
            // written: one, two or all three.
            switch (currentBO.FanType)
            {
                case BusinessEnums.FanType.Stage1:
                    {
                        if (currentBO.UCPTfanConfig_Stage1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage1 = Convert.ToSingle(txtLuefterStartwertStufe1.Text);
                        }
                        break;
                    }
                case BusinessEnums.FanType.Stage2:
                    {
                        if (currentBO.UCPTfanConfig_Stage1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage1 = Convert.ToSingle(txtLuefterStartwertStufe1.Text);
                        }
                        if (currentBO.UCPTfanConfig_Stage2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage2 = Convert.ToSingle(txtLuefterStartwertStufe2.Text);
                        }
                        break;
                    }
                case BusinessEnums.FanType.Stage3:
                    {
                        if (currentBO.UCPTfanConfig_Stage1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage1 = Convert.ToSingle(txtLuefterStartwertStufe1.Text);
                        }
                        if (currentBO.UCPTfanConfig_Stage2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage2 = Convert.ToSingle(txtLuefterStartwertStufe2.Text);
                        }
                        if (currentBO.UCPTfanConfig_Stage3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                        {
                            currentBO.UCPTfanConfig_Stage3 = Convert.ToSingle(txtLuefterStartwertStufe3.Text);
                        }
                        break;
                    }
            }
        }

        #region public Save
        /// <summary>
        /// Validates before writing. On invalid data the controls are rebound without reporting
        /// broken rules, any error from that rebind is ignored, and a ValtevelFachException
        /// carrying the broken-rules message is thrown. The session object keeps the invalid
        /// values.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!((CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try
                {
                    BindData(false);
                }
                catch { }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            #region ProtocolData
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();
            #endregion

            try
            {
                #region Save
                // The session object goes to the business Save by ref and is stored back, so a
                // replacement becomes the shared instance.
                object sb = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref sb);
                EnvironmentHelper.Session.CurrentBaseTechSession = sb;
                #endregion
            }
            catch (Exception ex)
            {
                #region ErrorData
                // A failed write is logged to the protocol and shown before the exception is
                // passed on to the caller.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();
                #endregion

                throw ex;
            }

            #region ProtocolData
            // After a successful write the entities that were written are logged, and the controls
            // are rebound from the saved object without broken rules.
            LanguageManager.UpdateProtocol(((CommandModuleConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();
            #endregion

            BindData(false);
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs on every request. If a business object is in the session, it regenerates the client
        /// scripts for the numeric text boxes. Both stage-range methods are called with false, so
        /// no limit is recomputed or clamped here. Errors are shown in an info box instead of
        /// propagating.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                CommandModuleConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CommandModuleConfigurationBusiness;
                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoCmSpaceTemp__SCPTmaxSendTime", true, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtBereichVon, "UCPTstptRange_Min_Range", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtBereichBis, "UCPTstptRange_Max_Range", false, Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(txtSchrittweite, "UCPTstptRange_Step", false, Page, currentBO);

                    SetValidRangeFanConfigStage1(false);
                    SetValidRangeFanConfigStage2(false);

                    WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe3, "UCPTfanConfig_Stage3", true, Page, currentBO, false, bLuefterStartwertStufe3Changed);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// On the first call for this control instance, it resolves the active tab through its ID
        /// to an index into tcMain.Tabs and keeps that tab. It then assigns the kept tab back as
        /// the active tab.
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
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Reapplies the function-related access permissions and fetches the function entities for
        /// the newly selected value with true as the flag. For 255 only the access narrowing is
        /// redone. Any other value rebinds the function-related values, which includes the same
        /// narrowing.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                CommandModuleConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CommandModuleConfigurationBusiness;
                if (currentBO != null)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    Byte selectedValue = BusinessEnums.ToCommandModuleFunction(ucValteVelFunction.SelectedValue);

                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(selectedValue, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                    if (selectedValue.Equals((Byte)255))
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
        /// Passes "60", so checking the box fills in "60" and unchecking empties and disables the
        /// text box.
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
        /// Uses the mode now chosen in the dropdown, not the stored one, so the send-time checkbox
        /// follows the new mode at once. It then narrows access by function entity again.
        /// </summary>
        protected void ddlTempMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CommandModuleConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CommandModuleConfigurationBusiness;
                if (currentBO != null)
                {
                    BindMaxSendTime(currentBO, BaseLNSEnums.ToTemp_Mode_T(ddlTempMode.SelectedValue));

                    InitControlsFunctionRelatedAccess(currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Writes the new fan type into the session object right away, because SaveState reads
        /// FanType from there. BindLuefter then refills the stages from the object and resets the
        /// row states. The stage 3 handler finally recomputes the stage 2 and stage 1 limits for
        /// the new type.
        /// </summary>
        protected void ddlLuefterAnzahlStufen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CommandModuleConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CommandModuleConfigurationBusiness;
                if (currentBO != null)
                {
                    currentBO.FanType = BusinessEnums.ToFanType(ddlLuefterAnzahlStufen.SelectedValue);

                    BindLuefter(currentBO);
                    bLuefterStartwertStufe3Changed_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Called after stage 2 changes, since the stage 1 limit is read from the stage 2 text.
        /// </summary>
        protected void bLuefterStartwertStufe2Changed_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeFanConfigStage1(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Stage 2 is recomputed before stage 1 because clamping stage 2 can lower the stage 1
        /// limit. For example, stage 3 "30", stage 2 "35" and stage 1 "33" become 30 and 30.
        /// </summary>
        protected void bLuefterStartwertStufe3Changed_Click(object sender, EventArgs e)
        {
            try
            {
                SetValidRangeFanConfigStage2(true);
                bLuefterStartwertStufe2Changed_Click(sender, e);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
    }
}
