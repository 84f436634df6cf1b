/*
 * Code-behind for a tabbed user control that edits an occupancy controller business object kept in
 * session state, from loading it to writing it back. BindDataMain localizes the labels and then
 * calls BindDataRefresh, which fetches the object through
 * OccupancyControllerConfigurationBusiness.Get and stores it in
 * EnvironmentHelper.Session.CurrentBusinessObject. Every later method reads that one session
 * object. The private BindData overloads apply per-field access permissions that show or hide
 * table rows and enable or disable inputs, fill the inputs from fields the object marks available,
 * and then decide tab visibility. Save copies the inputs back through SaveState, validates, saves
 * through the tech session and rebinds. Each read, write and copy step is logged to a global
 * protocol, which ucProtocol redraws after every update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using zenneNor.Business;
using AjaxControlToolkit;

namespace zenneNor
{
    /// <summary>
    /// The protected fields map to controls declared in the markup, grouped by tab. Each group
    /// holds the table rows whose visibility follows the access permission of the input they
    /// contain.
    /// </summary>
    public class OccupancyControllerConfiguration: UserControl
    {
        /// <summary>
        /// Tab remembered by tcMain_ActiveTabChanged. It is an instance field, so it starts as null
        /// on each request and is captured by the first tab change handled in that request.
        /// </summary>
        private TabPanel _activeTab;
		
		protected HtmlGenericControl mainBodyContent;

        /// <summary>
        /// State bar whose BindData result sets its own visibility, both in InitLanguage when asked
        /// and in BindDataRefresh.
        /// </summary>
        protected StateBar ucStateBar;

        /// <summary>
        /// Tab container. Its Tabs feed CopyDataGroups, its Controls get their visibility reset on
        /// refresh, and WebUtilities chooses its active tab.
        /// </summary>
        protected TabContainer tcMain;

        /// <summary>
        /// Tab hosting the function selector control. The selector's table and ignore rows are
        /// passed to the tab permission check, and its header text is passed to the selector's
        /// InitLanguage.
        /// </summary>
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;

        /// <summary>
        /// Tabs t2 to t6 each pair a TabPanel with an HtmlTable. InitTabsAccessPermission receives
        /// both, so rows hidden by the permission methods below shape how each tab is treated.
        /// </summary>
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeBetriebsverhalten1;
        protected Label lGruppeBetriebsverhalten;
        protected HtmlTableRow trGruppeBetriebsverhalten2;
        protected Label lBetriebsverhaltenInfo;
        protected HtmlTableRow trGruppeBetriebsverhalten2_1;
        protected CheckBox cbBetriebsverhaltenLampValue;
        protected HtmlTableRow trGruppeBetriebsverhalten2_2;
        protected CheckBox cbBetriebsverhaltenSetting;
        protected HtmlTableRow trGruppeBetriebsverhalten2_3;
        protected CheckBox cbBetriebsverhaltenOccupancy;
        protected HtmlTableRow trGruppeBetriebsverhalten3;
        protected HtmlTableRow trGruppeBetriebsverhalten4;
        protected Label lGruppeReset;
        protected HtmlTableRow trGruppeBetriebsverhalten5;
        protected DropDownList ddlReset;
        protected HtmlTableRow trGruppeBetriebsverhalten6;
        protected HtmlTableRow trGruppeBetriebsverhalten7;
        protected Label lGruppeNviOcOccSensorHoldTime;
        protected HtmlTableRow trGruppeBetriebsverhalten8;
        protected Label lNviOcOccSensorHoldTimeInfo;
        protected HtmlTableRow trGruppeBetriebsverhalten9;
        protected HtmlTableRow trGruppeBetriebsverhalten10;
        protected Label lNviOcOccSensorHoldTime;
        protected TextBox txtNviOcOccSensorHoldTime;
        protected Label lNviOcOccSensorHoldTimeSufix;

        protected TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeNvoOcValue1;
        protected Label lGruppeLichtausgangNvoOcValue;
        protected HtmlTableRow trGruppeNvoOcValue2;
        protected Label lLichtausgangNvoOcValue;
        protected DropDownList ddlLichtausgangNvoOcValue;
        protected HtmlTableRow trGruppeNvoOcValue3;
        protected Label lWertBelegtNvoOcValue;
        protected TextBox txtWertBelegtNvoOcValue;
        protected Label lWertBelegtNvoOcValueSufix;
        protected HtmlTableRow trGruppeNvoOcValue4;
        protected Label lWertUnbelegtNvoOcValue;
        protected TextBox txtWertUnbelegtNvoOcValue;
        protected Label lWertUnbelegtNvoOcValueSufix;
        protected HtmlTableRow trGruppeNvoOcValue5;
        protected HtmlTableRow trGruppeNvoOcValue6;
        protected Label lGruppeNvoOcValue;
        protected HtmlTableRow trGruppeNvoOcValue7;
        protected Label lNachlaufzeitNvoOcValue;
        protected TextBox txtNachlaufzeitNvoOcValue;
        protected Label lNachlaufzeitNvoOcValueSufix;
        protected HtmlTableRow trGruppeNvoOcValue8;
        protected Label lDynamischNvoOcValue;
        protected DropDownList ddlDynamischNvoOcValue;
        protected HtmlTableRow trGruppeNvoOcValue9;
        protected Label lNvoOcValueInfo;

        protected TabPanel t4;
        protected HtmlTable tbl4;
        protected HtmlTableRow trGruppeNvoOcSetting1;
        protected Label lGruppeSteuerausgangNvoOcSetting;
        protected HtmlTableRow trGruppeNvoOcSetting2;
        protected Label lSteuerausgangNvoOcSetting;
        protected DropDownList ddlSteuerausgangNvoOcSetting;
        protected HtmlTableRow trGruppeNvoOcSetting3;
        protected Label lWertBelegtNvoOcSetting;
        protected TextBox txtWertBelegtNvoOcSetting;
        protected Label lWertBelegtNvoOcSettingSufix;
        protected HtmlTableRow trGruppeNvoOcSetting4;
        protected Label lWertUnbelegtNvoOcSetting;
        protected TextBox txtWertUnbelegtNvoOcSetting;
        protected Label lWertUnbelegtNvoOcSettingSufix;
        protected HtmlTableRow trGruppeNvoOcSetting5;
        protected HtmlTableRow trGruppeNvoOcSetting6;
        protected Label lGruppeNvoOcSetting;
        protected HtmlTableRow trGruppeNvoOcSetting7;
        protected Label lNachlaufzeitNvoOcSetting;
        protected TextBox txtNachlaufzeitNvoOcSetting;
        protected Label lNachlaufzeitNvoOcSettingSufix;
        protected HtmlTableRow trGruppeNvoOcSetting8;
        protected Label lDynamischNvoOcSetting;
        protected DropDownList ddlDynamischNvoOcSetting;
        protected HtmlTableRow trGruppeNvoOcSetting9;
        protected Label lNvoOcSettingInfo;

        protected TabPanel t5;
        protected HtmlTable tbl5;
        protected HtmlTableRow trGruppeNvoOcOccupancy1;
        protected Label lGruppeNvoOcOccupancy;
        protected HtmlTableRow trGruppeNvoOcOccupancy2;
        protected Label lNachlaufzeitNvoOcOccupancy;
        protected TextBox txtNachlaufzeitNvoOcOccupancy;
        protected Label lNachlaufzeitNvoOcOccupancySufix;
        protected HtmlTableRow trGruppeNvoOcOccupancy3;
        protected Label lDynamischNvoOcOccupancy;
        protected DropDownList ddlDynamischNvoOcOccupancy;
        protected HtmlTableRow trGruppeNvoOcOccupancy4;
        protected Label lNvoOcOccupancyInfo;

        protected TabPanel t6;
        protected HtmlTable tbl6;
        protected HtmlTableRow trGruppeHeartbeatNviOcOccSensor1;
        protected Label lGruppeHeartbeatNviOcOccSensor;
        protected HtmlTableRow trGruppeHeartbeatNviOcOccSensor2;
        protected CheckBox cbHeartbeatNviOcOccSensor;
        protected TextBox txtHeartbeatNviOcOccSensor;
        protected Label lHeartbeatNviOcOccSensorSufix;

        /// <summary>
        /// Protocol tab and control. ucProtocol.BindData is called after every
        /// LanguageManager.UpdateProtocol so the displayed log matches the global protocol.
        /// </summary>
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Raised in BindDataRefresh after the state bar is rebound, with empty EventArgs, so a
        /// parent can recompute whether saving is allowed.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Map built from the tab collection and cached in ViewState so it survives postbacks. The
        /// getter builds it on first read, and assigning null drops the cache so the next read
        /// rebuilds it from the tabs as they are at that moment.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The same literal key appears in the setter. Both must stay equal or the setter
                // will clear or overwrite a different entry than the getter reads.
                string key = "OccupancyControllerConfiguration_CopyDataGroups";

                Dictionary<string, string> copyDataGroups = this.ViewState[key] as Dictionary<string, string>;
                if (copyDataGroups == null)
                {
                    // Only reached when ViewState holds nothing under the key, which happens after
                    // the setter was given null or before any assignment.
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);

                    this.ViewState[key] = copyDataGroups;
                }

                return copyDataGroups;
            }
            set
            {
                string key = "OccupancyControllerConfiguration_CopyDataGroups";

                // Null removes the entry rather than storing null, so the getter's lazy rebuild is
                // triggered next time.
                if (value == null)
                {
                    this.ViewState.Remove(key);
                }
                else
                {
                    this.ViewState[key] = value;
                }
            }
        }

		/// <summary>
		/// Sets every caption, suffix and dropdown item text from message keys through
		/// LanguageManager. It clears CopyDataGroups first so the cached tab map is rebuilt with
		/// the new texts. With initItemsFilter true it also rebinds the state bar. BindDataMain
		/// passes false because BindDataRefresh rebinds the state bar right afterwards.
		/// </summary>
		internal void InitLanguage(bool initItemsFilter)
        {
            CopyDataGroups = null;

            if (initItemsFilter)
            {
                this.ucStateBar.Visible = this.ucStateBar.BindData();
            }

            // The protocol control receives the result of localizing the whole tab container, so
            // this call has to stay ahead of any code that reads tab headers.
            this.ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            // Reads the function tab's header text after the tab container was processed on the
            // line above, so the selector gets the header as it now stands.
            this.ucValteVelFunction.InitLanguage(this.tValteVelFunction.HeaderText);

            // Group header labels get two non-breaking spaces appended. A Label writes its Text
            // without HTML encoding, so the entities show as spacing in the page.
            this.lGruppeBetriebsverhalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), "");
            this.lGruppeBetriebsverhalten.Text += "&nbsp;&nbsp;";
            this.lBetriebsverhaltenInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("29"), "");
            this.cbBetriebsverhaltenLampValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"), "");
            this.cbBetriebsverhaltenSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"), "");
            this.cbBetriebsverhaltenOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"), "");

            this.lGruppeReset.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), "");
            this.lGruppeReset.Text += "&nbsp;&nbsp;";
            // Dropdown item texts are localized in place. The same call with false is used for
            // every dropdown in this method.
            LanguageManager.InitLanguageOfControl(this.ddlReset, false);

            this.lGruppeNviOcOccSensorHoldTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), "");
            this.lGruppeNviOcOccSensorHoldTime.Text += "&nbsp;&nbsp;";
            this.lNviOcOccSensorHoldTimeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), "");
            this.lNviOcOccSensorHoldTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"), "");
            // Suffix labels use FormatMessageKey with true as second argument, as does the copy
            // completion message. The keys "47" and "55" are shared by several suffixes.
            this.lNviOcOccSensorHoldTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            this.lGruppeLichtausgangNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), "");
            this.lGruppeLichtausgangNvoOcValue.Text += "&nbsp;&nbsp;";
            this.lLichtausgangNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), "");
            LanguageManager.InitLanguageOfControl(this.ddlLichtausgangNvoOcValue, false);
            // Keys "10" and "11" serve both the value tab and the setting tab. Keys "5" and "6"
            // serve the value, setting and occupancy tabs, so changing one message text changes
            // all of those labels.
            this.lWertBelegtNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), "");
            this.lWertBelegtNvoOcValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            this.lWertUnbelegtNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            this.lWertUnbelegtNvoOcValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            this.lGruppeNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            this.lGruppeNvoOcValue.Text += "&nbsp;&nbsp;";
            this.lNachlaufzeitNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            this.lNachlaufzeitNvoOcValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            this.lDynamischNvoOcValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            LanguageManager.InitLanguageOfControl(this.ddlDynamischNvoOcValue, false);
            this.lNvoOcValueInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"), "");

            this.lGruppeSteuerausgangNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"), "");
            this.lGruppeSteuerausgangNvoOcSetting.Text += "&nbsp;&nbsp;";
            this.lSteuerausgangNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), "");
            LanguageManager.InitLanguageOfControl(this.ddlSteuerausgangNvoOcSetting, false);
            this.lWertBelegtNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), "");
            this.lWertBelegtNvoOcSettingSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            this.lWertUnbelegtNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
            this.lWertUnbelegtNvoOcSettingSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
            this.lGruppeNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
            this.lGruppeNvoOcSetting.Text += "&nbsp;&nbsp;";
            this.lNachlaufzeitNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            this.lNachlaufzeitNvoOcSettingSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            this.lDynamischNvoOcSetting.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            LanguageManager.InitLanguageOfControl(this.ddlDynamischNvoOcSetting, false);
            // The setting tab and the occupancy tab share info key "27".
            this.lNvoOcSettingInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"), "");

            this.lGruppeNvoOcOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), "");
            this.lGruppeNvoOcOccupancy.Text += "&nbsp;&nbsp;";
            this.lNachlaufzeitNvoOcOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            this.lNachlaufzeitNvoOcOccupancySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            this.lDynamischNvoOcOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            LanguageManager.InitLanguageOfControl(this.ddlDynamischNvoOcOccupancy, false);
            this.lNvoOcOccupancyInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"), "");

            this.lGruppeHeartbeatNviOcOccSensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            this.lGruppeHeartbeatNviOcOccSensor.Text += "&nbsp;&nbsp;";
            // The checkbox caption also gets spacing, which separates it from the heartbeat text
            // box in the same row.
            this.cbHeartbeatNviOcOccSensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), "");
            this.cbHeartbeatNviOcOccSensor.Text += "&nbsp;&nbsp;";
            this.lHeartbeatNviOcOccSensorSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
        }

        /// <summary>
        /// Entry point for the first binding. It logs PlugInStarted, localizes without rebinding
        /// the state bar, then runs the full refresh, which loads the business object.
        /// </summary>
        internal void BindDataMain()
		{
			// Update global protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            // Redraws the protocol so the PlugInStarted entry appears before reading begins.
            this.ucProtocol.BindData();

            // Init language
            this.InitLanguage(false);

            // Bind data
            BindDataRefresh();
        }
		
        /// <summary>
        /// Reloads the business object and redraws everything. The StartReading and
        /// ReadingCompleted protocol entries bracket the read, and the event for the save
        /// permission is raised in between.
        /// </summary>
        internal void BindDataRefresh()
        {
            // Update global protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            // Redraws the protocol so the StartReading entry is shown before the business object
            // is fetched.
            this.ucProtocol.BindData();

            // Get current business object
            object baseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string filter = string.Empty;
            // The object returned here becomes the session's current business object. Every cast
            // of CurrentBusinessObject in this control relies on it being an
            // OccupancyControllerConfigurationBusiness.
            EnvironmentHelper.Session.CurrentBusinessObject = OccupancyControllerConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, EnvironmentHelper.Session.LoggedUser);
            // Writes back the values Get may have replaced, so later reads of these session
            // entries see them.
            EnvironmentHelper.Application.CurrentBaseTechApplication = baseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;
 
            // Initialize controls visibility
            WebUtilities.InitControlsVisibility(this.tcMain.Controls);

            // Update state bar
            this.ucStateBar.Visible = this.ucStateBar.BindData();
            // Invoking an event with no subscribers would throw, so it is only raised when someone
            // is attached.
            if (UpdateSavePermission != null)
            {
                this.UpdateSavePermission.Invoke(this, new System.EventArgs());
            }

            // Bind data
            this.BindData(true);

            // Update global protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            // Redraws the protocol so the ReadingCompleted entry is shown once binding is done.
            this.ucProtocol.BindData();
		}

        /// <summary>
        /// Runs the binding steps in a fixed order. First the permissions and values of the
        /// function-related controls, then the permissions and values of the other fields, then the
        /// tab permissions, which need the final row visibility. The Save paths pass false so
        /// broken rules are only processed on refresh and import.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            // The cast throws InvalidCastException if the session holds another business type. The
            // event handlers check the type first, but this path does not.
            OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // Init function related controls access permission
            this.InitFunctionRelatedControlsAccessPermission(currentBO);

            // Bind function related data
            this.BindFunctionRelatedData();

            // Bind data
            this.BindData(currentBO);

            // Init tabs access permission
            this.InitTabsAccessPermission();

            // Broken rules are handed to WebUtilities together with the page, tabs and protocol
            // control.
            if (processBrokenRules)
            {
                // Process broken rules
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, ucProtocol);
            }

            // The function selector is only rebound when the object reports the field available.
            // Otherwise it keeps whatever it showed before.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                // Update E-Control function
                this.ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Applies the access permissions of the non-function fields, then fills each control only
        /// when its field is available. An unavailable field leaves the control with its previous
        /// text or selection, not an empty one.
        /// </summary>
        private void BindData(OccupancyControllerConfigurationBusiness currentBO)
        {
            // Init controls access permission
            this.InitControlsAccessPermission(currentBO);

            // Dropdowns are selected by the string form of the stored value through
            // WebUtilities.SelectValue.
            if (currentBO.NviOcCtrlSetting__SCPTpowerupState_Function_IsAvailable)
                WebUtilities.SelectValue(this.ddlReset, Convert.ToString(currentBO.NviOcCtrlSetting__SCPTpowerupState_Function));
            if (currentBO.NviOcOccSensor__SCPTholdTime_IsAvailable)
                this.txtNviOcOccSensorHoldTime.Text = Convert.ToString(currentBO.NviOcOccSensor__SCPTholdTime);
            if (currentBO.NvoOcValue__UCPTlampOnOffMode_IsAvailable)
            {
                // The mode is selected before BindLichtausgangNvoOcValue runs, because that method
                // decides from the selected value whether the occupied value box may be edited.
                WebUtilities.SelectValue(this.ddlLichtausgangNvoOcValue, Convert.ToString(currentBO.NvoOcValue__UCPTlampOnOffMode));
                this.BindLichtausgangNvoOcValue();
            }
            // The occupied value is filled even when the box is disabled by the selected mode, so
            // the stored number stays visible.
            if (currentBO.NvoOcValue__SCPTprimeVal_Value_IsAvailable)
                this.txtWertBelegtNvoOcValue.Text = Convert.ToString(currentBO.NvoOcValue__SCPTprimeVal_Value);
            if (currentBO.NvoOcValue__UCPTunoccValue_Value_IsAvailable)
                this.txtWertUnbelegtNvoOcValue.Text = Convert.ToString(currentBO.NvoOcValue__UCPTunoccValue_Value);
            if (currentBO.NvoOcValue__SCPTholdTime_IsAvailable)
                this.txtNachlaufzeitNvoOcValue.Text = Convert.ToString(currentBO.NvoOcValue__SCPTholdTime);
            if (currentBO.NvoOcValue__UCPTdynamicHold_IsAvailable)
                WebUtilities.SelectValue(this.ddlDynamischNvoOcValue, Convert.ToString(currentBO.NvoOcValue__UCPTdynamicHold));

            if (currentBO.NvoOcOccupancy__SCPTholdTime_IsAvailable)
                this.txtNachlaufzeitNvoOcOccupancy.Text = Convert.ToString(currentBO.NvoOcOccupancy__SCPTholdTime);
            if (currentBO.NvoOcOccupancy__UCPTdynamicHold_IsAvailable)
                WebUtilities.SelectValue(this.ddlDynamischNvoOcOccupancy, Convert.ToString(currentBO.NvoOcOccupancy__UCPTdynamicHold));
        }

        /// <summary>
        /// Binds the controls whose editability also depends on the selected function: the
        /// evaluation mode checkboxes, the setting tab and the heartbeat. It ends by narrowing
        /// their enabled state through the function entities.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            string heartbeatReceiveDefaultValue = string.Empty;

            if (currentBO.UCPToccEvalMode_IsAvailable)
            {
                bool enableValueEvaluation = false, enableSetEvaluation = false, enableOccupancyEvaluation = false;
                // The stored evaluation mode is split into three flags through ref parameters, one
                // for each checkbox.
                currentBO.GetUCPToccEvalMode(ref enableValueEvaluation, ref enableSetEvaluation, ref enableOccupancyEvaluation);

                this.cbBetriebsverhaltenLampValue.Checked = enableValueEvaluation;
                this.cbBetriebsverhaltenSetting.Checked = enableSetEvaluation;
                this.cbBetriebsverhaltenOccupancy.Checked = enableOccupancyEvaluation;
            }

            if (currentBO.NvoOcSetting__UCPTctrlOnOffMode_IsAvailable)
                WebUtilities.SelectValue(this.ddlSteuerausgangNvoOcSetting, Convert.ToString(currentBO.NvoOcSetting__UCPTctrlOnOffMode));
            // Runs even when the mode field is unavailable, so the occupied setting box's enabled
            // state follows whatever the dropdown currently shows.
            this.BindSteuerausgangNvoOcSetting();
            if (currentBO.NvoOcSetting__UCPTprimeSet_Setting_IsAvailable)
                this.txtWertBelegtNvoOcSetting.Text = Convert.ToString(currentBO.NvoOcSetting__UCPTprimeSet_Setting);
            if (currentBO.NvoOcSetting__UCPTunoccSet_Setting_IsAvailable)
                this.txtWertUnbelegtNvoOcSetting.Text = Convert.ToString(currentBO.NvoOcSetting__UCPTunoccSet_Setting);
            if (currentBO.NvoOcSetting__SCPTholdTime_IsAvailable)
                this.txtNachlaufzeitNvoOcSetting.Text = Convert.ToString(currentBO.NvoOcSetting__SCPTholdTime);
            if (currentBO.NvoOcSetting__UCPTdynamicHold_IsAvailable)
                WebUtilities.SelectValue(this.ddlDynamischNvoOcSetting, Convert.ToString(currentBO.NvoOcSetting__UCPTdynamicHold));
            
            // Fallback text when the receive time field is unavailable. The checkbox then keeps
            // its state, and the text is shown only if it is checked.
            heartbeatReceiveDefaultValue = "60";
            if (currentBO.NviOcOccSensor__SCPTmaxRcvTime_IsAvailable)
            {
                heartbeatReceiveDefaultValue = Convert.ToString(currentBO.NviOcOccSensor__SCPTmaxRcvTime);
                // The stored value and the object's null value are compared as strings. For
                // example, a stored 120 against a different null value checks the box and shows
                // "120", while a stored value equal to the null value unchecks it and clears the
                // text.
                this.cbHeartbeatNviOcOccSensor.Checked = !heartbeatReceiveDefaultValue.Equals(currentBO.NviOcOccSensor__SCPTmaxRcvTime_NullValue.ToString());
            }
            this.BindHeartbeatNviOcOccSensor(heartbeatReceiveDefaultValue);

            // Init function related controls access permission
            this.InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Narrows the function-related controls using their function entities' AccessEnabled. Each
        /// control is only updated while it is still enabled, so a control already disabled by
        /// access permission is never re-enabled here. It is called at the end of
        /// BindFunctionRelatedData and directly when the function value is 255.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(OccupancyControllerConfigurationBusiness currentBO)
        {
            if (this.cbBetriebsverhaltenLampValue.Enabled)
            {
                // All three checkboxes take one flag, and only the first checkbox's current state
                // decides whether they are touched. This is consistent because
                // InitFunctionRelatedControlsAccessPermission gives all three the same permission.
                this.cbBetriebsverhaltenLampValue.Enabled
                        = this.cbBetriebsverhaltenSetting.Enabled
                        = this.cbBetriebsverhaltenOccupancy.Enabled
                        = currentBO.UCPToccEvalMode_FunctionEntity.AccessEnabled;
            }
            if (this.ddlSteuerausgangNvoOcSetting.Enabled)
                this.ddlSteuerausgangNvoOcSetting.Enabled = currentBO.NvoOcSetting__UCPTctrlOnOffMode_FunctionEntity.AccessEnabled;
            // The occupied setting box is not narrowed here. BindSteuerausgangNvoOcSetting resets
            // its permission and then applies both its function entity and the dropdown rule.
            this.BindSteuerausgangNvoOcSetting();
            if (this.txtWertUnbelegtNvoOcSetting.Enabled)
                this.txtWertUnbelegtNvoOcSetting.Enabled = currentBO.NvoOcSetting__UCPTunoccSet_Setting_FunctionEntity.AccessEnabled;
            if (this.txtNachlaufzeitNvoOcSetting.Enabled)
                this.txtNachlaufzeitNvoOcSetting.Enabled = currentBO.NvoOcSetting__SCPTholdTime_FunctionEntity.AccessEnabled;
            if (this.ddlDynamischNvoOcSetting.Enabled)
                this.ddlDynamischNvoOcSetting.Enabled = currentBO.NvoOcSetting__UCPTdynamicHold_FunctionEntity.AccessEnabled;
            if (this.cbHeartbeatNviOcOccSensor.Enabled)
            {
                // After the checkbox may have been disabled, the text box is rebound with its
                // current text so it follows the checkbox. It keeps the text if the box is still
                // checked and clears it if not.
                this.cbHeartbeatNviOcOccSensor.Enabled = currentBO.NviOcOccSensor__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                this.BindHeartbeatNviOcOccSensor(this.txtHeartbeatNviOcOccSensor.Text);
            }
        }

        /// <summary>
        /// Applies each non-function field's access permission to its input, then shows or hides
        /// the rows around it from that input's resulting visibility. A group header row is shown
        /// when any input in its group is visible.
        /// </summary>
        private void InitControlsAccessPermission(OccupancyControllerConfigurationBusiness currentBO)
        {            
            WebUtilities.InitControlAccessPermission(ddlReset, currentBO.NviOcCtrlSetting__SCPTpowerupState_Function_AccessPermission);
            // The reset dropdown alone governs rows 4 to 6, and the sensor hold time governs rows
            // 7 to 10.
            bool visible = WebUtilities.IsVisibleByAccessPermission(ddlReset);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten4, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten5, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten6, visible);

            WebUtilities.InitControlAccessPermission(txtNviOcOccSensorHoldTime, currentBO.NviOcOccSensor__SCPTholdTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtNviOcOccSensorHoldTime);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten7, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten8, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten9, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten10, visible);
            
            WebUtilities.InitControlAccessPermission(ddlLichtausgangNvoOcValue, currentBO.NvoOcValue__UCPTlampOnOffMode_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(ddlLichtausgangNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue2, visible);

            WebUtilities.InitControlAccessPermission(txtWertBelegtNvoOcValue, currentBO.NvoOcValue__SCPTprimeVal_Value_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtWertBelegtNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue3, visible);
            
            WebUtilities.InitControlAccessPermission(txtWertUnbelegtNvoOcValue, currentBO.NvoOcValue__UCPTunoccValue_Value_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtWertUnbelegtNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue4, visible);

            // At this point visible holds only the unoccupied value's state, and it is ORed with
            // the other two inputs. For example, if only the occupied value box is visible, the
            // result is false || false || true, so header rows 1 and 5 are shown.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(ddlLichtausgangNvoOcValue) || WebUtilities.IsVisibleByAccessPermission(txtWertBelegtNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue5, visible);

            WebUtilities.InitControlAccessPermission(txtNachlaufzeitNvoOcValue, currentBO.NvoOcValue__SCPTholdTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue7, visible);

            WebUtilities.InitControlAccessPermission(ddlDynamischNvoOcValue, currentBO.NvoOcValue__UCPTdynamicHold_AccessPermission);
            // Rows 8 and 9 follow the dynamic hold dropdown alone. Header row 6 is combined with
            // the hold time below.
            visible = WebUtilities.IsVisibleByAccessPermission(ddlDynamischNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue8, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue9, visible);

            visible = visible || WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcValue);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcValue6, visible);

            WebUtilities.InitControlAccessPermission(txtNachlaufzeitNvoOcOccupancy, currentBO.NvoOcOccupancy__SCPTholdTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcOccupancy);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcOccupancy2, visible);
            
            WebUtilities.InitControlAccessPermission(ddlDynamischNvoOcOccupancy, currentBO.NvoOcOccupancy__UCPTdynamicHold_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(ddlDynamischNvoOcOccupancy);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcOccupancy3, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcOccupancy4, visible);

            // The occupancy header row is shown when either the hold time or the dynamic hold
            // dropdown is visible.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcOccupancy);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcOccupancy1, visible);
        }

        /// <summary>
        /// Same scheme as InitControlsAccessPermission for the evaluation checkboxes, the setting
        /// tab and the heartbeat. It is re-run when the function changes.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(OccupancyControllerConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(cbBetriebsverhaltenLampValue, currentBO.UCPToccEvalMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(cbBetriebsverhaltenSetting, currentBO.UCPToccEvalMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(cbBetriebsverhaltenOccupancy, currentBO.UCPToccEvalMode_AccessPermission);
            // The three checkboxes share one permission, so checking only the first decides the
            // six rows of this group.
            bool visible = WebUtilities.IsVisibleByAccessPermission(cbBetriebsverhaltenLampValue);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten2, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten2_1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten2_2, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten2_3, visible);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsverhalten3, visible);

            WebUtilities.InitControlAccessPermission(ddlSteuerausgangNvoOcSetting, currentBO.NvoOcSetting__UCPTctrlOnOffMode_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(ddlSteuerausgangNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting2, visible);
            
            WebUtilities.InitControlAccessPermission(txtWertBelegtNvoOcSetting, currentBO.NvoOcSetting__UCPTprimeSet_Setting_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtWertBelegtNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting3, visible);
            
            WebUtilities.InitControlAccessPermission(txtWertUnbelegtNvoOcSetting, currentBO.NvoOcSetting__UCPTunoccSet_Setting_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtWertUnbelegtNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting4, visible);

            // Same combination as on the value tab. Header rows 1 and 5 of the setting tab show
            // when the mode, occupied or unoccupied input is visible.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(ddlSteuerausgangNvoOcSetting) || WebUtilities.IsVisibleByAccessPermission(txtWertBelegtNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting5, visible);

            WebUtilities.InitControlAccessPermission(txtNachlaufzeitNvoOcSetting, currentBO.NvoOcSetting__SCPTholdTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting7, visible);

            WebUtilities.InitControlAccessPermission(ddlDynamischNvoOcSetting, currentBO.NvoOcSetting__UCPTdynamicHold_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(ddlDynamischNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting8, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting9, visible);

            // Header row 6 shows when the hold time or the dynamic hold dropdown is visible. Rows
            // 8 and 9 depend on the dropdown alone.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(txtNachlaufzeitNvoOcSetting);
            WebUtilities.InitControlAccessPermission(trGruppeNvoOcSetting6, visible);

            WebUtilities.InitControlAccessPermission(cbHeartbeatNviOcOccSensor, currentBO.NviOcOccSensor__SCPTmaxRcvTime_AccessPermission);
            // The heartbeat text box is not set from the object's permission here.
            // BindHeartbeatNviOcOccSensor derives it from the checkbox.
            visible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviOcOccSensor);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviOcOccSensor1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviOcOccSensor2, visible);
        }

        /// <summary>
        /// Evaluates each tab against its table after the rows have been shown or hidden. It then
        /// activates the first visible tab and stores the result of HideTabs as the new
        /// CopyDataGroups in ViewState.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // Reset list of hidden tabs by access permission
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            // One empty list is passed for tabs 2 to 6. Only the function tab brings its own rows
            // to ignore.
            List<string> ignoreRows = new List<string>();

            // Init tabs access permission - call base method
            WebUtilities.InitTabsAccessPermission(this.tValteVelFunction, this.ucValteVelFunction.TblValteVelFunction, this.ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(this.t2, this.tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t3, this.tbl3, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t4, this.tbl4, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t5, this.tbl5, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t6, this.tbl6, ignoreRows);
            // Runs after every tab has been processed, so the choice sees each tab's final state.
            WebUtilities.SetFirstVisibleTabAsActive(this.tcMain);

            // Replaces the lazily built map, so later reads of CopyDataGroups return what HideTabs
            // produced rather than the full tab list.
            this.CopyDataGroups = WebUtilities.HideTabs(this.tcMain);
        }

        /// <summary>
        /// Applies imported XML parameters to the session object and rebinds with broken rules
        /// processed. A null or empty sequence changes nothing. The import only updates the object
        /// in memory, and nothing is written until Save runs.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                // Import params to BO properties
                XmlUtilities.ImportXMLValues(currentBO, importParams);

                // Update functions file
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                // Bind data
                this.BindData(true);
            }
        }

        /// <summary>
        /// Logs the outcome of a copy and tells the user. Message key "34" is used normally. If any
        /// copied entity has errors, the protocol tab is activated and key "35" is shown instead.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            // Update global protocol
            LanguageManager.UpdateProtocol(copiedEntities);
            this.ucProtocol.BindData();

            string messageInfo = "34";
            if (copiedEntities.ContainErrors)
            {
                // Activate protocol tab
                WebUtilities.ActivateProtocolTab(this.tcMain);

                // Change message informations
                messageInfo = "35";
            }

            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageInfo, true), ""));
        }
        
        /// <summary>
        /// The text box takes its access permission from the checkbox. It stays enabled only while
        /// the box is checked, and its text is the given value when checked or empty otherwise. The
        /// empty text is never parsed, because SaveState writes the null value for an unchecked
        /// box.
        /// </summary>
        private void BindHeartbeatNviOcOccSensor(string value)
        {
            WebUtilities.InitControlAccessPermission(this.txtHeartbeatNviOcOccSensor, this.cbHeartbeatNviOcOccSensor);
            if (this.txtHeartbeatNviOcOccSensor.Enabled)
                this.txtHeartbeatNviOcOccSensor.Enabled = this.cbHeartbeatNviOcOccSensor.Checked;
            // For example, the checkbox handler passes "60": checking the box shows 60, and
            // unchecking clears the text.
            this.txtHeartbeatNviOcOccSensor.Text = this.cbHeartbeatNviOcOccSensor.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Resets the occupied value box to its plain access permission, then keeps it enabled only
        /// if the selected mode equals the string form of OCL_ONOFF. The reset lets the box become
        /// editable again when the user switches back to that mode.
        /// </summary>
        private void BindLichtausgangNvoOcValue()
        {
            OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            WebUtilities.InitControlAccessPermission(this.txtWertBelegtNvoOcValue, currentBO.NvoOcValue__SCPTprimeVal_Value_AccessPermission);
            bool enable = this.ddlLichtausgangNvoOcValue.SelectedValue.Equals(BaseLNSEnums.ToString(BaseLNSEnums.Occ_Lamp_Mode_T.OCL_ONOFF));
            if (this.txtWertBelegtNvoOcValue.Enabled)
                this.txtWertBelegtNvoOcValue.Enabled = enable;
        }

        /// <summary>
        /// Like BindLichtausgangNvoOcValue, but between the permission reset and the mode check it
        /// also requires the field's function entity to allow access. Each step can only disable
        /// the box.
        /// </summary>
        private void BindSteuerausgangNvoOcSetting()
        {
            OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            WebUtilities.InitControlAccessPermission(this.txtWertBelegtNvoOcSetting, currentBO.NvoOcSetting__UCPTprimeSet_Setting_AccessPermission);
            if (this.txtWertBelegtNvoOcSetting.Enabled)
            {
                this.txtWertBelegtNvoOcSetting.Enabled = currentBO.NvoOcSetting__UCPTprimeSet_Setting_FunctionEntity.AccessEnabled;
                if (this.txtWertBelegtNvoOcSetting.Enabled)
                    this.txtWertBelegtNvoOcSetting.Enabled = this.ddlSteuerausgangNvoOcSetting.SelectedValue.Equals(BaseLNSEnums.ToString(BaseLNSEnums.Occ_Lamp_Mode_T.OCL_ONOFF));
            }
        }

        /// <summary>
        /// Copies control values into the session object, one field at a time and only where the
        /// field's permission is Save. Text is parsed with Convert using the current culture. Text
        /// that does not parse throws FormatException out of this method before Save validates
        /// anything.
        /// </summary>
        private void SaveState()
        {
            OccupancyControllerConfigurationBusiness currentBO = (OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTconfigState = BusinessEnums.ToOccupancyControllerFunction(this.ucValteVelFunction.SelectedValue);
            if (currentBO.UCPToccEvalMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.SetUCPToccEvalMode(this.cbBetriebsverhaltenLampValue.Checked, this.cbBetriebsverhaltenSetting.Checked, this.cbBetriebsverhaltenOccupancy.Checked);
            if (currentBO.NviOcCtrlSetting__SCPTpowerupState_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviOcCtrlSetting__SCPTpowerupState_Function = Convert.ToByte(this.ddlReset.SelectedValue);
            if (currentBO.NviOcOccSensor__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviOcOccSensor__SCPTholdTime = Convert.ToInt32(this.txtNviOcOccSensorHoldTime.Text);
            if (currentBO.NvoOcValue__UCPTlampOnOffMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcValue__UCPTlampOnOffMode = Convert.ToByte(this.ddlLichtausgangNvoOcValue.SelectedValue);
            if (currentBO.NvoOcValue__SCPTprimeVal_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcValue__SCPTprimeVal_Value = Convert.ToSingle(this.txtWertBelegtNvoOcValue.Text);
            if (currentBO.NvoOcValue__UCPTunoccValue_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcValue__UCPTunoccValue_Value = Convert.ToSingle(this.txtWertUnbelegtNvoOcValue.Text);
            if (currentBO.NvoOcValue__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcValue__SCPTholdTime = Convert.ToInt32(this.txtNachlaufzeitNvoOcValue.Text);
            if (currentBO.NvoOcValue__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcValue__UCPTdynamicHold = Convert.ToByte(this.ddlDynamischNvoOcValue.SelectedValue);

            if (currentBO.NvoOcSetting__UCPTctrlOnOffMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcSetting__UCPTctrlOnOffMode = Convert.ToByte(this.ddlSteuerausgangNvoOcSetting.SelectedValue);
            if (currentBO.NvoOcSetting__UCPTprimeSet_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcSetting__UCPTprimeSet_Setting = Convert.ToSingle(this.txtWertBelegtNvoOcSetting.Text);
            if (currentBO.NvoOcSetting__UCPTunoccSet_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcSetting__UCPTunoccSet_Setting = Convert.ToSingle(this.txtWertUnbelegtNvoOcSetting.Text);
            if (currentBO.NvoOcSetting__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcSetting__SCPTholdTime = Convert.ToInt32(this.txtNachlaufzeitNvoOcSetting.Text);
            if (currentBO.NvoOcSetting__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcSetting__UCPTdynamicHold = Convert.ToByte(this.ddlDynamischNvoOcSetting.SelectedValue);

            if (currentBO.NvoOcOccupancy__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcOccupancy__SCPTholdTime = Convert.ToInt32(this.txtNachlaufzeitNvoOcOccupancy.Text);
            if (currentBO.NvoOcOccupancy__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOcOccupancy__UCPTdynamicHold = Convert.ToByte(this.ddlDynamischNvoOcOccupancy.SelectedValue);

            if (currentBO.NviOcOccSensor__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviOcOccSensor__SCPTmaxRcvTime = this.cbHeartbeatNviOcOccSensor.Checked ? Convert.ToInt32(this.txtHeartbeatNviOcOccSensor.Text) : currentBO.NviOcOccSensor__SCPTmaxRcvTime_NullValue;
        }

        /// <summary>
        /// Writes the form into the object and validates it. An invalid object is rebound without
        /// processing broken rules and then rejected with a ValtevelFachException built from the
        /// broken rules. A valid object is saved through the session's tech object between
        /// StartWriting and written-entity protocol entries, and then rebound.
        /// </summary>
        internal void Save()
        {
            // Save data in BO
            this.SaveState();

            // Validate object
            if (! ((OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // Rebinding is wrapped so that an error during it cannot replace the validation
                // exception thrown next.
                try
                {
                    // Update BO entities
                    this.BindData(false);
                }
                catch { }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }
		
            // Update global protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            // Redraws the protocol so the StartWriting entry is shown before the save runs.
            this.ucProtocol.BindData();
		
            // Save data
            try
            {
                // The tech session is passed by ref and stored back, as in BindDataRefresh, so
                // later calls use the object Save returns.
                object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref baseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            }
            catch (Exception ex)
            {
                // Update global protocol
                LanguageManager.UpdateProtocol(ex);
                // The failure is logged and shown in the protocol before the exception leaves
                // Save, so the caller still receives it.
                this.ucProtocol.BindData();

                throw ex;
            }

            // Update global protocol
            LanguageManager.UpdateProtocol(((OccupancyControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            // Logs the entities the object reports as written, then rebinds so the controls show
            // the saved state.
            this.ucProtocol.BindData();

            // Update entities
            this.BindData(false);
        }

        /// <summary>
        /// Runs on every load, including postbacks, and only when the session holds this business
        /// type. It registers client scripts for every text box, each tied by name to its property
        /// on the object. Only the heartbeat box is registered with true. Any exception is shown in
        /// an info box instead of propagating.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is OccupancyControllerConfigurationBusiness)
                {
                    OccupancyControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as OccupancyControllerConfigurationBusiness;

                    WebUtilities.GenerateScriptsTextBox(this.txtNviOcOccSensorHoldTime, "NviOcOccSensor__SCPTholdTime", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtWertBelegtNvoOcValue, "NvoOcValue__SCPTprimeVal_Value", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtWertUnbelegtNvoOcValue, "NvoOcValue__UCPTunoccValue_Value", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtNachlaufzeitNvoOcValue, "NvoOcValue__SCPTholdTime", false, this.Page, currentBO);

                    WebUtilities.GenerateScriptsTextBox(this.txtWertBelegtNvoOcSetting, "NvoOcSetting__UCPTprimeSet_Setting", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtWertUnbelegtNvoOcSetting, "NvoOcSetting__UCPTunoccSet_Setting", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtNachlaufzeitNvoOcSetting, "NvoOcSetting__SCPTholdTime", false, this.Page, currentBO);

                    WebUtilities.GenerateScriptsTextBox(this.txtNachlaufzeitNvoOcOccupancy, "NvoOcOccupancy__SCPTholdTime", false, this.Page, currentBO);
                    
                    WebUtilities.GenerateScriptsTextBox(this.txtHeartbeatNviOcOccSensor, "NviOcOccSensor__SCPTmaxRcvTime", true, this.Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Sets the active tab again after a tab change. The first change handled in a request
        /// stores the tab found at the index of the active tab's ID, and that tab is reassigned on
        /// every call. Errors go to an info box.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // Active tab adjustment
                if (_activeTab == null)
                {
                    // A result of -1 means the ID was not found among the tabs, and _activeTab is
                    // left unset.
                    int idx = WebUtilities.GetTabIndex(this.tcMain, this.tcMain.ActiveTab.ID);
                    if (idx > -1)
                        _activeTab = this.tcMain.Tabs[idx];
                }
                this.tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Reacts to a new function selection. It reapplies the function-related permissions,
        /// fetches the function entities for the new value with true, and rebinds. Errors are shown
        /// in an info box.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                if (EnvironmentHelper.Session.CurrentBusinessObject is OccupancyControllerConfigurationBusiness)
                {
                    OccupancyControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as OccupancyControllerConfigurationBusiness;

                    // Init function related controls access permission
                    this.InitFunctionRelatedControlsAccessPermission(currentBO);

                    // Update functions file
                    byte functionValue = BusinessEnums.ToOccupancyControllerFunction(this.ucValteVelFunction.SelectedValue);
                    // True is passed here, where the import path passes false.
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(functionValue, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                    // Bind function related data
                    if (functionValue.Equals((byte)255)) this.InitControlsFunctionRelatedAccess(currentBO);
                    else this.BindFunctionRelatedData();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Checking the heartbeat box fills "60" into the text box, and unchecking clears and
        /// disables it. The permission is re-derived from the checkbox each time.
        /// </summary>
        protected void cbHeartbeatNviOcOccSensor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindHeartbeatNviOcOccSensor("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// A new lamp mode re-evaluates whether the occupied value box may be edited. Its text is
        /// left unchanged.
        /// </summary>
        protected void ddlLichtausgangNvoOcValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindLichtausgangNvoOcValue();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// A new control mode re-evaluates the occupied setting box. This includes its function
        /// entity, so a box blocked by the current function stays disabled.
        /// </summary>
        protected void ddlSteuerausgangNvoOcSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindSteuerausgangNvoOcSetting();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
