/*
 * Shows a thermo controller's configuration in a tabbed web form and writes edits back to the
 * business object kept in EnvironmentHelper.Session.CurrentBusinessObject. BindDataMain sets the
 * localized texts and calls BindDataRefresh, which loads that object through
 * ThermoControllerConfigurationBusiness.Get, stores the returned application, session, discrepancy
 * and filter state, and runs BindData(bool). That bind applies access permissions to inputs and
 * table rows, copies values into the inputs, decides tab visibility and reports broken rules.
 * Postback handlers re-derive dependent inputs. Save copies permitted inputs back through
 * SaveState, validates, saves and rebinds, and each phase is logged through the protocol control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Web.Script.Serialization;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Page_Load only attaches text box scripts. Loading happens when BindDataMain, BindDataRefresh
    /// or BindData(IEnumerable&lt;XElement&gt;) is called, and writing happens when Save is called,
    /// so the host decides when data moves.
    /// </summary>
    public class ThermoControllerConfiguration : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// Cached tab panel used by tcMain_ActiveTabChanged. As an instance field of a control that
        /// is created anew for each request, it starts null on every postback, is filled by the
        /// first tab change handled in that request and is reused by later ones.
        /// </summary>
        private AjaxControlToolkit.TabPanel _activeTab = null;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected AjaxControlToolkit.TabContainer tcMain;
        protected AjaxControlToolkit.TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected AjaxControlToolkit.TabPanel t2;
        protected HtmlTable tbl2;
        /// <summary>
        /// Rows named trGruppe...N are the heading row and input rows of one settings group.
        /// InitFunctionRelatedControlsAccessPermission shows or hides them from the visibility of
        /// the inputs they hold.
        /// </summary>
        protected HtmlTableRow trGruppeBetriebsverhalten1;
        protected Label lGruppeBetriebsverhalten;
        protected HtmlTableRow trGruppeBetriebsverhalten2;
        protected DropDownList ddlBetriebsverhalten;
        protected AjaxControlToolkit.TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeHeartbeatNviThOccupancy1;
        protected Label lGruppeHeartbeatNviThOccupancy;
        protected HtmlTableRow trGruppeHeartbeatNviThOccupancy2;
        protected CheckBox cbHeartbeatNviThOccupancy;
        protected TextBox txtHeartbeatNviThOccupancy;
        protected Label lHeartbeatNviThOccupancySufix;
        protected HtmlTableRow trGruppeHeartbeatNviThOccupancy3;
        protected HtmlTableRow trGruppeHeartbeatNviThOutdoorLux1;
        protected Label lGruppeHeartbeatNviThOutdoorLux;
        protected HtmlTableRow trGruppeHeartbeatNviThOutdoorLux2;
        protected CheckBox cbHeartbeatNviThOutdoorLux;
        protected TextBox txtHeartbeatNviThOutdoorLux;
        protected Label lHeartbeatNviThOutdoorLuxSufix;
        protected AjaxControlToolkit.TabPanel t4;
        protected HtmlTable tbl4;
        protected HtmlTableRow trGruppeSollwerte6;
        protected Label lGruppeSollwerteHeizenKuehlen;
        protected HtmlTableRow trGruppeSollwerte9;
        protected Label lSollwerteHeizenKuehlenInfo;
        protected HtmlTableRow trGruppeSollwerte10;
        protected HtmlTableRow trGruppeSollwerte7;
        protected Label lSollwerteHeizen;
        protected TextBox txtSollwerteHeizen;
        /// <summary>
        /// Handed to the script generation for txtSollwerteHeizen in Page_Load. Its click handler,
        /// bSollwerteHeizenChanged_Click, keeps the heating setpoint below the cooling setpoint;
        /// the other ...Changed buttons work the same way for their text boxes.
        /// </summary>
        protected Button bSollwerteHeizenChanged;
        protected Label lSollwerteHeizenSufix;
        protected HtmlTableRow trGruppeSollwerte8;
        protected Label lSollwerteKuehlen;
        protected TextBox txtSollwerteKuehlen;
        protected Button bSollwerteKuehlenChanged;
        protected Label lSollwerteKuehlenSufix;
        protected HtmlTableRow trGruppeSollwerte5;
        protected HtmlTableRow trGruppeSollwerte1;
        protected Label lGruppeSollwerteHysterese;
        protected HtmlTableRow trGruppeSollwerte2;
        protected Label lSollwerteHystereseInfo;
        protected HtmlTableRow trGruppeSollwerte3;
        protected HtmlTableRow trGruppeSollwerte4;
        protected Label lSollwerteHysterese;
        protected TextBox txtSollwerteHysterese;
        protected Label lSollwerteHystereseSufix;
        protected AjaxControlToolkit.TabPanel t5;
        protected HtmlTable tbl5;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag1;
        protected Label lGruppeSolarenWaermeeintragRelevant;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag2;
        protected Label lSolarenWaermeeintragRelevantHelligkeit;
        protected TextBox txtSolarenWaermeeintragRelevantHelligkeit;
        protected Button bSolarenWaermeeintragRelevantHelligkeitChanged;
        protected Label lSolarenWaermeeintragRelevantHelligkeitSufix;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag3;
        protected Label lSolarenWaermeeintragRelevantZeit;
        protected TextBox txtSolarenWaermeeintragRelevantZeit;
        protected Label lSolarenWaermeeintragRelevantZeitSufix;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag4;
        protected Label lSolarenWaermeeintragRelevantZusatz;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag5;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag6;
        protected Label lGruppeSolarenWaermeeintragIrrelevant;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag7;
        protected Label lSolarenWaermeeintragIrrelevantHelligkeit;
        protected TextBox txtSolarenWaermeeintragIrrelevantHelligkeit;
        protected Button bSolarenWaermeeintragIrrelevantHelligkeitChanged;
        protected Label lSolarenWaermeeintragIrrelevantHelligkeitSufix;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag8;
        protected Label lSolarenWaermeeintragIrrelevantZeit;
        protected TextBox txtSolarenWaermeeintragIrrelevantZeit;
        protected Label lSolarenWaermeeintragIrrelevantZeitSufix;
        protected HtmlTableRow trGruppeSolarenWaermeeintrag9;
        protected Label lSolarenWaermeeintragIrrelevantZusatz;
        protected AjaxControlToolkit.TabPanel t6;
        protected HtmlTable tbl6;
        protected HtmlTableRow trGruppeStellwerteHeizen1;
        protected Label lGruppeStellwerteHeizen;
        protected HtmlTableRow trGruppeStellwerteHeizen2;
        protected Label lStellwerteHeizenSende;
        protected DropDownList ddlStellwerteHeizenSende;
        protected HtmlTableRow trGruppeStellwerteHeizen3;
        protected Label lStellwerteHeizenPosition;
        protected TextBox txtStellwerteHeizenPosition;
        protected Label lStellwerteHeizenPositionSufix;
        protected TextBox txtStellwerteHeizenLamellenwinkel;
        protected Label lStellwerteHeizenLamellenwinkelSufix;
        protected HtmlTableRow trGruppeStellwerteHeizen4;
        protected HtmlTableRow trGruppeStellwerteKuehlen1;
        protected Label lGruppeStellwerteKuehlen;
        protected HtmlTableRow trGruppeStellwerteKuehlen2;
        protected Label lStellwerteKuehlenSende;
        protected DropDownList ddlStellwerteKuehlenSende;
        protected HtmlTableRow trGruppeStellwerteKuehlen3;
        protected Label lStellwerteKuehlenPosition;
        protected TextBox txtStellwerteKuehlenPosition;
        protected Label lStellwerteKuehlenPositionSufix;
        protected TextBox txtStellwerteKuehlenLamellenwinkel;
        protected Label lStellwerteKuehlenLamellenwinkelSufix;
        protected HtmlTableRow trGruppeStellwerteKuehlen4;
        protected HtmlTableRow trGruppeStellwerteThermo1;
        protected Label lGruppeStellwerteThermo;
        protected HtmlTableRow trGruppeStellwerteThermo2;
        protected Label lStellwerteThermoSende;
        protected DropDownList ddlStellwerteThermoSende;
        protected HtmlTableRow trGruppeStellwerteThermo3;
        protected Label lStellwerteThermoPosition;
        protected TextBox txtStellwerteThermoPosition;
        protected Label lStellwerteThermoPositionSufix;
        protected TextBox txtStellwerteThermoLamellenwinkel;
        protected Label lStellwerteThermoLamellenwinkelSufix;
        protected HtmlTableRow trGruppeStellwerteThermo4;
        protected HtmlTableRow trGruppeStellwerteNVSendeintervall1;
        protected Label lGruppeStellwerteNVSendeintervall;
        protected HtmlTableRow trGruppeStellwerteNVSendeintervall2;
        protected CheckBox cbStellwerteNVSendenNach;
        protected TextBox txtStellwerteNVSendenNach;
        protected Label lStellwerteNVSendenNachSufix;
        protected AjaxControlToolkit.TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Map built from the tab container and kept in ViewState, so it survives postbacks without
        /// being rebuilt. InitLanguage sets it to null, and InitTabsAccessPermission then replaces
        /// it with the result of WebUtilities.HideTabs. A read between those two calls rebuilds it
        /// from tcMain.Tabs as they stand at that moment.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The key is tied to this control type so it cannot collide with other cyrelia'
                // ViewState entries. The dictionary is rebuilt from the tabs whenever it is
                // missing.
                string key = "ThermoControllerConfiguration_CopyDataGroups";

                // The 'as' cast gives null both when the entry is missing and when it holds
                // another type, and either case leads to the rebuild below.
                Dictionary<string, string> copyDataGroups = this.ViewState[key] as Dictionary<string, string>;
                if (copyDataGroups == null)
                {
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    this.ViewState[key] = copyDataGroups;
                }
                return copyDataGroups;
            }
            set
            {
                string key = "ThermoControllerConfiguration_CopyDataGroups";

                // Assigning null removes the entry instead of storing a null, so the next get
                // rebuilds the map from the tabs.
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

        #endregion

        #region EventHandler

        /// <summary>
        /// Raised by BindDataRefresh after the business object is loaded and the state bar is
        /// bound, but before the inputs are filled. Handlers receive this control as sender and
        /// empty event args.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        #endregion

        #region Methods

        /// <summary>
        /// Sets the localized texts of labels, check boxes and drop-down lists, and passes the
        /// protocol and function controls their headings. When initItemsFilter is true, the state
        /// bar is rebound and shown only if its BindData returns true. BindDataMain passes false
        /// because BindDataRefresh binds the state bar itself right after. Labels shared by several
        /// groups get their text once, through chained assignments.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // InitLanguage - Muss immer auf Anfang stehen
            this.CopyDataGroups = null;

            if (initItemsFilter)
            {
                // ItemsFilter
                this.ucStateBar.Visible = this.ucStateBar.BindData();
            }

            // Protocol
            this.ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            // ValteVel
            this.ucValteVelFunction.InitLanguage(this.tValteVelFunction.HeaderText);

            // Betriebsverhalten
            lGruppeBetriebsverhalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"));
            // Two non-breaking spaces are appended after the translated heading text; the other
            // group headings below get the same treatment.
            lGruppeBetriebsverhalten.Text = lGruppeBetriebsverhalten.Text + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlBetriebsverhalten, false);

            // Heartbeat NviThOccupancy
            lGruppeHeartbeatNviThOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            lGruppeHeartbeatNviThOccupancy.Text = lGruppeHeartbeatNviThOccupancy.Text + "&nbsp;&nbsp;";
            cbHeartbeatNviThOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
            // Message key 47 also supplies the suffix of the outdoor lux heartbeat and of the
            // network variable send interval, so all three suffixes read the same.
            lHeartbeatNviThOccupancySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            // Heartbeat NviThOutdoorLux
            lGruppeHeartbeatNviThOutdoorLux.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            lGruppeHeartbeatNviThOutdoorLux.Text = lGruppeHeartbeatNviThOutdoorLux.Text + "&nbsp;&nbsp;";
            cbHeartbeatNviThOutdoorLux.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"));
            lHeartbeatNviThOutdoorLuxSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            // Sollwerte
            lGruppeSollwerteHysterese.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"));
            lGruppeSollwerteHysterese.Text = lGruppeSollwerteHysterese.Text + "&nbsp;&nbsp;";
            lSollwerteHystereseInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"));
            lSollwerteHysterese.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"));
            lSollwerteHystereseSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));
            lGruppeSollwerteHeizenKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            lSollwerteHeizenKuehlenInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("42"));
            lSollwerteHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"));
            lSollwerteKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"));
            // A chained assignment gives the heating and cooling suffix labels the same translated
            // text.
            lSollwerteHeizenSufix.Text = lSollwerteKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true));

            // Stellwerte - Solarer Wärmeeintrag
            lGruppeSolarenWaermeeintragRelevant.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"));
            lGruppeSolarenWaermeeintragRelevant.Text = lGruppeSolarenWaermeeintragRelevant.Text + "&nbsp;&nbsp;";
            lSolarenWaermeeintragRelevantHelligkeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"));
            lSolarenWaermeeintragRelevantHelligkeitSufix.Text = lSolarenWaermeeintragIrrelevantHelligkeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("48", true));
            // The delay label and its suffix are shared between the Relevant and Irrelevant
            // groups; only the brightness labels and the extra notes differ between them.
            lSolarenWaermeeintragRelevantZeit.Text = lSolarenWaermeeintragIrrelevantZeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"));
            lSolarenWaermeeintragRelevantZeitSufix.Text = lSolarenWaermeeintragIrrelevantZeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));
            lSolarenWaermeeintragRelevantZusatz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"));
            lGruppeSolarenWaermeeintragIrrelevant.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"));
            lGruppeSolarenWaermeeintragIrrelevant.Text = lGruppeSolarenWaermeeintragIrrelevant.Text + "&nbsp;&nbsp;";
            lSolarenWaermeeintragIrrelevantHelligkeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"));
            lSolarenWaermeeintragIrrelevantZusatz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"));

            // Stellwerte - Heizen
            lGruppeStellwerteHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"));
            lGruppeStellwerteHeizen.Text = lGruppeStellwerteHeizen.Text + "&nbsp;&nbsp;";
            // The send, position and Lamellenwinkel suffix labels are set here once for all three
            // Stellwerte groups (Heizen, Kuehlen, Thermo). That is why the Kuehlen and Thermo
            // sections below set only their heading and their drop-down list.
            lStellwerteHeizenSende.Text = lStellwerteKuehlenSende.Text = lStellwerteThermoSende.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("29"));
            LanguageManager.InitLanguageOfControl(ddlStellwerteHeizenSende, false);
            lStellwerteHeizenPosition.Text = lStellwerteKuehlenPosition.Text = lStellwerteThermoPosition.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"));
            lStellwerteHeizenPositionSufix.Text = lStellwerteKuehlenPositionSufix.Text = lStellwerteThermoPositionSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            lStellwerteHeizenLamellenwinkelSufix.Text = lStellwerteKuehlenLamellenwinkelSufix.Text = lStellwerteThermoLamellenwinkelSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("143", true));

            // Stellwerte - Kühlen
            lGruppeStellwerteKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"));
            lGruppeStellwerteKuehlen.Text = lGruppeStellwerteKuehlen.Text + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlStellwerteKuehlenSende, false);

            // Stellwerte - Thermo
            lGruppeStellwerteThermo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"));
            lGruppeStellwerteThermo.Text = lGruppeStellwerteThermo.Text + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlStellwerteThermoSende, false);

            // NV Sendeintervall
            lGruppeStellwerteNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("39"));
            lGruppeStellwerteNVSendeintervall.Text = lGruppeStellwerteNVSendeintervall.Text + "&nbsp;&nbsp;";
            cbStellwerteNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("43"));
            lStellwerteNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
        }
        /// <summary>
        /// Entry point for the first display. It logs PlugInStarted, sets the texts without
        /// rebinding the state bar, and then runs the full read in BindDataRefresh. InitLanguage
        /// must run before the read because it clears CopyDataGroups, which
        /// InitTabsAccessPermission sets during the read. In the reverse order the map would be
        /// cleared right after it was set.
        /// </summary>
        internal void BindDataMain()
        {
            //Protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            this.ucProtocol.BindData();
            //BindData
            this.InitLanguage(false);
            this.BindDataRefresh();
        }
        /// <summary>
        /// Reads the configuration again and rebinds the whole form, between a StartReading and a
        /// ReadingCompleted protocol entry. The protocol control is rebound after each entry so the
        /// log is shown. If Get throws, the method exits before the session values change and
        /// before ReadingCompleted is logged.
        /// </summary>
        internal void BindDataRefresh()
        {
            //Protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            this.ucProtocol.BindData();
            //BindData
            object application = EnvironmentHelper.Application.CurrentBaseTechApplication;
            // The application and session objects are passed by ref because Get may replace them.
            // The discrepancy state starts as null and the filter as empty. Whatever Get leaves in
            // these four locals is written back to the environment right after the call.
            object session = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string filter = string.Empty;
            EnvironmentHelper.Session.CurrentBusinessObject = ThermoControllerConfigurationBusiness.Get(
                                                                  EnvironmentHelper.Session.CurrentTechType,
                                                                  EnvironmentHelper.Session.CurrentInitParams,
                                                                  EnvironmentHelper.Application.CurrentPlugInConfigData,
                                                                  ref application,
                                                                  ref session,
                                                                  ref entitiesDiscrepanciesState,
                                                                  ref filter,
                                                                  EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = application;
            EnvironmentHelper.Session.CurrentBaseTechSession = session;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;
            // Placed before the state bar and BindData(true), which set Enabled and visibility on
            // the same controls; if it ran after them, it would act on controls they had already
            // configured.
            WebUtilities.InitControlsVisibility(this.tcMain.Controls);  // Vor BindData !!!
            this.ucStateBar.Visible = this.ucStateBar.BindData();
            // The event field is null when nothing has subscribed, so the event is raised only
            // when a handler exists.
            if (this.UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }
            // Passing true makes BindData report the business object's broken rules after binding.
            this.BindData(true);
            //Protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            this.ucProtocol.BindData();
        }
        /// <summary>
        /// Binds the session's business object into the form, and the order of the steps matters.
        /// Permissions come first, because the last step of BindFunctionRelatedData only narrows
        /// inputs that are still enabled. Tabs are evaluated after the row visibility has been set,
        /// and broken rules after the values are in place. The function selector is bound last, and
        /// only when UCPTconfigState is available.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            ThermoControllerConfigurationBusiness currentBO = (ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            this.InitFunctionRelatedControlsAccessPermission(currentBO);
            this.BindFunctionRelatedData();
            this.BindData(currentBO);
            this.InitTabsAccessPermission();
            if (processBrokenRules)
            {
                // The read path and the import path pass true; Save rebinds with false, so rules
                // are not reprocessed after a write or a failed validation.
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, this.ucProtocol);
            }
            // The function control receives the configuration state as a string, together with its
            // access permission.
            if (currentBO.UCPTconfigState_IsAvailable)
                this.ucValteVelFunction.BindData(System.Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);

        }
        private void BindData(ThermoControllerConfigurationBusiness currentBO)
        {
            this.InitControlsAccessPermission(currentBO);
        }
        /// <summary>
        /// Copies business values into the inputs of the function-dependent groups. Each value is
        /// copied only when its _IsAvailable flag is set; otherwise the control keeps what it
        /// showed before. Each Stellwerte drop-down is selected before its BindStellwerte... call,
        /// because that call reads SelectedValue to decide which inputs are editable. The method
        /// ends with InitControlsFunctionRelatedAccess, so access is narrowed after the values are
        /// set. It also runs when the user picks a predefined function.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            ThermoControllerConfigurationBusiness currentBO = (ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            String value = String.Empty;

            // Betriebsverhalten
            if (currentBO.NviThCtrlSetting__SCPTpowerupState_Function_IsAvailable)
                WebUtilities.SelectValue(this.ddlBetriebsverhalten, System.Convert.ToString(currentBO.NviThCtrlSetting__SCPTpowerupState_Function));

            // Heartbeat NviThOccupancy
            value = "60";
            // The value starts as "60", the text used when the property is unavailable; in that
            // case the check box keeps its earlier state. When the property is available, the
            // stored value becomes the text, and the box is checked unless that value equals
            // NullValue, compared as strings. Example: a stored 120 gives a checked box and the
            // text "120"; a stored NullValue gives an unchecked box, and
            // BindHeartbeatNviThOccupancy then empties and disables the text box.
            if (currentBO.NviThOccupancy__SCPTmaxRcvTime_IsAvailable)
            {
                value = System.Convert.ToString(currentBO.NviThOccupancy__SCPTmaxRcvTime);
                this.cbHeartbeatNviThOccupancy.Checked = !value.Equals(currentBO.NviThOccupancy__SCPTmaxRcvTime_NullValue.ToString());
            }
            this.BindHeartbeatNviThOccupancy(value);

            // Heartbeat NviThOutdoorLux
            value = "60";
            // Same check-box-and-default pattern as the occupancy heartbeat above.
            if (currentBO.NviThOutdoorLux__SCPTmaxRcvTime_IsAvailable)
            {
                value = System.Convert.ToString(currentBO.NviThOutdoorLux__SCPTmaxRcvTime);
                this.cbHeartbeatNviThOutdoorLux.Checked = !value.Equals(currentBO.NviThOutdoorLux__SCPTmaxRcvTime_NullValue.ToString());
            }
            this.BindHeartbeatNviThOutdoorLux(value);

            // Sollwerte
            if (currentBO.UCPTtempHyst_IsAvailable)
                this.txtSollwerteHysterese.Text = System.Convert.ToString(currentBO.UCPTtempHyst);
            if (currentBO.SCPTsetPnts_Occupied_Heat_IsAvailable)
                this.txtSollwerteHeizen.Text = System.Convert.ToString(currentBO.SCPTsetPnts_Occupied_Heat);
            if (currentBO.SCPTsetPnts_Occupied_Cool_IsAvailable)
                this.txtSollwerteKuehlen.Text = System.Convert.ToString(currentBO.SCPTsetPnts_Occupied_Cool);
            if (currentBO.UCPTluxHystHigh_IsAvailable)
                this.txtSolarenWaermeeintragRelevantHelligkeit.Text = System.Convert.ToString(currentBO.UCPTluxHystHigh);
            if (currentBO.UCPThystOnDelay_IsAvailable)
                this.txtSolarenWaermeeintragRelevantZeit.Text = System.Convert.ToString(currentBO.UCPThystOnDelay);
            if (currentBO.UCPTluxHystLow_IsAvailable)
                this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text = System.Convert.ToString(currentBO.UCPTluxHystLow);
            if (currentBO.UCPThystOffDelay_IsAvailable)
                this.txtSolarenWaermeeintragIrrelevantZeit.Text = System.Convert.ToString(currentBO.UCPThystOffDelay);

            // Stellwerte - Heizen
            if (currentBO.UCPTthermoCtrlConfig_Heat_Function_IsAvailable)
                WebUtilities.SelectValue(this.ddlStellwerteHeizenSende, System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Heat_Function));
            // Passing true loads position and Lamellenwinkel from the business object; the
            // drop-down change handlers pass false so that typed values are kept.
            this.BindStellwerteHeizen(currentBO, true);

            // Stellwerte - Kühlen
            if (currentBO.UCPTthermoCtrlConfig_Cool_Function_IsAvailable)
                WebUtilities.SelectValue(this.ddlStellwerteKuehlenSende, System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Cool_Function));
            this.BindStellwerteKuehlen(currentBO, true);

            // Stellwerte - Thermo
            if (currentBO.UCPTthermoCtrlConfig_Off_Function_IsAvailable)
                WebUtilities.SelectValue(this.ddlStellwerteThermoSende, System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Off_Function));
            this.BindStellwerteThermo(currentBO, true);

            // NV Sendeintervall
            value = "60";
            // Same check-box-and-default pattern as the heartbeats, applied to the send interval
            // of NvoThSetting.
            if (currentBO.NvoThSetting__SCPTmaxSendTime_IsAvailable)
            {
                value = System.Convert.ToString(currentBO.NvoThSetting__SCPTmaxSendTime);
                this.cbStellwerteNVSendenNach.Checked = !value.Equals(currentBO.NvoThSetting__SCPTmaxSendTime_NullValue.ToString());
            }
            this.BindStellwerteNVSendenNach(value);

            // ControlsFunctionRelatedAccess
            this.InitControlsFunctionRelatedAccess(currentBO);
        }
        /// <summary>
        /// Applies the selected function's access to the inputs. Each check only narrows access: a
        /// control that is already disabled stays disabled, and an enabled one takes the function
        /// entity's AccessEnabled. A function can therefore disable an input but cannot re-enable
        /// one that the permission step disabled.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(ThermoControllerConfigurationBusiness currentBO)
        {
            // Betriebsverhalten
            if (this.ddlBetriebsverhalten.Enabled)
                this.ddlBetriebsverhalten.Enabled = currentBO.NviThCtrlSetting__SCPTpowerupState_Function_FunctionEntity.AccessEnabled;

            // Heartbeat NviThOccupancy
            if (this.cbHeartbeatNviThOccupancy.Enabled)
            {
                this.cbHeartbeatNviThOccupancy.Enabled = currentBO.NviThOccupancy__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                // Rebinding with the text box's own text lets it follow the check box's new
                // Enabled state. The value is kept while the box is checked and emptied when it is
                // not.
                this.BindHeartbeatNviThOccupancy(this.txtHeartbeatNviThOccupancy.Text);
            }

            // Heartbeat NviThOutdoorLux
            if (this.cbHeartbeatNviThOutdoorLux.Enabled)
            {
                this.cbHeartbeatNviThOutdoorLux.Enabled = currentBO.NviThOutdoorLux__SCPTmaxRcvTime_FunctionEntity.AccessEnabled;
                this.BindHeartbeatNviThOutdoorLux(this.txtHeartbeatNviThOutdoorLux.Text);
            }

            // Sollwerte
            if (this.txtSollwerteHysterese.Enabled)
                this.txtSollwerteHysterese.Enabled = currentBO.UCPTtempHyst_FunctionEntity.AccessEnabled;
            if (this.txtSollwerteHeizen.Enabled)
                this.txtSollwerteHeizen.Enabled = currentBO.SCPTsetPnts_Occupied_Heat_FunctionEntity.AccessEnabled;
            if (this.txtSollwerteKuehlen.Enabled)
                this.txtSollwerteKuehlen.Enabled = currentBO.SCPTsetPnts_Occupied_Cool_FunctionEntity.AccessEnabled;
            if (this.txtSolarenWaermeeintragRelevantHelligkeit.Enabled)
                this.txtSolarenWaermeeintragRelevantHelligkeit.Enabled = currentBO.UCPTluxHystHigh_FunctionEntity.AccessEnabled;
            if (this.txtSolarenWaermeeintragRelevantZeit.Enabled)
                this.txtSolarenWaermeeintragRelevantZeit.Enabled = currentBO.UCPThystOnDelay_FunctionEntity.AccessEnabled;
            if (this.txtSolarenWaermeeintragIrrelevantHelligkeit.Enabled)
                this.txtSolarenWaermeeintragIrrelevantHelligkeit.Enabled = currentBO.UCPTluxHystLow_FunctionEntity.AccessEnabled;
            if (this.txtSolarenWaermeeintragIrrelevantZeit.Enabled)
                this.txtSolarenWaermeeintragIrrelevantZeit.Enabled = currentBO.UCPThystOffDelay_FunctionEntity.AccessEnabled;

            // Stellwerte - Heizen
            if (this.ddlStellwerteHeizenSende.Enabled)
                this.ddlStellwerteHeizenSende.Enabled = currentBO.UCPTthermoCtrlConfig_Heat_Function_FunctionEntity.AccessEnabled;
            // When reached from BindFunctionRelatedData, BindStellwerteHeizen has already set
            // these inputs from the send drop-down; here the function entity can only disable them
            // further.
            if (this.txtStellwerteHeizenPosition.Enabled)
                this.txtStellwerteHeizenPosition.Enabled = currentBO.UCPTthermoCtrlConfig_Heat_Setting_FunctionEntity.AccessEnabled;
            if (this.txtStellwerteHeizenLamellenwinkel.Enabled)
                this.txtStellwerteHeizenLamellenwinkel.Enabled = currentBO.UCPTthermoCtrlConfig_Heat_Rotation_FunctionEntity.AccessEnabled;

            // Stellwerte - Kühlen
            if (this.ddlStellwerteKuehlenSende.Enabled)
                this.ddlStellwerteKuehlenSende.Enabled = currentBO.UCPTthermoCtrlConfig_Cool_Function_FunctionEntity.AccessEnabled;
            if (this.txtStellwerteKuehlenPosition.Enabled)
                this.txtStellwerteKuehlenPosition.Enabled = currentBO.UCPTthermoCtrlConfig_Cool_Setting_FunctionEntity.AccessEnabled;
            if (this.txtStellwerteKuehlenLamellenwinkel.Enabled)
                this.txtStellwerteKuehlenLamellenwinkel.Enabled = currentBO.UCPTthermoCtrlConfig_Cool_Rotation_FunctionEntity.AccessEnabled;

            // Stellwerte - Thermo
            if (this.ddlStellwerteThermoSende.Enabled)
                this.ddlStellwerteThermoSende.Enabled = currentBO.UCPTthermoCtrlConfig_Off_Function_FunctionEntity.AccessEnabled;
            if (this.txtStellwerteThermoPosition.Enabled)
                this.txtStellwerteThermoPosition.Enabled = currentBO.UCPTthermoCtrlConfig_Off_Setting_FunctionEntity.AccessEnabled;
            if (this.txtStellwerteThermoLamellenwinkel.Enabled)
                this.txtStellwerteThermoLamellenwinkel.Enabled = currentBO.UCPTthermoCtrlConfig_Off_Rotation_FunctionEntity.AccessEnabled;

            // NV Sendeintervall
            if (this.cbStellwerteNVSendenNach.Enabled)
            {
                this.cbStellwerteNVSendenNach.Enabled = currentBO.NvoThSetting__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                this.BindStellwerteNVSendenNach(this.txtStellwerteNVSendenNach.Text);
            }
        }
        private void InitControlsAccessPermission(ThermoControllerConfigurationBusiness currentBO)
        {
        }
        /// <summary>
        /// Applies each field's access permission to its input and derives the visibility of the
        /// surrounding table rows. For each group, the input's visibility is read back with
        /// IsVisibleByAccessPermission and copied to its rows. Heading rows shared by several
        /// inputs are shown when any of those inputs is visible. The 'visible' variable is reused,
        /// and each group starts by overwriting it.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(ThermoControllerConfigurationBusiness currentBO)
        {
            #region Betriebsverhalten

            WebUtilities.InitControlAccessPermission(this.ddlBetriebsverhalten, currentBO.NviThCtrlSetting__SCPTpowerupState_Function_AccessPermission);
            Boolean visible = WebUtilities.IsVisibleByAccessPermission(this.ddlBetriebsverhalten);
            WebUtilities.InitControlAccessPermission(this.trGruppeBetriebsverhalten1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeBetriebsverhalten2, visible);

            #endregion

            #region Heartbeat NviThOccupancy

            WebUtilities.InitControlAccessPermission(this.cbHeartbeatNviThOccupancy, currentBO.NviThOccupancy__SCPTmaxRcvTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.cbHeartbeatNviThOccupancy);
            WebUtilities.InitControlAccessPermission(this.trGruppeHeartbeatNviThOccupancy1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHeartbeatNviThOccupancy2, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHeartbeatNviThOccupancy3, visible);

            #endregion

            #region Heartbeat NviThOutdoorLux

            WebUtilities.InitControlAccessPermission(this.cbHeartbeatNviThOutdoorLux, currentBO.NviThOutdoorLux__SCPTmaxRcvTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.cbHeartbeatNviThOutdoorLux);
            WebUtilities.InitControlAccessPermission(this.trGruppeHeartbeatNviThOutdoorLux1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHeartbeatNviThOutdoorLux2, visible);

            #endregion

            #region Sollwerte

            WebUtilities.InitControlAccessPermission(this.txtSollwerteHysterese, currentBO.UCPTtempHyst_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSollwerteHysterese));
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte2, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte3, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte4, visible);

            WebUtilities.InitControlAccessPermission(this.txtSollwerteHeizen, currentBO.SCPTsetPnts_Occupied_Heat_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSollwerteHeizen));
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte7, visible);

            WebUtilities.InitControlAccessPermission(this.txtSollwerteKuehlen, currentBO.SCPTsetPnts_Occupied_Cool_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSollwerteKuehlen));
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte8, visible);
            // OR-ing in the heating input keeps the shared rows 5, 6, 9 and 10 shown when only one
            // setpoint is visible. Example: heating hidden and cooling visible gives row 7 hidden,
            // row 8 shown and rows 5, 6, 9 and 10 shown; both hidden hides all six rows.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.txtSollwerteHeizen);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte6, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte5, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte9, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSollwerte10, visible);

            #endregion

            #region Stellwerte - Solarer Wärmeeintrag

            WebUtilities.InitControlAccessPermission(this.txtSolarenWaermeeintragRelevantHelligkeit, currentBO.UCPTluxHystHigh_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragRelevantHelligkeit));
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag2, visible);

            WebUtilities.InitControlAccessPermission(this.txtSolarenWaermeeintragRelevantZeit, currentBO.UCPThystOnDelay_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragRelevantZeit));
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag3, visible);

            // Rows 2 and 3 follow their own inputs. Then rows 1, 4 and 5 are shown if either the
            // brightness input or the delay input is visible.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragRelevantHelligkeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag4, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag5, visible);

            WebUtilities.InitControlAccessPermission(this.txtSolarenWaermeeintragIrrelevantHelligkeit, currentBO.UCPTluxHystLow_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragIrrelevantHelligkeit));
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag7, visible);

            WebUtilities.InitControlAccessPermission(this.txtSolarenWaermeeintragIrrelevantZeit, currentBO.UCPThystOffDelay_AccessPermission);
            visible = (WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragIrrelevantZeit));
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag8, visible);

            // Same rule for the Irrelevant group: rows 7 and 8 follow their inputs, and rows 6 and
            // 9 are shown if either input is visible.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.txtSolarenWaermeeintragIrrelevantHelligkeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag6, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeSolarenWaermeeintrag9, visible);

            #endregion 

            #region Stellwerte - Heizen

            WebUtilities.InitControlAccessPermission(this.ddlStellwerteHeizenSende, currentBO.UCPTthermoCtrlConfig_Heat_Function_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteHeizenSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteHeizen2, visible);

            WebUtilities.InitControlAccessPermission(this.txtStellwerteHeizenPosition, currentBO.UCPTthermoCtrlConfig_Heat_Setting_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.txtStellwerteHeizenLamellenwinkel, currentBO.UCPTthermoCtrlConfig_Heat_Rotation_AccessPermission);
            // Position and Lamellenwinkel share row 3, so the row is shown when at least one of
            // them is visible.
            visible = WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteHeizenPosition) || WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteHeizenLamellenwinkel);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteHeizen3, visible);

            // Rows 1 and 4 are shown if the send drop-down or either value input is visible.
            // Kuehlen and Thermo below follow the same three-step rule.
            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteHeizenSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteHeizen1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteHeizen4, visible);

            #endregion

            #region Stellwerte - Kühlen

            WebUtilities.InitControlAccessPermission(this.ddlStellwerteKuehlenSende, currentBO.UCPTthermoCtrlConfig_Cool_Function_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteKuehlenSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteKuehlen2, visible);

            WebUtilities.InitControlAccessPermission(this.txtStellwerteKuehlenPosition, currentBO.UCPTthermoCtrlConfig_Cool_Setting_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.txtStellwerteKuehlenLamellenwinkel, currentBO.UCPTthermoCtrlConfig_Cool_Rotation_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteKuehlenPosition) || WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteKuehlenLamellenwinkel);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteKuehlen3, visible);

            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteKuehlenSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteKuehlen1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteKuehlen4, visible);

            #endregion

            #region Stellwerte - Thermo

            WebUtilities.InitControlAccessPermission(this.ddlStellwerteThermoSende, currentBO.UCPTthermoCtrlConfig_Off_Function_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteThermoSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteThermo2, visible);

            WebUtilities.InitControlAccessPermission(this.txtStellwerteThermoPosition, currentBO.UCPTthermoCtrlConfig_Off_Setting_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.txtStellwerteThermoLamellenwinkel, currentBO.UCPTthermoCtrlConfig_Off_Rotation_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteThermoPosition) || WebUtilities.IsVisibleByAccessPermission(this.txtStellwerteThermoLamellenwinkel);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteThermo3, visible);

            visible = visible || WebUtilities.IsVisibleByAccessPermission(this.ddlStellwerteThermoSende);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteThermo1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteThermo4, visible);

            #endregion

            #region NV Sendeintervall

            WebUtilities.InitControlAccessPermission(this.cbStellwerteNVSendenNach, currentBO.NvoThSetting__SCPTmaxSendTime_AccessPermission);
            visible = WebUtilities.IsVisibleByAccessPermission(this.cbStellwerteNVSendenNach);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteNVSendeintervall1, visible);
            WebUtilities.InitControlAccessPermission(this.trGruppeStellwerteNVSendeintervall2, visible);

            #endregion
        }
        /// <summary>
        /// Decides tab visibility after the row visibility is set. The session list of tabs hidden
        /// by permission is emptied first, so it starts from nothing on every bind. Each tab is
        /// checked against its own table. The function tab uses its control's table and ignore
        /// rows, while the others share one empty list.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            List<string> ignoreRows = new List<string>();
            WebUtilities.InitTabsAccessPermission(this.tValteVelFunction, this.ucValteVelFunction.TblValteVelFunction, this.ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(this.t2, tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t3, tbl3, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t4, tbl4, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t5, tbl5, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t6, tbl6, ignoreRows);
            // The active tab is chosen from the results of the checks above, and only then does
            // HideTabs run; its returned map replaces CopyDataGroups in ViewState.
            WebUtilities.SetFirstVisibleTabAsActive(this.tcMain);
            
            this.CopyDataGroups=WebUtilities.HideTabs(this.tcMain);
        }

        internal void BindData(IEnumerable<XElement> importParams)
        {
            // Null or empty input leaves both the form and the business object untouched.
            if (importParams != null && importParams.Any())
            {
                ThermoControllerConfigurationBusiness currentBO = (ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                // Imported values go straight into the session's business object. The function
                // entities are then fetched for the imported UCPTconfigState with false as the
                // second argument, where the function change handler passes true. Finally the form
                // is rebound with broken rules reported.
                XmlUtilities.ImportXMLValues(currentBO, importParams);
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                this.BindData(true);
            }
        }
        /// <summary>
        /// Finishes a copy run. The copied entities are logged and shown in the protocol, then an
        /// info box reports the outcome. Message key 34 is the default. When
        /// copiedEntities.ContainErrors is true, key 35 is used instead and the protocol tab is
        /// activated.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            this.ucProtocol.BindData();
            string messageNo = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(this.tcMain);
                messageNo = "35";
            }
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageNo, true)));
        }

        /// <summary>
        /// Keeps the heartbeat text box in step with its check box. Access is first initialized
        /// from the check box through WebUtilities. If the text box is still enabled after that, it
        /// stays enabled only while the box is checked. The text is the given value when the box is
        /// checked and empty otherwise. SaveState parses the text only when the box is checked and
        /// writes NullValue otherwise, so an empty text is never converted.
        /// </summary>
        private void BindHeartbeatNviThOccupancy(String value)
        {
            WebUtilities.InitControlAccessPermission(this.txtHeartbeatNviThOccupancy, this.cbHeartbeatNviThOccupancy);
            if (this.txtHeartbeatNviThOccupancy.Enabled)
                this.txtHeartbeatNviThOccupancy.Enabled = this.cbHeartbeatNviThOccupancy.Checked;
            this.txtHeartbeatNviThOccupancy.Text = this.cbHeartbeatNviThOccupancy.Checked ? value : String.Empty;
        }
        private void BindHeartbeatNviThOutdoorLux(String value)
        {
            WebUtilities.InitControlAccessPermission(this.txtHeartbeatNviThOutdoorLux, this.cbHeartbeatNviThOutdoorLux);
            if (this.txtHeartbeatNviThOutdoorLux.Enabled)
                this.txtHeartbeatNviThOutdoorLux.Enabled = this.cbHeartbeatNviThOutdoorLux.Checked;
            this.txtHeartbeatNviThOutdoorLux.Text = this.cbHeartbeatNviThOutdoorLux.Checked ? value : String.Empty;
        }
        /// <summary>
        /// Derives whether the heating Position and Lamellenwinkel inputs can be edited, based on
        /// the send drop-down. Position is editable unless SET_NUL is selected. Lamellenwinkel is
        /// editable unless SET_DOWN, SET_UP or SET_NUL is selected. Each part runs only when its
        /// property is available.
        /// </summary>
        private void BindStellwerteHeizen(ThermoControllerConfigurationBusiness currentBO, bool doDataBind)
        {
            BaseLNSEnums.Setting_T ddlStellwerteHeizenSendeSelectedValue = BaseLNSEnums.ToSetting_T(this.ddlStellwerteHeizenSende.SelectedValue);
            bool enabled;
            if (currentBO.UCPTthermoCtrlConfig_Heat_Setting_IsAvailable)
            {
                enabled = !(ddlStellwerteHeizenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                // With doDataBind the stored value is shown. After a drop-down change, typed text
                // is kept unless the field has become non-editable, in which case it is reset to
                // "0". Example: switching to SET_UP keeps the position text and sets the
                // Lamellenwinkel text to "0".
                if (doDataBind)
                    this.txtStellwerteHeizenPosition.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Heat_Setting);
                else if (!(enabled))
                    this.txtStellwerteHeizenPosition.Text = "0";
                // The field's permission and function entity are checked here. If that check
                // fails, the field stays disabled whatever the drop-down selection.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Heat_Setting_AccessPermission, currentBO.UCPTthermoCtrlConfig_Heat_Setting_FunctionEntity))
                    this.txtStellwerteHeizenPosition.Enabled = enabled;
                else
                    this.txtStellwerteHeizenPosition.Enabled = false;
            }
            if (currentBO.UCPTthermoCtrlConfig_Heat_Rotation_IsAvailable)
            {
                // Example: SET_DOWN disables Lamellenwinkel but leaves Position enabled. SET_NUL
                // disables both. Any other value enables both, subject to the permission check.
                enabled = !(ddlStellwerteHeizenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_DOWN)
                            || ddlStellwerteHeizenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_UP)
                            || ddlStellwerteHeizenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                if (doDataBind)
                    this.txtStellwerteHeizenLamellenwinkel.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Heat_Rotation);
                else if (!(enabled))
                    this.txtStellwerteHeizenLamellenwinkel.Text = "0";
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Heat_Rotation_AccessPermission, currentBO.UCPTthermoCtrlConfig_Heat_Rotation_FunctionEntity))
                    this.txtStellwerteHeizenLamellenwinkel.Enabled = enabled;
                else
                    this.txtStellwerteHeizenLamellenwinkel.Enabled = false;
            }
        }
        /// <summary>
        /// Same rules as BindStellwerteHeizen, applied to the Kuehlen drop-down and the Cool
        /// properties.
        /// </summary>
        private void BindStellwerteKuehlen(ThermoControllerConfigurationBusiness currentBO, bool doDataBind)
        {
            BaseLNSEnums.Setting_T ddlStellwerteKuehlenSendeSelectedValue = BaseLNSEnums.ToSetting_T(this.ddlStellwerteKuehlenSende.SelectedValue);
            bool enabled;
            if (currentBO.UCPTthermoCtrlConfig_Cool_Setting_IsAvailable)
            {
                enabled = !(ddlStellwerteKuehlenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                if (doDataBind)
                    this.txtStellwerteKuehlenPosition.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Cool_Setting);
                else if (!(enabled))
                    this.txtStellwerteKuehlenPosition.Text = "0";
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Cool_Setting_AccessPermission, currentBO.UCPTthermoCtrlConfig_Cool_Setting_FunctionEntity))
                    this.txtStellwerteKuehlenPosition.Enabled = enabled;
                else
                    this.txtStellwerteKuehlenPosition.Enabled = false;
            }
            if (currentBO.UCPTthermoCtrlConfig_Cool_Rotation_IsAvailable)
            {
                enabled = !(ddlStellwerteKuehlenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_DOWN)
                            || ddlStellwerteKuehlenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_UP)
                            || ddlStellwerteKuehlenSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                if (doDataBind)
                    this.txtStellwerteKuehlenLamellenwinkel.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Cool_Rotation);
                else if (!(enabled))
                    this.txtStellwerteKuehlenLamellenwinkel.Text = "0";
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Cool_Rotation_AccessPermission, currentBO.UCPTthermoCtrlConfig_Cool_Rotation_FunctionEntity))
                    this.txtStellwerteKuehlenLamellenwinkel.Enabled = enabled;
                else
                    this.txtStellwerteKuehlenLamellenwinkel.Enabled = false;
            }
        }
        /// <summary>
        /// Same rules as BindStellwerteHeizen, applied to the Thermo drop-down and the Off
        /// properties.
        /// </summary>
        private void BindStellwerteThermo(ThermoControllerConfigurationBusiness currentBO, bool doDataBind)
        {
            BaseLNSEnums.Setting_T ddlStellwerteThermoSendeSelectedValue = BaseLNSEnums.ToSetting_T(this.ddlStellwerteThermoSende.SelectedValue);
            bool enabled;
            if (currentBO.UCPTthermoCtrlConfig_Off_Setting_IsAvailable)
            {
                enabled = !(ddlStellwerteThermoSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                if (doDataBind)
                    this.txtStellwerteThermoPosition.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Off_Setting);
                else if (!(enabled))
                    this.txtStellwerteThermoPosition.Text = "0";
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Off_Setting_AccessPermission, currentBO.UCPTthermoCtrlConfig_Off_Setting_FunctionEntity))
                    this.txtStellwerteThermoPosition.Enabled = enabled;
                else
                    this.txtStellwerteThermoPosition.Enabled = false;
            }
            if (currentBO.UCPTthermoCtrlConfig_Off_Rotation_IsAvailable)
            {
                enabled = !(ddlStellwerteThermoSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_DOWN)
                            || ddlStellwerteThermoSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_UP)
                            || ddlStellwerteThermoSendeSelectedValue.Equals(BaseLNSEnums.Setting_T.SET_NUL));
                if (doDataBind)
                    this.txtStellwerteThermoLamellenwinkel.Text = System.Convert.ToString(currentBO.UCPTthermoCtrlConfig_Off_Rotation);
                else if (!(enabled))
                    this.txtStellwerteThermoLamellenwinkel.Text = "0";
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTthermoCtrlConfig_Off_Rotation_AccessPermission, currentBO.UCPTthermoCtrlConfig_Off_Rotation_FunctionEntity))
                    this.txtStellwerteThermoLamellenwinkel.Enabled = enabled;
                else
                    this.txtStellwerteThermoLamellenwinkel.Enabled = false;
            }
        }
        /// <summary>
        /// Same check-box-driven binding as the heartbeat methods, applied to the send interval
        /// text box.
        /// </summary>
        private void BindStellwerteNVSendenNach(String value)
        {
            WebUtilities.InitControlAccessPermission(this.txtStellwerteNVSendenNach, this.cbStellwerteNVSendenNach);
            if (this.txtStellwerteNVSendenNach.Enabled)
                this.txtStellwerteNVSendenNach.Enabled = this.cbStellwerteNVSendenNach.Checked;
            this.txtStellwerteNVSendenNach.Text = this.cbStellwerteNVSendenNach.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Copies the inputs back into the session's business object. A property is written only
        /// when its access permission equals Save; otherwise it keeps its stored value whatever the
        /// control shows. Drop-down values go through Convert.ToByte, the heartbeats through
        /// ToInt32 and the rest through ToSingle, all using the current culture. Unchecked
        /// check-box groups write NullValue. A text that does not parse throws out of this method,
        /// and the properties written before it keep their new values.
        /// </summary>
        private void SaveState()
        {
            // The cast expects the business object that BindDataRefresh placed in the session.
            ThermoControllerConfigurationBusiness currentBO = (ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // UCPTconfigState
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTconfigState = BusinessEnums.ToThermoControllerFunction(this.ucValteVelFunction.SelectedValue);

            // Betriebsverhalten
            if (currentBO.NviThCtrlSetting__SCPTpowerupState_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviThCtrlSetting__SCPTpowerupState_Function = System.Convert.ToByte(this.ddlBetriebsverhalten.SelectedValue);

            // Heartbeat NviThOccupancy
            if (currentBO.NviThOccupancy__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviThOccupancy__SCPTmaxRcvTime = this.cbHeartbeatNviThOccupancy.Checked ? System.Convert.ToInt32(this.txtHeartbeatNviThOccupancy.Text) : currentBO.NviThOccupancy__SCPTmaxRcvTime_NullValue;

            // Heartbeat NviThOutdoorLux
            if (currentBO.NviThOutdoorLux__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NviThOutdoorLux__SCPTmaxRcvTime = this.cbHeartbeatNviThOutdoorLux.Checked ? System.Convert.ToInt32(this.txtHeartbeatNviThOutdoorLux.Text) : currentBO.NviThOutdoorLux__SCPTmaxRcvTime_NullValue;

            // Sollwerte
            if (currentBO.UCPTtempHyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTtempHyst = System.Convert.ToSingle(this.txtSollwerteHysterese.Text);
            if (currentBO.SCPTsetPnts_Occupied_Heat_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.SCPTsetPnts_Occupied_Heat = System.Convert.ToSingle(this.txtSollwerteHeizen.Text);
            if (currentBO.SCPTsetPnts_Occupied_Cool_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.SCPTsetPnts_Occupied_Cool = System.Convert.ToSingle(this.txtSollwerteKuehlen.Text);
            if (currentBO.UCPTluxHystHigh_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTluxHystHigh = System.Convert.ToSingle(this.txtSolarenWaermeeintragRelevantHelligkeit.Text);
            if (currentBO.UCPThystOnDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPThystOnDelay = System.Convert.ToSingle(this.txtSolarenWaermeeintragRelevantZeit.Text);
            if (currentBO.UCPTluxHystLow_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTluxHystLow = System.Convert.ToSingle(this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text);
            if (currentBO.UCPThystOffDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPThystOffDelay = System.Convert.ToSingle(this.txtSolarenWaermeeintragIrrelevantZeit.Text);

            // Stellwerte - Heizen
            if (currentBO.UCPTthermoCtrlConfig_Heat_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Heat_Function = System.Convert.ToByte(this.ddlStellwerteHeizenSende.SelectedValue);
            // Position and Lamellenwinkel are saved as shown even when the drop-down has disabled
            // them. After a selection change, BindStellwerteHeizen has reset disabled ones to "0",
            // so that is the value written.
            if (currentBO.UCPTthermoCtrlConfig_Heat_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Heat_Setting = System.Convert.ToSingle(this.txtStellwerteHeizenPosition.Text);
            if (currentBO.UCPTthermoCtrlConfig_Heat_Rotation_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Heat_Rotation = System.Convert.ToSingle(this.txtStellwerteHeizenLamellenwinkel.Text);

            // Stellwerte - Kühlen 
            if (currentBO.UCPTthermoCtrlConfig_Cool_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Cool_Function = System.Convert.ToByte(ddlStellwerteKuehlenSende.SelectedValue);
            if (currentBO.UCPTthermoCtrlConfig_Cool_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Cool_Setting = System.Convert.ToSingle(this.txtStellwerteKuehlenPosition.Text);
            if (currentBO.UCPTthermoCtrlConfig_Cool_Rotation_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Cool_Rotation = System.Convert.ToSingle(this.txtStellwerteKuehlenLamellenwinkel.Text);

            // Stellwerte - Thermo 
            if (currentBO.UCPTthermoCtrlConfig_Off_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Off_Function = System.Convert.ToByte(this.ddlStellwerteThermoSende.SelectedValue);
            if (currentBO.UCPTthermoCtrlConfig_Off_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Off_Setting = System.Convert.ToSingle(this.txtStellwerteThermoPosition.Text);
            if (currentBO.UCPTthermoCtrlConfig_Off_Rotation_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTthermoCtrlConfig_Off_Rotation = System.Convert.ToSingle(this.txtStellwerteThermoLamellenwinkel.Text);

            // NV Sendeintervall
            if (currentBO.NvoThSetting__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoThSetting__SCPTmaxSendTime = cbStellwerteNVSendenNach.Checked ? System.Convert.ToSingle(txtStellwerteNVSendenNach.Text) : currentBO.NvoThSetting__SCPTmaxSendTime_NullValue;
        }

        /// <summary>
        /// Writes the form to the device. SaveState runs first, then the business object is
        /// validated. An invalid object is rebound without broken-rule processing, and a
        /// ValtevelFachException carrying the translated broken rules is thrown before the business
        /// Save is reached. A valid object is saved between a StartWriting entry and a log of the
        /// written entities, and the form is rebound afterwards.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!((ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // A failure while rebinding is ignored here, so the exception carrying the broken
                // rules below is the one the caller receives.
                try { this.BindData(false); }
                catch { }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            // Protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            this.ucProtocol.BindData();

            // Save-Operation
            try
            {
                // The session is passed by ref and written back only after Save returns. If Save
                // throws, the environment keeps the previous session object.
                object session = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref session);
                EnvironmentHelper.Session.CurrentBaseTechSession = session;
            }
            catch (Exception ex)
            {
                // A failed save is logged and shown in the protocol before the exception goes on
                // to the caller.
                LanguageManager.UpdateProtocol(ex);

                // Protocol
                this.ucProtocol.BindData();

                throw ex;
            }

            // Protocol
            LanguageManager.UpdateProtocol(((ThermoControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            // After a successful save, the protocol receives the entities that were written, and
            // BindData(false) then refreshes the form from the business object.
            this.ucProtocol.BindData();

            // Content
            this.BindData(false);
        }


        #region PageEvents

        /// <summary>
        /// Runs on every request and attaches generated scripts to the numeric text boxes, naming
        /// the business property that each box belongs to. The three boxes tied to a check box pass
        /// true as the third argument. The setpoint and brightness boxes also pass their ...Changed
        /// button, whose click handler fixes the order of each value pair. Errors are shown in an
        /// info box instead of being thrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // 'as' gives null when the session holds nothing or another business type; in that
                // case no scripts are attached.
                ThermoControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ThermoControllerConfigurationBusiness;

                if (currentBO != null)
                {
                    WebUtilities.GenerateScriptsTextBox(this.txtHeartbeatNviThOccupancy, "NviThOccupancy__SCPTmaxRcvTime", true, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtHeartbeatNviThOutdoorLux, "NviThOutdoorLux__SCPTmaxRcvTime", true, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtSollwerteHysterese, "UCPTtempHyst", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtSollwerteHeizen, "SCPTsetPnts_Occupied_Heat", false, this.Page, currentBO, false, this.bSollwerteHeizenChanged);
                    WebUtilities.GenerateScriptsTextBox(this.txtSollwerteKuehlen, "SCPTsetPnts_Occupied_Cool", false, this.Page, currentBO, false, this.bSollwerteKuehlenChanged);
                    WebUtilities.GenerateScriptsTextBox(this.txtSolarenWaermeeintragRelevantHelligkeit, "UCPTluxHystHigh", false, this.Page, currentBO, false, this.bSolarenWaermeeintragRelevantHelligkeitChanged);
                    WebUtilities.GenerateScriptsTextBox(this.txtSolarenWaermeeintragRelevantZeit, "UCPThystOnDelay", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtSolarenWaermeeintragIrrelevantHelligkeit, "UCPTluxHystLow", false, this.Page, currentBO, false, this.bSolarenWaermeeintragIrrelevantHelligkeitChanged);
                    WebUtilities.GenerateScriptsTextBox(this.txtSolarenWaermeeintragIrrelevantZeit, "UCPThystOffDelay", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteHeizenPosition, "UCPTthermoCtrlConfig_Heat_Setting", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteHeizenLamellenwinkel, "UCPTthermoCtrlConfig_Heat_Rotation", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteKuehlenPosition, "UCPTthermoCtrlConfig_Cool_Setting", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteKuehlenLamellenwinkel, "UCPTthermoCtrlConfig_Cool_Rotation", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteThermoPosition, "UCPTthermoCtrlConfig_Off_Setting", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteThermoLamellenwinkel, "UCPTthermoCtrlConfig_Off_Rotation", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtStellwerteNVSendenNach, "NvoThSetting__SCPTmaxSendTime", true, this.Page, currentBO);
                }

            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Keeps tcMain's active tab stable within one request. The first call finds the index of
        /// the active tab by its ID and caches that panel in _activeTab. That call and any later
        /// call in the same request assign the cached panel back as ActiveTab. If the ID is not
        /// found (-1), nothing is cached and ActiveTab is assigned null.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._activeTab == null)
                {
                    int activeTabIndex = WebUtilities.GetTabIndex(this.tcMain, this.tcMain.ActiveTab.ID);
                    if (activeTabIndex > -1)
                    {
                        this._activeTab = this.tcMain.Tabs[activeTabIndex];
                    }
                }
                this.tcMain.ActiveTab = this._activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Handles a new selection in the function control. Permissions are re-applied, the
        /// function entities for the new value are fetched into the business object with true as
        /// the second argument, and then the form is updated as described in the comment below. A
        /// null or foreign session object makes the handler do nothing, and errors go to an info
        /// box.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                ThermoControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ThermoControllerConfigurationBusiness;
                if (currentBO != null)
                {
                    this.InitFunctionRelatedControlsAccessPermission(currentBO);
                    // ToThermoControllerFunction turns the selected item into the byte that is
                    // compared with 255 below.
                    Byte currentValue = BusinessEnums.ToThermoControllerFunction(this.ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentValue, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    // 255 selects the custom function. In that case the values already on screen
                    // are kept and only access is re-evaluated. Any other function rebinds every
                    // function-related field from the business object, which
                    // FetchValteVelFunctionEntities has just updated.
                    if (currentValue.Equals((byte)255))  // Custom
                        this.InitControlsFunctionRelatedAccess(currentBO);
                    else
                        this.BindFunctionRelatedData();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Toggling the check box rebinds the text box with "60". Checking shows "60" in place of
        /// any earlier text; unchecking empties the box and disables it.
        /// </summary>
        protected void cbHeartbeatNviThOccupancy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindHeartbeatNviThOccupancy("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Same as the occupancy check box handler, for the outdoor lux heartbeat.
        /// </summary>
        protected void cbHeartbeatNviThOutdoorLux_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindHeartbeatNviThOutdoorLux("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Same as the heartbeat handlers, for the send interval check box.
        /// </summary>
        protected void cbStellwerteNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindStellwerteNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Keeps the heating setpoint strictly below the cooling setpoint after heating was edited:
        /// when cooling is less than or equal to heating, heating becomes cooling minus 1. Example:
        /// heating 24 and cooling 22 give heating 21; 22 and 22 also give 21; heating 20 and
        /// cooling 22 stay unchanged. A non-numeric text throws in ToSingle and the message is
        /// shown in an info box.
        /// </summary>
        protected void bSollwerteHeizenChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToSingle(this.txtSollwerteKuehlen.Text) <= System.Convert.ToSingle(this.txtSollwerteHeizen.Text))
                    this.txtSollwerteHeizen.Text = System.Convert.ToString(System.Convert.ToSingle(this.txtSollwerteKuehlen.Text) - 1f);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Counterpart for an edited cooling setpoint: cooling moves to heating plus 1. Example:
        /// heating 24 and cooling 22 give cooling 25; 22 and 22 give 23.
        /// </summary>
        protected void bSollwerteKuehlenChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToSingle(this.txtSollwerteKuehlen.Text) <= System.Convert.ToSingle(this.txtSollwerteHeizen.Text))
                    this.txtSollwerteKuehlen.Text = System.Convert.ToString(System.Convert.ToSingle(this.txtSollwerteHeizen.Text) + 1f);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Keeps the Relevant brightness above the Irrelevant brightness after the Relevant one was
        /// edited: it becomes Irrelevant plus 1. Example: Relevant 100 and Irrelevant 150 give
        /// Relevant 151.
        /// </summary>
        protected void bSolarenWaermeeintragRelevantHelligkeitChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToSingle(this.txtSolarenWaermeeintragRelevantHelligkeit.Text) <= System.Convert.ToSingle(this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text))
                    this.txtSolarenWaermeeintragRelevantHelligkeit.Text = System.Convert.ToString(System.Convert.ToSingle(this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text) + 1f);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Counterpart for an edited Irrelevant brightness: it becomes Relevant minus 1. Example:
        /// Relevant 100 and Irrelevant 150 give Irrelevant 99.
        /// </summary>
        protected void bSolarenWaermeeintragIrrelevantHelligkeitChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToSingle(this.txtSolarenWaermeeintragRelevantHelligkeit.Text) <= System.Convert.ToSingle(this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text))
                    this.txtSolarenWaermeeintragIrrelevantHelligkeit.Text = System.Convert.ToString(System.Convert.ToSingle(this.txtSolarenWaermeeintragRelevantHelligkeit.Text) - 1f);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// A new send selection re-derives the heating Position and Lamellenwinkel inputs without
        /// reloading them, so typed values stay unless a field becomes non-editable. If the session
        /// holds no such business object, currentBO is null, the call throws, and the message is
        /// shown in an info box.
        /// </summary>
        protected void ddlStellwerteHeizenSende_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ThermoControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ThermoControllerConfigurationBusiness;
                this.BindStellwerteHeizen(currentBO, false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Same as the heating handler, for the Kuehlen inputs.
        /// </summary>
        protected void ddlStellwerteKuehlenSende_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ThermoControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ThermoControllerConfigurationBusiness;
                this.BindStellwerteKuehlen(currentBO, false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Same as the heating handler, for the Thermo inputs.
        /// </summary>
        protected void ddlStellwerteThermoSende_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ThermoControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ThermoControllerConfigurationBusiness;
                this.BindStellwerteThermo(currentBO, false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion

        #endregion
    }
}
