/*
 * Binds a constant light controller's settings, held as the session business object, to a tabbed
 * form of lists, text boxes, a checkbox and a radio list, and writes edited values back. Reading
 * runs BindDataMain into BindDataRefresh and then BindData(bool). That step sets each control's
 * permission and row visibility, fills the values, narrows what is enabled by function access,
 * operation type and dependent choices, and finally sets up the tabs and broken rules. Save copies
 * permitted values into the business object with SaveState, checks them, writes them through the
 * technical session and rebinds. The change handlers for operation type, hysteresis checkbox,
 * prime value choice, speed preset and function selector re-run the parts of this chain that their
 * control affects. Shared state lives in the session (business object, technical objects, filter)
 * and in ViewState (copy groups).
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using AjaxControlToolkit;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using zenneNor.Business;

#endregion Using Directives

namespace zenneNor
{
    /// <summary>
    /// Apart from _activeTab and the ViewState copy groups, all state is read from
    /// EnvironmentHelper.Session.CurrentBusinessObject. Most methods cast it directly to
    /// ConstantLightControllerConfigurationBusiness, so BindDataRefresh must have stored one before
    /// they run. Only Page_Load and the function-changed handler use as with a null check.
    /// </summary>
    public class ConstantLightControllerConfiguration : UserControl
    {
        #region Private Members

        /// <summary>
        /// The tab that tcMain_ActiveTabChanged assigns back to tcMain. It starts null in each new
        /// instance of the control, so the first tab change an instance handles records the tab
        /// active at that moment.
        /// </summary>
        private TabPanel _activeTab = null;

        #endregion Private Members

        #region Controls

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppeBetriebsart1;
        protected Label lGruppeBetriebsart;
        protected HtmlTableRow trGruppeBetriebsart2;
        protected Label lBetriebsart;
        /// <summary>
        /// Operation type list. Its selected value is parsed as a byte in several places and
        /// decides labels, whether t5 and the dim rows show, whether the hysteresis checkbox can be
        /// used and whether a prime value is forced.
        /// </summary>
        protected DropDownList ddlClcType;
        protected HtmlTableRow trGruppeBetriebsart3;
        protected HtmlTableRow trGruppePowerupState1;
        protected Label lGruppePowerupState;
        protected HtmlTableRow trGruppePowerupState2;
        protected Label lPowerupState;
        protected DropDownList ddlPowerupState;
        protected TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeSollwert1;
        protected Label lGruppeSollwert;
        protected HtmlTableRow trGruppeSollwert2;
        protected Label lSollwert;
        protected TextBox txtSollwert;
        protected Label lSollwertSufix;
        protected HtmlTableRow trGruppeSollwert3;
        protected HtmlTableRow trGruppeRegelverhalten1;
        protected Label lGruppeRegelverhalten;
        protected HtmlTableRow trGruppeRegelverhalten2;
        protected CheckBox cbOnOffHysteresis;
        protected HtmlTableRow trGruppeRegelverhalten3;
        protected Label lClOnDelay;
        protected TextBox txtClOnDelay;
        protected Label lClOnDelaySufix;
        protected HtmlTableRow trGruppeRegelverhalten4;
        protected Label lClOffDelay;
        protected TextBox txtClOffDelay;
        protected Label lClOffDelaySufix;
        protected HtmlTableRow trGruppeRegelverhalten5;
        protected Label lOnOffHysteresis;
        protected TextBox txtOnOffHysteresis;
        protected Label lOnOffHysteresisSufix;
        protected HtmlTableRow trGruppeDimmEinstellungen1;
        protected HtmlTableRow trGruppeDimmEinstellungen2;
        protected Label lGruppeDimmEinstellungen;
        protected HtmlTableRow trGruppeDimmEinstellungen7;
        protected Label lMinDeltaLevel;
        protected TextBox txtMinDeltaLevel;
        protected Label lMinDeltaLevelSufix;
        protected HtmlTableRow trGruppeDimmEinstellungen3;
        protected Label lGeschwindigkeit;
        /// <summary>
        /// Speed preset list whose item values take the form "[cycle time],[gains up],[gains
        /// down]", as built in BindFunctionRelatedData. An empty value stands for no preset and
        /// leaves the three boxes editable.
        /// </summary>
        protected DropDownList ddlGeschwindigkeit;
        protected HtmlTableRow trGruppeDimmEinstellungen4;
        protected Label lCycleTime;
        protected TextBox txtCycleTime;
        protected Label lCycleTimeSufix;
        protected HtmlTableRow trGruppeDimmEinstellungen5;
        protected Label lGains_Up;
        protected TextBox txtGains_Up;
        protected Label lGains_UpSufix;
        protected HtmlTableRow trGruppeDimmEinstellungen6;
        protected Label lGains_Down;
        protected TextBox txtGains_Down;
        protected Label lGains_DownSufix;
        protected TabPanel t4;
        protected HtmlTable tbl4;
        protected HtmlTableRow trGruppeLichtWert1;
        protected Label lGruppeLichtWert;
        protected HtmlTableRow trGruppeLichtWert2;
        /// <summary>
        /// Its items use the values "true" and "false", the lower-case bool text the code compares
        /// against. "true" maps to the business object's prime value null value and empties
        /// txtLichtEinschaltwert.
        /// </summary>
        protected RadioButtonList rblPrimeVal;
        protected TextBox txtLichtEinschaltwert;
        protected Label lLichtEinschaltwertSufix;
        protected HtmlTableRow trGruppeLichtWert3;
        protected HtmlTableRow trGruppeLichtDimmwert1;
        protected Label lGruppeLichtDimmwert;
        protected HtmlTableRow trGruppeLichtDimmwert2;
        protected Label lLichtMaxDimmwert;
        protected TextBox txtLichtMaxDimmwert;
        protected Label lLichtMaxDimmwertSufix;
        protected TabPanel t5;
        protected HtmlTable tbl5;
        protected HtmlTableRow trGruppeLichtband1;
        protected Label lGruppeLichtbandOffset;
        protected HtmlTableRow trGruppeLichtband2;
        protected Label lLichtbandOffset;
        protected TextBox txtLichtbandOffset;
        protected Label lLichtbandOffsetSufix;
        protected HtmlTableRow trGruppeLichtband3;
        protected HtmlTableRow trGruppeLichtband4;
        protected Label lGruppeLichtbandMaxDimmwert;
        protected HtmlTableRow trGruppeLichtband5;
        protected Label lLichtbandMaxDimmwert;
        protected TextBox txtLichtbandMaxDimmwert;
        protected Label lLichtbandMaxDimmwertSufix;
        protected HtmlTableRow trGruppeLichtband6;
        protected HtmlTableRow trGruppeLichtband7;
        protected Label lGruppeCLCTrackOnMan;
        protected HtmlTableRow trGruppeLichtband8;
        protected Label lCLCTrackOnMan;
        protected DropDownList ddlCLCTrackOnMan;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        #endregion Controls

        #region Public Methods

        /// <summary>
        /// Raised by BindDataRefresh after the business object is reloaded and the state bar is
        /// bound, but before the controls are filled. It is invoked only when a handler is
        /// attached.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Built lazily from tcMain's tabs and kept in ViewState, so later postbacks reuse the same
        /// dictionary. Assigning null removes the entry, and the next read rebuilds it from the
        /// tabs as they stand then. InitTabsAccessPermission replaces it with whatever
        /// WebUtilities.HideTabs returns.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The setter uses the same key text. If the two differ, the getter and the setter
                // address different ViewState entries.
                string key = "ConstantLightControllerConfiguration_CopyDataGroups";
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
                string key = "ConstantLightControllerConfiguration_CopyDataGroups";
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
        /// Sets every label, checkbox text and list item text for the current language. When
        /// initItemsFilter is true the state bar is rebound and hidden if its BindData returns
        /// false. BindDataMain passes false because BindDataRefresh, called right after it, binds
        /// the state bar anyway.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached copy groups so the next read rebuilds them from the tabs; t4's
            // header is reset at the end of this method.
            CopyDataGroups = null;

            // HEADER
            if (initItemsFilter)
            {
                ucStateBar.Visible = ucStateBar.BindData();
            }

            // TABCONTAINER MAIN
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            // TABPANEL CONSTANTLIGHTCONTROLLER FUNCTION
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

            // HEADER
            lGruppeBetriebsart.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"));
            // Group header labels get two HTML non-breaking spaces after the translated text. The
            // same pattern repeats for each group header below.
            lGruppeBetriebsart.Text += "&nbsp;&nbsp;";
            lBetriebsart.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            LanguageManager.InitLanguageOfControl(ddlClcType, false);

            // HEADER
            lGruppePowerupState.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
            lPowerupState.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"));
            LanguageManager.InitLanguageOfControl(ddlPowerupState, false);

            // HEADER
            lGruppeSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            lGruppeSollwert.Text += "&nbsp;&nbsp;";
            lSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"));
            // Suffix labels use the form of FormatMessageKey that takes true, unlike the field
            // labels. Several suffixes share key "47" or "55".
            lSollwertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("48", true));

            // HEADER
            lGruppeRegelverhalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"));
            lGruppeRegelverhalten.Text += "&nbsp;&nbsp;";
            cbOnOffHysteresis.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"));
            lClOnDelay.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"));
            lClOnDelaySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lClOffDelay.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            lClOffDelaySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lOnOffHysteresisSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            // HEADER
            lGruppeDimmEinstellungen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"));
            lGruppeDimmEinstellungen.Text += "&nbsp;&nbsp;";
            lMinDeltaLevel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("35"));
            lGeschwindigkeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("34"));
            LanguageManager.InitLanguageOfControl(ddlGeschwindigkeit, false);
            lCycleTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"));
            lCycleTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lGains_Up.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"));
            lGains_Down.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"));
            // One translation goes to three suffix labels through chained assignment. The light
            // value and light band suffixes below are set the same way.
            lMinDeltaLevelSufix.Text = lGains_UpSufix.Text = lGains_DownSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            // HEADER
            lGruppeLichtWert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"));
            lGruppeLichtWert.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(rblPrimeVal, false);
            lLichtEinschaltwertSufix.Text = lLichtMaxDimmwertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            // HEADER
            lGruppeLichtDimmwert.Text = lLichtMaxDimmwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"));
            lGruppeLichtDimmwert.Text += "&nbsp;&nbsp;";

            // HEADER
            lGruppeLichtbandOffset.Text = lLichtbandOffset.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"));
            lGruppeLichtbandOffset.Text += "&nbsp;&nbsp;";
            lLichtbandOffsetSufix.Text = lLichtbandMaxDimmwertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            // HEADER
            lGruppeLichtbandMaxDimmwert.Text = lLichtbandMaxDimmwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"));
            lGruppeLichtbandMaxDimmwert.Text += "&nbsp;&nbsp;";

            // HEADER
            lGruppeCLCTrackOnMan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"));
            lGruppeCLCTrackOnMan.Text += "&nbsp;&nbsp;";
            lCLCTrackOnMan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            // This list is the only one here passed true as the second argument; the other lists
            // pass false.
            LanguageManager.InitLanguageOfControl(ddlCLCTrackOnMan, true);

            // INTERNAL DEPENDENCIES
            InitLanguageDependenciesClcType();
        }

        /// <summary>
        /// Relabels what depends on the operation type. The hysteresis label uses key "16" for a
        /// daylight switch type and "14" otherwise. t4's header comes from tcMain's resources under
        /// "t4" for a single type or "t4_2" otherwise. Convert.ToByte throws if the selected value
        /// is empty, not a number or above 255.
        /// </summary>
        private void InitLanguageDependenciesClcType()
        {
            byte clcType = Convert.ToByte(ddlClcType.SelectedValue);
            lOnOffHysteresis.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(ConstantLightControllerConfigurationBusiness.IsClcType_DaylightSwitch(clcType) ? "16" : "14"));
            t4.HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(tcMain.ID), ConstantLightControllerConfigurationBusiness.IsClcType_Single(clcType) ? "t4" : "t4_2");
        }

        /// <summary>
        /// First load: logs the plug-in start, translates everything without rebinding the state
        /// bar, then runs a full refresh. BindDataRefresh can be called on its own to reload
        /// without translating again.
        /// </summary>
        internal void BindDataMain()
        {
            // PROTOKOLL
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            // INIT LANGUAGE GROUPS
            InitLanguage(false);

            BindDataRefresh();
        }

        /// <summary>
        /// Reloads the business object from the controller and redraws the whole form, adding
        /// protocol entries before and after.
        /// </summary>
        internal void BindDataRefresh()
        {
            // PROTOKOLL
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // CONTROLLER
            Object oBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            Object oBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string returnString = string.Empty;
            EnvironmentHelper.Session.CurrentBusinessObject = ConstantLightControllerConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref oBaseTechApplication, ref oBaseTechSession, ref entitiesDiscrepanciesState, ref returnString, EnvironmentHelper.Session.LoggedUser);
            EnvironmentHelper.Application.CurrentBaseTechApplication = oBaseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = oBaseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = returnString;

            // INIT VISIBILITY
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            // HEADER
            ucStateBar.Visible = ucStateBar.BindData();

            if (UpdateSavePermission != null)
            {
                UpdateSavePermission(this, new EventArgs());
            }

            // BIND DATA
            BindData(true);

            // PROTOKOLL
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// The order of these steps matters. Permissions first set each control's enabled and
        /// visible baseline. BindFunctionRelatedData then fills the values and only lowers Enabled.
        /// The min delta level follows, and tabs come last because they read the ddlClcType
        /// selection filled earlier. processBrokenRules is true for refreshes and imports, and
        /// false after Save or a failed validation.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // INIT CONTROLS FUNCTION RELATED ACCESS PERMISSION
            InitFunctionRelatedControlsAccessPermission(currentBO);

            // ALLGEMEIN
            BindFunctionRelatedData();

            // INIT CONTROLS ACCESS PERMISSION
            BindData(currentBO);

            // TAB ACCESS PERMISSION
            InitTabsAccessPermission();

            // PROCESS BROKEN RULES
            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            }

            // UCVALTEVELFUNCTION
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Binds the min delta level, the one field value set here rather than in
        /// BindFunctionRelatedData. A function change therefore reapplies neither its permission
        /// nor its value.
        /// </summary>
        private void BindData(ConstantLightControllerConfigurationBusiness currentBO)
        {
            // INIT CONTROLS ACCESS PERMISSION
            InitControlsAccessPermission(currentBO);
            if (currentBO.NvoClcLampValue__SCPTminDeltaLevel_IsAvailable)
            {
                txtMinDeltaLevel.Text = Convert.ToString(currentBO.NvoClcLampValue__SCPTminDeltaLevel);
            }
        }

        /// <summary>
        /// Copies each available value from the business object into its control, then derives the
        /// speed preset, the enable states and the light group, and finally the dim rows'
        /// visibility. A value whose _IsAvailable flag is false leaves its control unchanged.
        /// </summary>
        private void BindFunctionRelatedData()
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // BETRIEBSART
            if (currentBO.UCPTclcType_IsAvailable)
            {
                WebUtilities.SelectValue(ddlClcType, Convert.ToString(currentBO.UCPTclcType));
            }

            // POWERUP STATE
            if (currentBO.NviClcSetting__SCPTpowerupState_Function_IsAvailable)
            {
                WebUtilities.SelectValue(ddlPowerupState, Convert.ToString(currentBO.NviClcSetting__SCPTpowerupState_Function));
            }

            // SOLLWERT
            if (currentBO.SCPTluxSetpoint_IsAvailable)
            {
                txtSollwert.Text = Convert.ToString(currentBO.SCPTluxSetpoint);
            }
            // The checkbox is ticked when the stored hysteresis differs from the null value.
            // BindOnOffHysteresis shows the number only when ticked, so a stored null value
            // appears as an unticked box next to an empty text box.
            if (currentBO.SCPTonOffHysteresis_IsAvailable)
            {
                int value = currentBO.SCPTonOffHysteresis;
                cbOnOffHysteresis.Checked = !value.Equals(currentBO.SCPTonOffHysteresis_NullValue);
                BindOnOffHysteresis(Convert.ToString(value));
            }
            if (currentBO.SCPTclOnDelay_IsAvailable)
            {
                txtClOnDelay.Text = Convert.ToString(currentBO.SCPTclOnDelay);
            }
            if (currentBO.SCPTclOffDelay_IsAvailable)
            {
                txtClOffDelay.Text = Convert.ToString(currentBO.SCPTclOffDelay);
            }
            if (currentBO.UCPTcycleTime_IsAvailable)
            {
                txtCycleTime.Text = Convert.ToString(currentBO.UCPTcycleTime);
            }
            if (currentBO.UCPTgains_Up_IsAvailable)
            {
                txtGains_Up.Text = Convert.ToString(currentBO.UCPTgains_Up);
            }
            if (currentBO.UCPTgains_Down_IsAvailable)
            {
                txtGains_Down.Text = Convert.ToString(currentBO.UCPTgains_Down);
            }

            // GESCHWINDIGKEIT
            WebUtilities.SelectValue(ddlGeschwindigkeit, "[" + txtCycleTime.Text + "],[" + txtGains_Up.Text + "],[" + txtGains_Down.Text + "]");

            // LICHTGRUPPE
            if (currentBO.SCPTprimeVal_Value_IsAvailable)
            {
                // Selects "true" when the prime value equals its null value and "false" otherwise,
                // written as lower-case bool text to match the radio list's item values.
                WebUtilities.SelectValue(rblPrimeVal, currentBO.SCPTprimeVal_Value.Equals(currentBO.SCPTprimeVal_Value_NullValue).ToString().ToLower());
            }
            if (currentBO.NvoClcLampValue__SCPTmaxOut_IsAvailable)
            {
                txtLichtMaxDimmwert.Text = Convert.ToString(currentBO.NvoClcLampValue__SCPTmaxOut);
            }
            // LICHTBAND
            if (currentBO.UCPTforerun_IsAvailable)
            {
                txtLichtbandOffset.Text = Convert.ToString(currentBO.UCPTforerun);
            }
            if (currentBO.NvoClcWndLampVal__SCPTmaxOut_IsAvailable)
            {
                txtLichtbandMaxDimmwert.Text = Convert.ToString(currentBO.NvoClcWndLampVal__SCPTmaxOut);
            }
            if (currentBO.UCPTtrackOnMan_IsAvailable)
            {
                // The bool becomes "1" or "0". SaveState maps it back by testing for "1", so any
                // other value saves as false.
                WebUtilities.SelectValue(ddlCLCTrackOnMan, currentBO.UCPTtrackOnMan ? "1" : "0");
            }

            // CONTROLS FUNCTION RELATED ACCESS PERMISSION UND ANDERE VORAUSSETZUNGEN
            InitControlsFunctionRelatedAccess(currentBO);
            InitEnableOnOffHysteresis(false);
            // Passes the prime value as text even when it is the null value; BindPrimeVal writes
            // it into the box only when "false" is selected.
            BindLichtgruppe(Convert.ToString(currentBO.SCPTprimeVal_Value));

            // DimSettings
            InitVisibilityDimSettings();
        }

        /// <summary>
        /// Each check can only switch an enabled control off, when its function entity denies
        /// access; a control already disabled by permission stays disabled. The hysteresis checkbox
        /// and its box share one function entity, and so do the prime value radio list and its box.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(ConstantLightControllerConfigurationBusiness currentBO)
        {
            // BETRIEBSART
            if (ddlClcType.Enabled)
            {
                ddlClcType.Enabled = currentBO.UCPTclcType_FunctionEntity.AccessEnabled;
            }

            // POWERUP STATE
            if (ddlPowerupState.Enabled)
            {
                ddlPowerupState.Enabled = currentBO.NviClcSetting__SCPTpowerupState_Function_FunctionEntity.AccessEnabled;
            }

            // SOLLWERT
            if (txtSollwert.Enabled)
            {
                txtSollwert.Enabled = currentBO.SCPTluxSetpoint_FunctionEntity.AccessEnabled;
            }
            if (cbOnOffHysteresis.Enabled)
            {
                cbOnOffHysteresis.Enabled = currentBO.SCPTonOffHysteresis_FunctionEntity.AccessEnabled;
            }
            if (txtOnOffHysteresis.Enabled)
            {
                txtOnOffHysteresis.Enabled = currentBO.SCPTonOffHysteresis_FunctionEntity.AccessEnabled;
            }
            if (txtClOnDelay.Enabled)
            {
                txtClOnDelay.Enabled = currentBO.SCPTclOnDelay_FunctionEntity.AccessEnabled;
            }
            if (txtClOffDelay.Enabled)
            {
                txtClOffDelay.Enabled = currentBO.SCPTclOffDelay_FunctionEntity.AccessEnabled;
            }
            if (txtCycleTime.Enabled)
            {
                txtCycleTime.Enabled = currentBO.UCPTcycleTime_FunctionEntity.AccessEnabled;
            }
            if (txtGains_Up.Enabled)
            {
                txtGains_Up.Enabled = currentBO.UCPTgains_Up_FunctionEntity.AccessEnabled;
            }
            if (txtGains_Down.Enabled)
            {
                txtGains_Down.Enabled = currentBO.UCPTgains_Down_FunctionEntity.AccessEnabled;
            }
            // Reapplies permission and function access to the three speed boxes, then narrows them
            // by the speed preset.
            InitInternalDependenciesDimSettings();

            // LICHTWERT
            if (rblPrimeVal.Enabled)
            {
                rblPrimeVal.Enabled = currentBO.SCPTprimeVal_Value_FunctionEntity.AccessEnabled;
            }
            if (txtLichtEinschaltwert.Enabled)
            {
                txtLichtEinschaltwert.Enabled = currentBO.SCPTprimeVal_Value_FunctionEntity.AccessEnabled;
            }
            if (txtLichtMaxDimmwert.Enabled)
            {
                txtLichtMaxDimmwert.Enabled = currentBO.NvoClcLampValue__SCPTmaxOut_FunctionEntity.AccessEnabled;
            }

            // LICHTBAND
            if (txtLichtbandOffset.Enabled)
            {
                txtLichtbandOffset.Enabled = currentBO.UCPTforerun_FunctionEntity.AccessEnabled;
            }
            if (txtLichtbandMaxDimmwert.Enabled)
            {
                txtLichtbandMaxDimmwert.Enabled = currentBO.NvoClcWndLampVal__SCPTmaxOut_FunctionEntity.AccessEnabled;
            }
            if (ddlCLCTrackOnMan.Enabled)
            {
                ddlCLCTrackOnMan.Enabled = currentBO.UCPTtrackOnMan_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// Applies the min delta level's permission and shows its row, trGruppeDimmEinstellungen7,
        /// only if the box ends up visible.
        /// </summary>
        private void InitControlsAccessPermission(ConstantLightControllerConfigurationBusiness currentBO)
        {
            // DIMM EINSTELLUNGEN
            WebUtilities.InitControlAccessPermission(txtMinDeltaLevel, currentBO.NvoClcLampValue__SCPTminDeltaLevel_AccessPermission);
            bool groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtMinDeltaLevel);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen7, groupVisibility);
        }

        /// <summary>
        /// For each group, the field's permission is applied to its control, and the group's rows
        /// are shown or hidden by whether that control is visible afterwards. A group header row
        /// with several fields under it combines their visibility, as the two or-expressions below
        /// show.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(ConstantLightControllerConfigurationBusiness currentBO)
        {
            // BETRIEBSART
            WebUtilities.InitControlAccessPermission(ddlClcType, currentBO.UCPTclcType_AccessPermission);
            Boolean groupVisibility = WebUtilities.IsVisibleByAccessPermission(ddlClcType);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsart1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsart2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeBetriebsart3, groupVisibility);

            // POWERUP STATE
            WebUtilities.InitControlAccessPermission(ddlPowerupState, currentBO.NviClcSetting__SCPTpowerupState_Function_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(ddlPowerupState);
            WebUtilities.InitControlAccessPermission(trGruppePowerupState1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppePowerupState2, groupVisibility);

            // SOLLWERT
            WebUtilities.InitControlAccessPermission(txtSollwert, currentBO.SCPTluxSetpoint_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtSollwert);
            WebUtilities.InitControlAccessPermission(trGruppeSollwert1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeSollwert2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeSollwert3, groupVisibility);

            // REGELVERHALTEN
            WebUtilities.InitControlAccessPermission(txtClOnDelay, currentBO.SCPTclOnDelay_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtClOnDelay);
            WebUtilities.InitControlAccessPermission(trGruppeRegelverhalten3, groupVisibility);
            WebUtilities.InitControlAccessPermission(txtClOffDelay, currentBO.SCPTclOffDelay_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtClOffDelay);
            WebUtilities.InitControlAccessPermission(trGruppeRegelverhalten4, groupVisibility);
            WebUtilities.InitControlAccessPermission(txtOnOffHysteresis, currentBO.SCPTonOffHysteresis_AccessPermission);
            // The checkbox gets no permission of its own. This call is passed the hysteresis text
            // box, whose permission is set on the line before, so the two lines must stay in this
            // order.
            WebUtilities.InitControlAccessPermission(cbOnOffHysteresis, txtOnOffHysteresis);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtOnOffHysteresis);
            WebUtilities.InitControlAccessPermission(trGruppeRegelverhalten2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeRegelverhalten5, groupVisibility);
            // The header row shows if any of the three fields shows. For example, a visible
            // on-delay box alone still keeps trGruppeRegelverhalten1 shown.
            groupVisibility = groupVisibility ||
                WebUtilities.IsVisibleByAccessPermission(txtClOffDelay) ||
                WebUtilities.IsVisibleByAccessPermission(txtClOnDelay);
            WebUtilities.InitControlAccessPermission(trGruppeRegelverhalten1, groupVisibility);

            // DIMM EINSTELLUNGEN
            WebUtilities.InitControlAccessPermission(txtCycleTime, currentBO.UCPTcycleTime_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtCycleTime);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen4, groupVisibility);
            WebUtilities.InitControlAccessPermission(txtGains_Up, currentBO.UCPTgains_Up_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtGains_Up);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen5, groupVisibility);
            WebUtilities.InitControlAccessPermission(txtGains_Down, currentBO.UCPTgains_Down_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtGains_Down);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen6, groupVisibility);
            // The same rule holds for the dim settings header rows, including
            // trGruppeDimmEinstellungen3 with the speed list: they show if cycle time, gains up or
            // gains down is visible. The min delta level row is handled in
            // InitControlsAccessPermission instead.
            groupVisibility = groupVisibility ||
                WebUtilities.IsVisibleByAccessPermission(txtCycleTime) ||
                WebUtilities.IsVisibleByAccessPermission(txtGains_Up);

            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeDimmEinstellungen3, groupVisibility);

            // LICHTWERT
            WebUtilities.InitControlAccessPermission(txtLichtEinschaltwert, currentBO.SCPTprimeVal_Value_AccessPermission);
            // Same pairing as the hysteresis checkbox: the radio list is passed the prime value
            // box whose permission is set on the line above.
            WebUtilities.InitControlAccessPermission(rblPrimeVal, txtLichtEinschaltwert);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtLichtEinschaltwert);
            WebUtilities.InitControlAccessPermission(trGruppeLichtWert1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtWert2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtWert3, groupVisibility);

            // LICHTDIMWERT
            WebUtilities.InitControlAccessPermission(txtLichtMaxDimmwert, currentBO.NvoClcLampValue__SCPTmaxOut_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtLichtMaxDimmwert);
            WebUtilities.InitControlAccessPermission(trGruppeLichtDimmwert1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtDimmwert2, groupVisibility);

            // LICHTBAND
            WebUtilities.InitControlAccessPermission(txtLichtbandOffset, currentBO.UCPTforerun_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtLichtbandOffset);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband1, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband2, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband3, groupVisibility);
            WebUtilities.InitControlAccessPermission(txtLichtbandMaxDimmwert, currentBO.NvoClcWndLampVal__SCPTmaxOut_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(txtLichtbandMaxDimmwert);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband4, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband5, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband6, groupVisibility);
            WebUtilities.InitControlAccessPermission(ddlCLCTrackOnMan, currentBO.UCPTtrackOnMan_AccessPermission);
            groupVisibility = WebUtilities.IsVisibleByAccessPermission(ddlCLCTrackOnMan);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband7, groupVisibility);
            WebUtilities.InitControlAccessPermission(trGruppeLichtband8, groupVisibility);
        }

        /// <summary>
        /// Rebuilds tab visibility. The session's list of tabs hidden by permission is cleared
        /// first. Then each tab is checked against its table, the first visible tab is made active,
        /// and the copy groups are taken from what WebUtilities.HideTabs returns.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            // TABS HINZUFÜGEN
            List<String> ignoreRows = new List<String>();

            // EINSCHALTFUNKTIONEN
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);

            // BETRIEBSART
            WebUtilities.InitTabsAccessPermission(t2, tbl2, ignoreRows);

            // POWERUP STATE
            WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreRows);

            // LICHTGRUPPE
            WebUtilities.InitTabsAccessPermission(t4, tbl4, ignoreRows);

            // LICHTBAND
            WebUtilities.InitTabsByInternalDependencies(t5, !ConstantLightControllerConfigurationBusiness.IsClcType_Single(Convert.ToByte(ddlClcType.SelectedValue)));
            WebUtilities.InitTabsAccessPermission(t5, tbl5, ignoreRows);

            // TAB INDEX VON DEM ERSTEN SICHTBAREN TAB HOLEN UND SETZEN
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);

            // COPY FUNCTION
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Loads imported XML values into the business object, fetches the function entities for
        /// the imported configuration state and rebinds with broken rule processing. A null or
        /// empty sequence does nothing and leaves the form as it was.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            // XML-Daten in die BO laden.
            if ((importParams != null) && (importParams.Any()))
            {
                ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                XmlUtilities.ImportXMLValues(currentBO, importParams);

                // prüfen, ob alle EnumerationValues gemäß FunctionEntitites existieren.
                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);


                // BINDDATA
                BindData(true);
            }
        }

        /// <summary>
        /// Logs the copied entities and then shows an info box. It shows key "34" on success, or
        /// key "35" with the protocol tab brought forward when the copied entities contain errors.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            // Nutzerhinweis: Datenkopie
            string messageKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                messageKey = "35";
            }
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageKey, true)));
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Shows value in the hysteresis box when the checkbox is ticked and empties it otherwise;
        /// callers set Checked before calling.
        /// </summary>
        private void BindOnOffHysteresis(string value)
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            txtOnOffHysteresis.Text = cbOnOffHysteresis.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Disables the on-delay, off-delay and hysteresis boxes while the checkbox is unticked.
        /// With checkedChanged true it first reapplies each control's permission and function
        /// access, so ticking again can re-enable them. With false it only narrows what is already
        /// enabled. Finally the checkbox itself is disabled for a daylight switch type.
        /// </summary>
        private void InitEnableOnOffHysteresis(bool checkedChanged)
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (checkedChanged)
            {
                WebUtilities.InitControlAccessPermission(txtClOnDelay, currentBO.SCPTclOnDelay_AccessPermission);
                if (txtClOnDelay.Enabled)
                {
                    txtClOnDelay.Enabled = currentBO.SCPTclOnDelay_FunctionEntity.AccessEnabled;
                }
            }
            if (txtClOnDelay.Enabled)
            {
                txtClOnDelay.Enabled = cbOnOffHysteresis.Checked;
            }
            if (checkedChanged)
            {
                WebUtilities.InitControlAccessPermission(txtClOffDelay, currentBO.SCPTclOffDelay_AccessPermission);
                if (txtClOffDelay.Enabled)
                {
                    txtClOffDelay.Enabled = currentBO.SCPTclOffDelay_FunctionEntity.AccessEnabled;
                }
            }
            if (txtClOffDelay.Enabled)
            {
                txtClOffDelay.Enabled = cbOnOffHysteresis.Checked;
            }
            if (checkedChanged)
            {
                WebUtilities.InitControlAccessPermission(txtOnOffHysteresis, currentBO.SCPTonOffHysteresis_AccessPermission);
                WebUtilities.InitControlAccessPermission(cbOnOffHysteresis, txtOnOffHysteresis);
                if (txtOnOffHysteresis.Enabled)
                {
                    txtOnOffHysteresis.Enabled = currentBO.SCPTonOffHysteresis_FunctionEntity.AccessEnabled;
                    // The checkbox takes the box's function access here, before the box is
                    // narrowed by the checkbox state. This keeps an unticked checkbox usable while
                    // its box is disabled.
                    cbOnOffHysteresis.Enabled = txtOnOffHysteresis.Enabled;
                }
            }
            if (txtOnOffHysteresis.Enabled)
            {
                txtOnOffHysteresis.Enabled = cbOnOffHysteresis.Checked;
            }
            if (cbOnOffHysteresis.Enabled) // Tageslicht verhindert On/Off
            {
                cbOnOffHysteresis.Enabled = !ConstantLightControllerConfigurationBusiness.IsClcType_DaylightSwitch(Convert.ToByte(ddlClcType.SelectedValue));
            }
        }

        /// <summary>
        /// The box is editable, within its permission, unless "true" is selected. Its text becomes
        /// value when "false" is selected and empty otherwise, and changes only when the prime
        /// value is available. Example: "false" with value "50" gives "50" in an enabled box;
        /// "true" gives a blank, disabled box.
        /// </summary>
        private void BindPrimeVal(string value)
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            WebUtilities.InitControlAccessPermission(txtLichtEinschaltwert, currentBO.SCPTprimeVal_Value_AccessPermission);
            if (txtLichtEinschaltwert.Enabled)
            {
                txtLichtEinschaltwert.Enabled = !rblPrimeVal.SelectedValue.Equals(true.ToString().ToLower());
            }
            if (currentBO.SCPTprimeVal_Value_IsAvailable)
            {
                txtLichtEinschaltwert.Text = rblPrimeVal.SelectedValue.Equals(false.ToString().ToLower()) ? value : String.Empty;
            }
        }

        /// <summary>
        /// Applies what the operation type implies for the light settings: t5 appears only for
        /// types that are not single, the dim value rows only for types that are not a daylight
        /// switch, and the prime value choice is locked for a daylight switch type.
        /// </summary>
        private void BindLichtgruppe(string lichtEinschaltwert)
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            byte clcType = Convert.ToByte(ddlClcType.SelectedValue);
            WebUtilities.InitTabsByInternalDependencies(t5, !ConstantLightControllerConfigurationBusiness.IsClcType_Single(clcType));

            // Betriebsart Tageslicht: Lichtwert nicht verwendet
            bool daylightSwitchVisibility = !ConstantLightControllerConfigurationBusiness.IsClcType_DaylightSwitch(clcType);
            WebUtilities.InitControlInternalDependencies(trGruppeLichtDimmwert1, daylightSwitchVisibility);
            WebUtilities.InitControlInternalDependencies(trGruppeLichtDimmwert2, daylightSwitchVisibility);

            WebUtilities.InitControlAccessPermission(rblPrimeVal, currentBO.SCPTprimeVal_Value_AccessPermission);
            if (rblPrimeVal.Enabled)
            {
                // Three stages, each able only to disable the list further: permission, then
                // function access, then operation type.
                rblPrimeVal.Enabled = currentBO.SCPTprimeVal_Value_FunctionEntity.AccessEnabled;
                if (rblPrimeVal.Enabled)
                {
                    rblPrimeVal.Enabled = daylightSwitchVisibility;
                }
            }
            if (daylightSwitchVisibility)
            {
                BindPrimeVal(lichtEinschaltwert);
            }
            else
            {
                WebUtilities.SelectValue(rblPrimeVal, false.ToString().ToLower());
                BindPrimeVal("100");
            }
        }

        /// <summary>
        /// All seven dim settings rows, including the speed list and min delta level rows, show
        /// only for types that are not a daylight switch. This runs after the permission step,
        /// which may already have hidden some of them.
        /// </summary>
        private void InitVisibilityDimSettings()
        {
            // DIMM EINSTELLUNGEN
            bool dimmEinstellungenEnabled = !ConstantLightControllerConfigurationBusiness.IsClcType_DaylightSwitch(Convert.ToByte(ddlClcType.SelectedValue));
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen1, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen2, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen3, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen4, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen5, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen6, dimmEinstellungenEnabled);
            WebUtilities.InitControlInternalDependencies(trGruppeDimmEinstellungen7, dimmEinstellungenEnabled);
        }

        private void InitInternalDependenciesDimSettings()
        {
            // The three speed fields are editable only while the speed list has an empty value
            // selected; any preset fills them and locks them. The permission and function access
            // is re-applied first, so the speed selection can only narrow it.
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            // Whitespace-only values also count as no preset.
            bool speedEnabled = string.IsNullOrWhiteSpace(ddlGeschwindigkeit.SelectedValue);
            WebUtilities.InitControlAccessPermission(txtCycleTime, currentBO.UCPTcycleTime_AccessPermission);
            txtCycleTime.Enabled = txtCycleTime.Enabled && currentBO.UCPTcycleTime_FunctionEntity.AccessEnabled && speedEnabled;
            WebUtilities.InitControlAccessPermission(txtGains_Up, currentBO.UCPTgains_Up_AccessPermission);
            txtGains_Up.Enabled = txtGains_Up.Enabled && currentBO.UCPTgains_Up_FunctionEntity.AccessEnabled && speedEnabled;
            WebUtilities.InitControlAccessPermission(txtGains_Down, currentBO.UCPTgains_Down_AccessPermission);
            txtGains_Down.Enabled = txtGains_Down.Enabled && currentBO.UCPTgains_Down_FunctionEntity.AccessEnabled && speedEnabled;
        }

        /// <summary>
        /// Copies control values into the business object field by field, and only where that
        /// field's permission is Save; other fields keep their loaded values. The Convert calls
        /// throw FormatException on empty or non-numeric text and parse decimals with the current
        /// thread culture. An exception here stops Save before validation.
        /// </summary>
        private void SaveState()
        {
            ConstantLightControllerConfigurationBusiness currentBO = (ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // CONSTANTLIGHTCONTROLLER FUNCTION
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Converts the selector's value with the same helper the function-changed handler
                // uses.
                currentBO.UCPTconfigState = BusinessEnums.ToConstantLightControllerFunction(ucValteVelFunction.SelectedValue);
            }

            // BETRIEBSART
            if (currentBO.UCPTclcType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTclcType = Convert.ToByte(ddlClcType.SelectedValue);
            }

            // POWERUP STATE
            if (currentBO.NviClcSetting__SCPTpowerupState_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NviClcSetting__SCPTpowerupState_Function = Convert.ToByte(ddlPowerupState.SelectedValue);
            }

            // SOLLWERT
            if (currentBO.SCPTluxSetpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTluxSetpoint = Convert.ToInt32(txtSollwert.Text);
            }
            if (currentBO.SCPTclOnDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTclOnDelay = Convert.ToSingle(txtClOnDelay.Text);
            }
            if (currentBO.SCPTclOffDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTclOffDelay = Convert.ToSingle(txtClOffDelay.Text);
            }
            if (currentBO.SCPTonOffHysteresis_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // An unticked checkbox stores the null value, the reverse of how
                // BindFunctionRelatedData unticks the box when it reads the null value.
                currentBO.SCPTonOffHysteresis = cbOnOffHysteresis.Checked ? Convert.ToInt32(txtOnOffHysteresis.Text) : currentBO.SCPTonOffHysteresis_NullValue;
            }

            // MIN DELTALEVEL
            if (currentBO.NvoClcLampValue__SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoClcLampValue__SCPTminDeltaLevel = Convert.ToSingle(txtMinDeltaLevel.Text);
            }

            // GESCHWINDIGKEIT
            if (currentBO.UCPTcycleTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTcycleTime = Convert.ToInt32(txtCycleTime.Text);
            }
            if (currentBO.UCPTgains_Up_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTgains_Up = Convert.ToSingle(txtGains_Up.Text);
            }
            if (currentBO.UCPTgains_Down_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTgains_Down = Convert.ToSingle(txtGains_Down.Text);
            }

            // LICHTWERT
            if (currentBO.SCPTprimeVal_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Reverse of the binding: "true" stores the null value, and "false" parses the
                // box, so a box holding "100" saves 100.
                currentBO.SCPTprimeVal_Value = rblPrimeVal.SelectedValue.Equals(true.ToString().ToLower()) ? currentBO.SCPTprimeVal_Value_NullValue : Convert.ToSingle(txtLichtEinschaltwert.Text);
            }
            if (currentBO.NvoClcLampValue__SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoClcLampValue__SCPTmaxOut = Convert.ToSingle(txtLichtMaxDimmwert.Text);
            }

            // LICHTBAND
            if (currentBO.UCPTforerun_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTforerun = Convert.ToInt32(txtLichtbandOffset.Text);
            }
            if (currentBO.NvoClcWndLampVal__SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.NvoClcWndLampVal__SCPTmaxOut = Convert.ToSingle(txtLichtbandMaxDimmwert.Text);
            }
            if (currentBO.UCPTtrackOnMan_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTtrackOnMan = ddlCLCTrackOnMan.SelectedValue.Equals("1");
            }
        }

        /// <summary>
        /// These steps must run in order: values are copied into the business object, checked,
        /// written through the technical session and rebound. Invalid data is rebound without
        /// broken rule processing, then ValtevelFachException is thrown with the processed broken
        /// rules text, and nothing is written.
        /// </summary>
        internal void Save()
        {
            // SPEICHERVORGANG VORBEREITEN
            SaveState();

            // RULES UND SCHNITTSTELLENDATEN PRÜFEN
            if (!((ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // A failure while rebinding is swallowed, so the caller sees the validation
                // exception thrown below.
                try
                {
                    BindData(false);
                }
                catch
                {
                }
                throw new ValtevelFachException(LanguageManager.ProcessMessage(((ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            // PROTOKOLL
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            // SAVE
            try
            {
                // The session object goes by ref into Save and is stored back after Save returns;
                // when Save throws, it is not stored back.
                Object oBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref oBaseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = oBaseTechSession;
            }
            catch (Exception e)
            {
                // PROTOKOLL
                LanguageManager.UpdateProtocol(e);
                ucProtocol.BindData();

                // Rethrown after logging so the caller still sees the failure; the log of items
                // for writing and the rebind below are skipped.
                throw e;
            }

            // PROTOKOLL DER ZU SCHREIBENDEN ITEMS
            LanguageManager.UpdateProtocol(((ConstantLightControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            // BINDDATA
            BindData(false);
        }

        #endregion Private Methods

        #region Private Events

        #region Page Events

        /// <summary>
        /// On each load where the session holds this business object, client scripts are generated
        /// for twelve numeric boxes, each paired with its business property name. true is passed
        /// only for the hysteresis and prime value boxes, the two boxes the code empties when their
        /// checkbox or radio choice turns the value off. Errors are shown in an info box rather
        /// than thrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                ConstantLightControllerConfigurationBusiness constantLightControllerConfigurationBusiness = EnvironmentHelper.Session.CurrentBusinessObject as ConstantLightControllerConfigurationBusiness;
                if (constantLightControllerConfigurationBusiness != null)
                {
                    WebUtilities.GenerateScriptsTextBox(txtSollwert, "SCPTluxSetpoint", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtClOnDelay, "SCPTclOnDelay", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtClOffDelay, "SCPTclOffDelay", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtOnOffHysteresis, "SCPTonOffHysteresis", true, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtMinDeltaLevel, "NvoClcLampValue__SCPTminDeltaLevel", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtCycleTime, "UCPTcycleTime", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtGains_Up, "UCPTgains_Up", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtGains_Down, "UCPTgains_Down", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtLichtEinschaltwert, "SCPTprimeVal_Value", true, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtLichtMaxDimmwert, "NvoClcLampValue__SCPTmaxOut", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtLichtbandOffset, "UCPTforerun", false, Page, constantLightControllerConfigurationBusiness);
                    WebUtilities.GenerateScriptsTextBox(txtLichtbandMaxDimmwert, "NvoClcWndLampVal__SCPTmaxOut", false, Page, constantLightControllerConfigurationBusiness);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion Page Events

        #region NPL_EXEC_TAB_CONTAINER_MAIN

        // TAB CHANGED
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            // Keeps tcMain on _activeTab. If no tab is recorded yet, the tab active now is looked
            // up by ID and recorded, then assigned back. An index of -1 leaves nothing recorded.
            try
            {
                if (_activeTab == null)
                {
                    int i = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    if (i > -1)
                    {
                        _activeTab = tcMain.Tabs[i];
                    }
                }
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion NPL_EXEC_TAB_CONTAINER_MAIN

        #region TPL_EXEC_TAB_LIGHTCONTROLLER FUNCTION

        /// <summary>
        /// Reapplies permissions and loads the function entities for the newly selected function.
        /// For the user-defined function, the entered values stay and only function access is
        /// reapplied. For any other function, the values are rebound from the business object.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                ConstantLightControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as ConstantLightControllerConfigurationBusiness;
                if (currentBO != null)
                {
                    // INIT CONTROL ACCESS PERMISSION
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    // INIT ENUM SET
                    byte selectedValteVelFunction = BusinessEnums.ToConstantLightControllerFunction(ucValteVelFunction.SelectedValue);
                    // Passes true here and false in the import path; both use the session filter
                    // that BindDataRefresh stored.
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(selectedValteVelFunction, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                    if (selectedValteVelFunction.Equals((byte)BusinessEnums.ConstantLightControllerFunction.UserDefined))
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

        #endregion TPL_EXEC_TAB_LIGHTCONTROLLER FUNCTION

        #region TPL_EXEC_TAB_ALLGEMEIN

        /// <summary>
        /// Changing the operation type relabels the form and resets the hysteresis to ticked with a
        /// default: "30" for a daylight switch type, "15" otherwise. It then re-enables the
        /// hysteresis controls from their permissions and redoes the dim rows and the light group.
        /// BindLichtgruppe keeps the current prime value text unless the type is a daylight switch,
        /// where it writes "100".
        /// </summary>
        protected void ddlClcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitLanguageDependenciesClcType();
                // Ticked before BindOnOffHysteresis, which writes the value only into a ticked
                // box.
                cbOnOffHysteresis.Checked = true;
                BindOnOffHysteresis(ConstantLightControllerConfigurationBusiness.IsClcType_DaylightSwitch(Convert.ToByte(ddlClcType.SelectedValue)) ? "30" : "15");
                InitEnableOnOffHysteresis(true);

                // LICHTGRUPPE
                InitVisibilityDimSettings();
                BindLichtgruppe(txtLichtEinschaltwert.Text);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Ticking fills the box with "15" and unticking empties it.
        /// InitEnableOnOffHysteresis(true) then reapplies permissions, so ticking again can
        /// re-enable the delay and hysteresis boxes.
        /// </summary>
        protected void cbOnOffHysteresis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BindOnOffHysteresis("15");
                InitEnableOnOffHysteresis(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Choosing "false" fills the prime value box with "50" and enables it if permitted;
        /// choosing "true" clears and disables it.
        /// </summary>
        protected void rblPrimeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindPrimeVal("50");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// A preset's value is split into items that go to cycle time, gains up and gains down in
        /// that order, matching how BindFunctionRelatedData builds the key. A preset with fewer
        /// than three items throws, and the message is shown. The empty entry leaves the boxes'
        /// text unchanged and lets InitInternalDependenciesDimSettings enable them within their
        /// permissions.
        /// </summary>
        protected void ddlGeschwindigkeit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(ddlGeschwindigkeit.SelectedValue))
                {
                    List<string> values = BusinessUtilities.ConvertCommaSeparatedValuesToList(ddlGeschwindigkeit.SelectedValue);
                    txtCycleTime.Text = values[0];
                    txtGains_Up.Text = values[1];
                    txtGains_Down.Text = values[2];
                }
                InitInternalDependenciesDimSettings();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion TPL_EXEC_TAB_ALLGEMEIN

        #endregion Private Events
    }
}
