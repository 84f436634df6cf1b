/*
 * Edits one switch configuration that lives in the session as a SwitchConfigurationBusiness
 * object, inside an ASP.NET user control. BindDataMain and BindDataRefresh load that object
 * through SwitchConfigurationBusiness.Get and store the returned technical state back in
 * EnvironmentHelper. BindData then fills text boxes, drop-downs and check boxes from every field
 * the object reports as available, and derives each control's access and the visibility of its
 * table rows and tabs from the object's per-field permissions and function entities. Postback
 * handlers for the function, NV type, input function, light value and send-after controls repeat
 * parts of that binding. Save reverses the flow: it copies savable fields into the object,
 * validates, writes, logs each stage to the protocol control and rebinds.
 */
using AjaxControlToolkit;
using zenneNor.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace zenneNor
{
    /// <summary>
    /// Switch Konfiguration
    /// </summary>
    public partial class SwitchConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Tab that tcMain_ActiveTabChanged forces the tab control back to. Instance fields of a
        /// user control are not kept across postbacks, so this starts as null on each request and
        /// is filled from the tab control's active tab the first time the handler runs.
        /// </summary>
        private TabPanel _activeTab;

        /// <summary>
        /// Raised by BindDataRefresh after a new business object has been stored in the session and
        /// the state bar has been bound. This lets the hosting page re-evaluate saving against the
        /// freshly loaded object before the input fields are bound.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        #region properties

        /// <summary>
        /// Tab grouping for copy operations, cached in ViewState so it survives postbacks. The
        /// getter builds it lazily from tcMain's tabs when nothing is cached. Setting null drops
        /// the cache so the next read rebuilds it from the tabs as they are then. InitLanguage
        /// clears it, and InitTabsAccessPermission replaces it with the result of
        /// WebUtilities.HideTabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                // The getter and the setter must use this same ViewState key, or the setter's null
                // would not clear what the getter cached.
                string key = "SwitchConfiguration_CopyDataGroups";

                // A missing key reads as null and fails this type test, so the first access after
                // a clear falls through and rebuilds the dictionary.
                if (this.ViewState[key] is Dictionary<string, string> dict)
                {
                    return dict;
                }

                // Built from the tabs as they stand at this moment, so the result reflects
                // whatever visibility and labels were applied before the first read.
                dict = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);

                this.ViewState[key] = dict;

                return dict;
            }
            set
            {
                string key = "SwitchConfiguration_CopyDataGroups";

                // Null is the signal to forget the cached grouping rather than to store a null
                // entry, which keeps the getter's rebuild path reachable.
                if (value == null)
                {
                    this.ViewState.Remove(key);
                    return;
                }

                this.ViewState[key] = value;
            }
        }

        #endregion

        #region publicHandlers

        /// <summary>
        /// Initialisiert alle Bezeichner innerhalb des UserControls
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached copy grouping so the next read rebuilds it from tcMain instead of
            // returning one captured before the language was applied again.
            this.CopyDataGroups = null;

            // The parts guarded by initItemsFilter read the session's business object.
            // BindDataMain passes false because BindDataRefresh loads a new object right
            // afterwards and its BindData binds these same lists and the state bar from that
            // object.
            if (initItemsFilter)
            {
                // The state bar is shown only when its own BindData returns true.
                this.ucStateBar.Visible = this.ucStateBar.BindData();
            }
            
            // The protocol control is initialised with whatever LanguageManager returns after
            // relabelling the whole tab control.
            this.ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(this.tcMain));

            if (initItemsFilter)
            {
                InitLanguageValteVelFunction();
            }

            // Group headers get two HTML non-breaking spaces appended after the translated text;
            // the field labels further down do not.
            this.lGruppeLichtWert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"), string.Empty);
            this.lGruppeLichtWert.Text += "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(this.rblLichtWert, false);
            // The chained assignment gives the four dimming suffix labels one shared text from
            // message key "55".
            this.lLichtMinDimmwertSufix.Text = this.lLichtMaxDimmwertSufix.Text = this.lLichtDimmschrittweiteSufix.Text = this.lLichtEinschaltwertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), string.Empty);

            this.lGruppeLichtSendeverhalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), string.Empty);
            this.lGruppeLichtSendeverhalten.Text += "&nbsp;&nbsp;";
            this.lZykluszeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"), string.Empty);
            this.lLichtZykluszeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);
            this.lDimmschrittweite.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), string.Empty);

            this.lGruppeLichtGrenzwerte.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), string.Empty);
            this.lGruppeLichtGrenzwerte.Text += "&nbsp;&nbsp;";
            this.lLichtMinDimmwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), string.Empty);
            this.lLichtMaxDimmwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), string.Empty);

            this.lGruppeLamellenschrittweite.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), string.Empty);
            this.lGruppeLamellenschrittweite.Text += "&nbsp;&nbsp;";
            // The group header and the field label below it both use message key "9", so they show
            // the same text.
            this.lLamellenschrittweite.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), string.Empty);
            this.lLamellenschrittweiteSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("143", true), string.Empty);

            this.lGruppeNetzwerkvariablen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), string.Empty);
            this.lGruppeNetzwerkvariablen.Text += "&nbsp;&nbsp;";
            this.lNVType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), string.Empty);

            this.lGruppeBinaryCmds.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"), string.Empty);
            this.lGruppeBinaryCmds.Text += "&nbsp;&nbsp;";
            this.lBinaryCmdOn.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), string.Empty);
            this.lBinaryCmdOff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), string.Empty);

            if (initItemsFilter)
            {
               // The session object is read with an as-cast, so a missing or different object
               // reaches BindBinaryCmds as null, and that method then does nothing.
               BindBinaryCmds(EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness);
            }

            this.lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), string.Empty);
            this.lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
            // The check box carries its own caption through Text, so no separate label is needed
            // for it.
            this.cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), string.Empty);
            this.lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);

            this.lGruppeRelativesDimmen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"), string.Empty);
            this.lGruppeRelativesDimmen.Text += "&nbsp;&nbsp;";
            this.lRelativesDimmenInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"), string.Empty);
            this.cbRelativesDimmen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), string.Empty);

            this.lGruppeEingangsfunktion.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), string.Empty);
            this.lGruppeEingangsfunktion.Text += "&nbsp;&nbsp;";
            this.lTasterA.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"), string.Empty);
            this.lTasterB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
            // The four input labels get their spacing appended in the same expression, unlike the
            // group headers, which are extended in a second statement.
            this.lE1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"), string.Empty) + "&nbsp;&nbsp;";
            this.lE2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"), string.Empty) + "&nbsp;&nbsp;";
            this.lE3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("29"), string.Empty) + "&nbsp;&nbsp;";
            this.lE4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"), string.Empty) + "&nbsp;&nbsp;";
            this.lInfoE1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"), string.Empty);
            this.lInfoE2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"), string.Empty);
            this.lInfoE3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("33"), string.Empty);
            this.lInfoE4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("34"), string.Empty);

            if (initItemsFilter)
            {
                // Refills the eight switch event lists for the function currently selected in
                // ucValteVelFunction. Their selected values are not set here; BindSwitchEvents
                // does that later from the business object.
                InitSwitchEvents(this.ucValteVelFunction.SelectedValue);
            }

            // The chained assignment gives the group header and the field label the same text. The
            // spacing is appended to the header alone on the next line, so the field label stays
            // without it.
            this.lGruppeKurztastzeit.Text = this.lKurztastzeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("44"), string.Empty);
            this.lGruppeKurztastzeit.Text += "&nbsp;&nbsp;";
            this.lKurztastzeitInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45"), string.Empty);
            // Both time suffixes share message key "47" formatted with the second argument true.
            // The hold-time info text below uses key "47" without it.
            this.lKurztastzeitSufix.Text = this.lHaltezeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), string.Empty);

            this.lGruppeHaltezeit.Text = this.lHaltezeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("46"), string.Empty);
            this.lGruppeHaltezeit.Text += "&nbsp;&nbsp;";
            this.lHaltezeitInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47"), string.Empty);
        }

        /// <summary>
        /// Initialisiert die Bezeichner der Eingangsfunktion
        /// </summary>
        internal void InitLanguageValteVelFunction()
        {
            // Does nothing unless the session holds a SwitchConfigurationBusiness.
            if (EnvironmentHelper.Session.CurrentBusinessObject is SwitchConfigurationBusiness currentBO)
            {
                // The function control receives the extra "FilterBinaryCmds" argument when the
                // object reports no on-command for binary values, and no extra argument when it
                // does.
                if (currentBO.UCPTbinaryCmdOn_IsAvailable)
                {
                    this.ucValteVelFunction.InitLanguage(this.tValteVelFunction.HeaderText);
                }
                else
                {
                    this.ucValteVelFunction.InitLanguage(this.tValteVelFunction.HeaderText, "FilterBinaryCmds");
                }
            }
        }

        /// <summary>
        /// Füllt alle im UserControl enthaltenen Eingabefelder
        /// </summary>
        internal void BindDataMain()
        {
            // Entry point for the first display: logs the plug-in start, labels the controls
            // without the object-dependent lists, then loads and binds through BindDataRefresh.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            this.ucProtocol.BindData();

            // False skips the lists that depend on the business object, which at this point may
            // still be absent or belong to an earlier load.
            this.InitLanguage(false);

            this.BindDataRefresh();
        }

        /// <summary>
        /// Aktualisiert und füllt alle im UserControl enthaltenen Eingabefelder
        /// </summary>
        internal void BindDataRefresh()
        {
            // Each protocol update is followed by ucProtocol.BindData so the protocol tab shows
            // the new entry within the same request. StartReading before the load and
            // ReadingCompleted at the end bracket the read.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            this.ucProtocol.BindData();

            // Properties cannot be passed by ref in C#, so the application and session objects are
            // copied into locals, handed to Get by reference and written back afterwards.
            object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

            // These start as null and empty and receive whatever Get produces. They are stored in
            // the session below for later use, such as the filter that
            // FetchValteVelFunctionEntities reads during imports and function changes.
            EntitiesDiscrepanciesState currentEntitiesDiscrepanciesState = null;
            string filter = string.Empty;

            EnvironmentHelper.Session.CurrentBusinessObject = SwitchConfigurationBusiness.Get(
                                                                                    EnvironmentHelper.Session.CurrentTechType, 
                                                                                    EnvironmentHelper.Session.CurrentInitParams,
                                                                                    EnvironmentHelper.Application.CurrentPlugInConfigData,
                                                                                    ref currentBaseTechApplication, 
                                                                                    ref currentBaseTechSession, 
                                                                                    ref currentEntitiesDiscrepanciesState, 
                                                                                    ref filter,
                                                                                    EnvironmentHelper.Session.LoggedUser);

            // Get may replace the technical application and session objects, so the possibly new
            // instances are stored back before anything else reads them.
            EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = currentEntitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;

            // Resets visibility across the tab control before BindData applies the per-control
            // permission rules on top of it.
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            this.ucStateBar.Visible = this.ucStateBar.BindData();

            // Raised only when someone has subscribed, and only after the new business object is
            // in the session, so handlers can read it.
            if (this.UpdateSavePermission != null)
            {
                this.UpdateSavePermission(this, new EventArgs());
            }

            // True makes BindData also evaluate the object's broken rules after loading.
            this.BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            this.ucProtocol.BindData();
        }

        /// <summary>
        /// Füllt alle im UserControl enthaltenen Eingabefelder
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            // The direct cast requires the session object to be a SwitchConfigurationBusiness and
            // throws otherwise. The order of the following calls matters. Permissions come first
            // because the function-related binding can only narrow controls that are still
            // enabled. Tab permissions come after every control and row has its visibility.
            SwitchConfigurationBusiness currentBO = (SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            this.InitFunctionRelatedControlsAccessPermission(currentBO);

            // The function passed on is the object's current config state as text;
            // BindFunctionRelatedData uses it to fill the switch event lists.
            this.BindFunctionRelatedData(currentBO.UCPTconfigState.ToString());

            this.BindData(currentBO);

            // Runs after all field and row permissions are set, because each tab is evaluated
            // together with the table holding those rows.
            this.InitTabsAccessPermission();

            if (processBrokenRules)
            {
                // When ProcessBrokenRules returns true, the switch event selections are taken from
                // the object again.
                if (WebUtilities.ProcessBrokenRules(this.Page, this.tcMain, currentBO, this.ucProtocol))
                {
                    this.BindSwitchEvents(currentBO);
                }
            }

            // The function control is bound only when the object exposes a config state, and its
            // labels are initialised first if InitLanguage(false) skipped them.
            if (currentBO.UCPTconfigState_IsAvailable)
            {
                if (!this.ucValteVelFunction.HasInitLanguage)
                {
                    InitLanguageValteVelFunction();
                }

                this.ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
            }
        }

        /// <summary>
        /// Füllt alle im UserControl enthaltenen Eingabefelder
        /// </summary>
        private void BindData(SwitchConfigurationBusiness currentBO)
        {
            // Permissions are applied before values. Each value is copied only when its
            // IsAvailable flag is set; otherwise the control keeps its previous text or checked
            // state.
            this.InitControlsAccessPermission(currentBO);

            if (currentBO.UCPTdimCycle_IsAvailable)
            {
                this.txtLichtZykluszeit.Text = Convert.ToString(currentBO.UCPTdimCycle);
            }
            if (currentBO.SCPTstepValue_IsAvailable)
            {
                this.txtLichtDimmschrittweite.Text = Convert.ToString(currentBO.SCPTstepValue);
            }

            if (currentBO.UCPTslatAngleStep_IsAvailable)
            {
                this.txtLamellenschrittweite.Text = Convert.ToString(currentBO.UCPTslatAngleStep);
            }

            if (currentBO.UCPTrelativeDimming_IsAvailable)
            {
                this.cbRelativesDimmen.Checked = currentBO.UCPTrelativeDimming;
            }
        }

        /// <summary>
        /// Füllt alle im UserControl enthaltenen FunktionsabhängigEingabefelder
        /// </summary>
        /// <param name="valteVelFunction">Eingangsfunktion des Schalters, mit der die EingabeFelder befüllt werden sollen </param>
        private void BindFunctionRelatedData(string valteVelFunction)
        {
            // Fills the fields whose content depends on the selected input function. The parameter
            // is used only for filling the switch event lists; every value comes from the session
            // object. The final access pass needs the selections made here, so it runs last.
            SwitchConfigurationBusiness currentBO = (SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            string value = string.Empty;

            if (currentBO.UCPTmemory_IsAvailable)
            {
                // The bool is written as "True" or "False" and lower-cased, so true selects the
                // item "true". BindLichtWert and SaveState compare against that same lower-case
                // string.
                WebUtilities.SelectValue(this.rblLichtWert, Convert.ToString(currentBO.UCPTmemory).ToLower());
            }

            // Must follow the selection above, because whether the switch-on value box is editable
            // depends on the selected light value.
            this.BindLichtWert();

            if (currentBO.UCPTminOut_IsAvailable)
            {
                this.txtLichtMinDimmwert.Text = Convert.ToString(currentBO.UCPTminOut);
            }
            if (currentBO.SCPTmaxOut_IsAvailable)
            {
                this.txtLichtMaxDimmwert.Text = Convert.ToString(currentBO.SCPTmaxOut);
            }

            if (currentBO.SwSwitch__SCPTnvTypeListe_IsAvailable)
            {
                // The list items are built from the changeable NV type list first, so that the
                // object's current type can then be selected among them.
                WebUtilities.BindDropDownListBasedOnChangeableNVType(this.ddlNVType, currentBO.SwSwitch__SCPTnvTypeListe);
                WebUtilities.SelectValue(this.ddlNVType, currentBO.SwSwitch__SCPTnvType);
            }
            // Runs after the NV type is selected, because BindBinaryCmds fills both command lists
            // for ddlNVType's selected value.
            this.BindBinaryCmds(currentBO);

            // "60" is the text used when the object has no max send time. BindNVSendenNach shows
            // it only if the check box is checked.
            value = "60";
            if (currentBO.NvoSwSwitch__SCPTmaxSendTime_IsAvailable)
            {
                value = Convert.ToString(currentBO.NvoSwSwitch__SCPTmaxSendTime);
                // The box is checked when the stored value differs from the property's null value,
                // compared as strings. A value equal to the null value leaves it unchecked, and
                // BindNVSendenNach then empties the text box.
                this.cbNVSendenNach.Checked = !value.Equals(currentBO.NvoSwSwitch__SCPTmaxSendTime_NullValue.ToString());
            }
            this.BindNVSendenNach(value);

            // The lists are filled before the input function and the events are selected, because
            // a selection can only land on an item that exists.
            this.InitSwitchEvents(valteVelFunction);
            WebUtilities.SelectValue(this.ddlInputFunction, currentBO.InputFunction, true);
            this.BindSwitchEvents(currentBO);

            if (currentBO.UCPTshrtHldTime_IsAvailable)
            {
                this.txtKurztastzeit.Text = Convert.ToString(currentBO.UCPTshrtHldTime);
            }
            if (currentBO.SCPTholdTime_IsAvailable)
            {
                this.txtHaltezeit.Text = Convert.ToString(currentBO.SCPTholdTime);
            }

            // The access pass comes last because it reads selections made above, such as the input
            // function and the binary command values.
            this.InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Aktiviert Steuerelemente die nur bei der Eingangsfunktion ausgewälten Funktion anzeigt werden
        /// </summary>
        private void InitControlsFunctionRelatedAccess(SwitchConfigurationBusiness currentBO)
        {
            // Each step can only narrow access. A control already disabled by its permission stays
            // disabled. An enabled one takes its function entity's AccessEnabled; for example,
            // enabled plus AccessEnabled false gives disabled, while disabled plus AccessEnabled
            // true stays disabled.
            if (this.rblLichtWert.Enabled)
            {
                this.rblLichtWert.Enabled = currentBO.UCPTmemory_FunctionEntity.AccessEnabled;
            }
            if (this.txtLichtEinschaltwert.Enabled)
            {
                this.txtLichtEinschaltwert.Enabled = currentBO.UCPTswitchOnVal_FunctionEntity.AccessEnabled;
            }
            if (this.txtLichtMinDimmwert.Enabled)
            {
                this.txtLichtMinDimmwert.Enabled = currentBO.UCPTminOut_FunctionEntity.AccessEnabled;
            }
            if (this.txtLichtMaxDimmwert.Enabled)
            {
                this.txtLichtMaxDimmwert.Enabled = currentBO.SCPTmaxOut_FunctionEntity.AccessEnabled;
            }

            if (this.ddlNVType.Enabled)
            {
                this.ddlNVType.Enabled = currentBO.SwSwitch__SCPTnvTypeListe_FunctionEntity.AccessEnabled;
            }
            this.InitControlsFunctionRelatedAccess_BinaryCmds(currentBO);

            if (this.cbNVSendenNach.Enabled)
            {
                this.cbNVSendenNach.Enabled = currentBO.NvoSwSwitch__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                // Rebinds the send-after text with its current content after the check box's
                // enabled state may have changed, so the text box follows the check box again.
                this.BindNVSendenNach(this.txtNVSendenNach.Text);
            }

            this.InitControlsFunctionRelatedAccess_SwitchEvents(currentBO);

            if (this.txtKurztastzeit.Enabled)
            {
                this.txtKurztastzeit.Enabled = currentBO.UCPTshrtHldTime_FunctionEntity.AccessEnabled;
            }

            // The hold-time function entity is null-checked; when it is missing, the box keeps the
            // enabled state its permission gave it.
            if (this.txtHaltezeit.Enabled && currentBO.SCPTholdTime_FunctionEntity != null)
            {
                this.txtHaltezeit.Enabled = currentBO.SCPTholdTime_FunctionEntity.AccessEnabled;
            }
        }

        /// <summary>
        /// Legt fest ob auf Steuerelemente lesend oder schreibend zugegriffen werden kann
        /// </summary>
        /// <param name="currentBO">das aktuelle Konfigurationsobject von dem die Berechtigungsattribute abhängen</param>
        private void InitControlsAccessPermission(SwitchConfigurationBusiness currentBO)
        {
            // Each block applies a field's permission to its control, reads back whether the
            // control ended up visible and shows or hides that group's table rows to match.
            WebUtilities.InitControlAccessPermission(this.txtLichtZykluszeit, currentBO.UCPTdimCycle_AccessPermission);
            bool isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtLichtZykluszeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtSendeverhalten2, isVisible);

            WebUtilities.InitControlAccessPermission(this.txtLichtDimmschrittweite, currentBO.SCPTstepValue_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtLichtDimmschrittweite);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtSendeverhalten3, isVisible);

            // Rows 1 and 4 frame the whole sending-behaviour group and stay visible if either
            // field is. For example, with the cycle time visible and the step value hidden, rows
            // 2, 1 and 4 show and row 3 is hidden.
            isVisible = isVisible || WebUtilities.IsVisibleByAccessPermission(this.txtLichtZykluszeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtSendeverhalten1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtSendeverhalten4, isVisible);

            // The slat step is the only field of its group, so both of its rows follow it
            // directly.
            WebUtilities.InitControlAccessPermission(this.txtLamellenschrittweite, currentBO.UCPTslatAngleStep_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtLamellenschrittweite);
            WebUtilities.InitControlAccessPermission(this.trGruppeLamellenschrittweite1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeLamellenschrittweite2, isVisible);


            // The four relative-dimming rows all follow the single check box.
            WebUtilities.InitControlAccessPermission(this.cbRelativesDimmen, currentBO.UCPTrelativeDimming_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.cbRelativesDimmen);
            WebUtilities.InitControlAccessPermission(this.trGruppeRelativesDimmen1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeRelativesDimmen2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeRelativesDimmen3, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeRelativesDimmen4, isVisible);
        }

        /// <summary>
        /// Legt fest ob auf EingabeFelder lesend oder schreibend zugegriffen werden kann die von der Funktionsselektion abhängen
        /// </summary>
        /// <param name="currentBO">das aktuelle Konfigurationsobject von dem die Berechtigungsattribute abhängen</param>
        private void InitFunctionRelatedControlsAccessPermission(SwitchConfigurationBusiness currentBO)
        {
            // Covers the fields whose access depends on the selected function. Besides BindData,
            // it also runs when the function changes, before InitControlsFunctionRelatedAccess
            // narrows the controls again.
            WebUtilities.InitControlAccessPermission(this.rblLichtWert, currentBO.UCPTmemory_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.txtLichtEinschaltwert, currentBO.UCPTswitchOnVal_AccessPermission);
            // The light value rows show when either the radio list or the switch-on value box is
            // visible.
            bool isVisible = WebUtilities.IsVisibleByAccessPermission(this.rblLichtWert) || WebUtilities.IsVisibleByAccessPermission(this.txtLichtEinschaltwert);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtWert1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtWert2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtWert3, isVisible);

            WebUtilities.InitControlAccessPermission(this.txtLichtMinDimmwert, currentBO.UCPTminOut_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.txtLichtMaxDimmwert, currentBO.SCPTmaxOut_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtLichtMinDimmwert);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtGrenzwerte2, isVisible);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtLichtMaxDimmwert);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtGrenzwerte3, isVisible);
            isVisible = isVisible || WebUtilities.IsVisibleByAccessPermission(this.txtLichtMinDimmwert);
            WebUtilities.InitControlAccessPermission(this.trGruppeLichtGrenzwerte1, isVisible);

            WebUtilities.InitControlAccessPermission(this.ddlNVType, currentBO.SwSwitch__SCPTnvTypeListe_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlNVType);
            WebUtilities.InitControlAccessPermission(this.trGruppeNetzwerkvariablen1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeNetzwerkvariablen2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeNetzwerkvariablen3, isVisible);
            // The binary command lists sit below the NV type in the same tab, and their rows are
            // handled by their own method so ddlNVType_SelectedIndexChanged can reuse it.
            this.InitFunctionRelatedControlsAccessPermission_BinaryCmds(currentBO);

            // The send-after text box gets its permission later from this check box in
            // BindNVSendenNach, so only the check box is set here.
            WebUtilities.InitControlAccessPermission(this.cbNVSendenNach, currentBO.NvoSwSwitch__SCPTmaxSendTime_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(this.trGruppeNVSendeintervall1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeNVSendeintervall2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeNVSendeintervall3, isVisible);

            // The eight switch event lists are handled by their own method so
            // ddlInputFunction_SelectedIndexChanged can reuse it.
            this.InitFunctionRelatedControlsAccessPermission_SwitchEvents(currentBO);

            WebUtilities.InitControlAccessPermission(this.txtKurztastzeit, currentBO.UCPTshrtHldTime_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtKurztastzeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeKurztastzeit1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeKurztastzeit2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeKurztastzeit3, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeKurztastzeit4, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeKurztastzeit5, isVisible);

            WebUtilities.InitControlAccessPermission(this.txtHaltezeit, currentBO.SCPTholdTime_AccessPermission);
            isVisible = WebUtilities.IsVisibleByAccessPermission(this.txtHaltezeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit3, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit4, isVisible);
        }

        /// <summary>
        /// Initialisiert die Zugriffsberechtigung der Register
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // The session's list of tabs hidden by permission is emptied first, so entries from an
            // earlier binding do not carry over.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            // Tabs 2 to 5 share one empty ignore list. The function tab instead uses the rows its
            // own control names to ignore.
            List<string> ignoreRows = new List<string>();

            WebUtilities.InitTabsAccessPermission(this.tValteVelFunction, this.ucValteVelFunction.TblValteVelFunction, this.ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(this.t2, this.tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t3, this.tbl3, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t4, this.tbl4, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t5, this.tbl5, ignoreRows);
            // Picks the active tab after every tab's visibility is settled, so the active tab is a
            // visible one.
            WebUtilities.SetFirstVisibleTabAsActive(this.tcMain);
            // Stores the grouping returned by HideTabs in the ViewState cache, in place of the one
            // the getter would build from all tabs.
            this.CopyDataGroups = WebUtilities.HideTabs(this.tcMain);
        }

        /// <summary>
        /// Applies imported XML values to the session object. A null or empty sequence changes
        /// nothing. Otherwise the function entities are fetched again for the config state as it
        /// stands after the import, and the whole control is rebound with broken rules evaluated.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (importParams != null && importParams.Any())
            {
                SwitchConfigurationBusiness currentBO = (SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                XmlUtilities.ImportXMLValues(currentBO, importParams);

                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, (object)currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                this.BindData(true);
            }
        }

        /// <summary>
        /// Logs the copied entities and shows a message box. Key "34" is used when the list reports
        /// no errors; key "35" is used otherwise, and the protocol tab is activated so the errors
        /// are in view.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            this.ucProtocol.BindData();

            string messageKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(this.tcMain);
                messageKey = "35";
            }

            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageKey, true), string.Empty));
        }

        /// <summary>
        /// Befüllt die BenutzerPrioritätsliste
        /// </summary>
        private void BindLichtWert()
        {
            // Reapplies the switch-on value's permission and then disables the box while the light
            // value "true" is selected. For example, UCPTmemory true selects "true", so the box is
            // disabled but still shows the stored value. Called when binding and on each radio
            // change.
            SwitchConfigurationBusiness currentBO = (SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            WebUtilities.InitControlAccessPermission(this.txtLichtEinschaltwert, currentBO.UCPTswitchOnVal_AccessPermission);

            if (this.txtLichtEinschaltwert.Enabled)
            {
                this.txtLichtEinschaltwert.Enabled = !this.rblLichtWert.SelectedValue.Equals(true.ToString().ToLower());
            }

            // The value is filled in even when the box has just been disabled, so the stored
            // number stays visible.
            if (currentBO.UCPTswitchOnVal_IsAvailable)
            {
                this.txtLichtEinschaltwert.Text = Convert.ToString(currentBO.UCPTswitchOnVal);
            }
        }

        /// <summary>
        /// Befüllt die "Senden nach" Konfiguration
        /// </summary>
        /// <param name="value">der zu ladende Wert</param>
        private void BindNVSendenNach(string value)
        {
            // Takes its access from the check box rather than from a business permission. An
            // editable box is enabled only while the box is checked, and it shows the given value
            // when checked and stays empty when unchecked. For example,
            // cbNVSendenNach_CheckedChanged passes "60", so checking shows 60 and unchecking
            // clears the box.
            WebUtilities.InitControlAccessPermission(this.txtNVSendenNach, this.cbNVSendenNach);

            if (this.txtNVSendenNach.Enabled)
            {
                this.txtNVSendenNach.Enabled = this.cbNVSendenNach.Checked;
            }

            this.txtNVSendenNach.Text = this.cbNVSendenNach.Checked ? value : string.Empty;
        }

        /// <summary>
        /// Passt die Bezeichner des Eingangsfuntionsteiles an
        /// </summary>
        /// <param name="valteVelFunction">ValteVel Function</param>
        private void InitSwitchEvents(string valteVelFunction)
        {
            // The as-cast allows a missing object. When the object exists but has no Push1 event,
            // the method returns before touching any list. When there is no object, it continues
            // with the function treated as unavailable, and every list gets its full, unrestricted
            // items.
            SwitchConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness;

            if (currentBO != null && !currentBO.UCPTswitchEvents_Push1_IsAvailable)
            {
                return;
            }

            // The function counts as available when BusinessEnums.ToSwitchFunction does not return
            // 255 for it. The same 255 test decides the branch in
            // ucValteVelFunction_SelectedFunctionChanged.
            bool valteVelFunctionIsAvailable = currentBO != null ? !BusinessEnums.ToSwitchFunction(valteVelFunction).Equals((byte)255) : false;

            // Each of the nine lists follows the same rule: its function entity's AllowedValues
            // restrict the items when the function is available and the entity has them; otherwise
            // the list is filled without restriction.
            if (valteVelFunctionIsAvailable && currentBO.InputFunction_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlInputFunction, false, currentBO.InputFunction_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlInputFunction, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Push1_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEPush1, false, currentBO.UCPTswitchEvents_Push1_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEPush1, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Release1_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlERelease1, false, currentBO.UCPTswitchEvents_Release1_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlERelease1, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Hold1_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEHold1, false, currentBO.UCPTswitchEvents_Hold1_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEHold1, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_ReleaseLate1_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEReleaseLate1, false, currentBO.UCPTswitchEvents_ReleaseLate1_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEReleaseLate1, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Push2_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEPush2, false, currentBO.UCPTswitchEvents_Push2_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEPush2, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Release2_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlERelease2, false, currentBO.UCPTswitchEvents_Release2_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlERelease2, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_Hold2_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEHold2, false, currentBO.UCPTswitchEvents_Hold2_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEHold2, false);
            }

            if (valteVelFunctionIsAvailable && currentBO.UCPTswitchEvents_ReleaseLate2_FunctionEntity.AllowedValues != null)
            {
                LanguageManager.InitLanguageOfControl(this.ddlEReleaseLate2, false, currentBO.UCPTswitchEvents_ReleaseLate2_FunctionEntity.AllowedValues);
            }
            else
            {
                LanguageManager.InitLanguageOfControl(this.ddlEReleaseLate2, false);
            }
        }

        /// <summary>
        /// Befüllt die Konfiguration der Eingangsfuntion
        /// </summary>
        /// <param name="currentBO">das aktuelle SwitchConfigurationBusinessObjekt</param>
        private void BindSwitchEvents(SwitchConfigurationBusiness currentBO)
        {
            // Each of the eight event lists is selected from the object's value only when that
            // event is available. The event's ToString must match a list item value produced by
            // InitSwitchEvents.
            if (currentBO.UCPTswitchEvents_Push1_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEPush1, currentBO.UCPTswitchEvents_Push1.ToString());
            }
            if (currentBO.UCPTswitchEvents_Release1_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlERelease1, currentBO.UCPTswitchEvents_Release1.ToString());
            }
            if (currentBO.UCPTswitchEvents_Hold1_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEHold1, currentBO.UCPTswitchEvents_Hold1.ToString());
            }
            if (currentBO.UCPTswitchEvents_ReleaseLate1_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEReleaseLate1, currentBO.UCPTswitchEvents_ReleaseLate1.ToString());
            }
            if (currentBO.UCPTswitchEvents_Push2_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEPush2, currentBO.UCPTswitchEvents_Push2.ToString());
            }
            if (currentBO.UCPTswitchEvents_Release2_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlERelease2, currentBO.UCPTswitchEvents_Release2.ToString());
            }
            if (currentBO.UCPTswitchEvents_Hold2_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEHold2, currentBO.UCPTswitchEvents_Hold2.ToString());
            }
            if (currentBO.UCPTswitchEvents_ReleaseLate2_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlEReleaseLate2, currentBO.UCPTswitchEvents_ReleaseLate2.ToString());
            }
        }

        /// <summary>
        /// Aktiviert Steuerelemente die nur bei der Eingangsfunktion "Eigene" anzeigt werden
        /// </summary>
        private void InitControlsFunctionRelatedAccess_SwitchEvents(SwitchConfigurationBusiness currentBO)
        {
            // The whole pass is skipped when Push1 is unavailable. For each of the eight lists
            // that is still enabled, the function entity narrows access, and then any non-blank
            // input function selection disables it. So the events are editable only while the
            // input function is blank; for example, selecting "4,14,11,14,14,14,14,14" disables
            // all eight.
            if (currentBO.UCPTswitchEvents_Push1_IsAvailable)
            {
                if (this.ddlEPush1.Enabled)
                {
                    this.ddlEPush1.Enabled = currentBO.UCPTswitchEvents_Push1_FunctionEntity.AccessEnabled;
                    if (this.ddlEPush1.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEPush1.Enabled = false;
                    }
                }
                if (this.ddlERelease1.Enabled)
                {
                    this.ddlERelease1.Enabled = currentBO.UCPTswitchEvents_Release1_FunctionEntity.AccessEnabled;
                    if (this.ddlERelease1.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlERelease1.Enabled = false;
                    }
                }
                if (this.ddlEHold1.Enabled)
                {
                    this.ddlEHold1.Enabled = currentBO.UCPTswitchEvents_Hold1_FunctionEntity.AccessEnabled;
                    if (this.ddlEHold1.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEHold1.Enabled = false;
                    }
                }
                if (this.ddlEReleaseLate1.Enabled)
                {
                    this.ddlEReleaseLate1.Enabled = currentBO.UCPTswitchEvents_ReleaseLate1_FunctionEntity.AccessEnabled;
                    if (this.ddlEReleaseLate1.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEReleaseLate1.Enabled = false;
                    }
                }
                if (this.ddlEPush2.Enabled)
                {
                    this.ddlEPush2.Enabled = currentBO.UCPTswitchEvents_Push2_FunctionEntity.AccessEnabled;
                    if (this.ddlEPush2.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEPush2.Enabled = false;
                    }
                }
                if (this.ddlERelease2.Enabled)
                {
                    this.ddlERelease2.Enabled = currentBO.UCPTswitchEvents_Release2_FunctionEntity.AccessEnabled;
                    if (this.ddlERelease2.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlERelease2.Enabled = false;
                    }
                }
                if (this.ddlEHold2.Enabled)
                {
                    this.ddlEHold2.Enabled = currentBO.UCPTswitchEvents_Hold2_FunctionEntity.AccessEnabled;
                    if (this.ddlEHold2.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEHold2.Enabled = false;
                    }
                }
                if (this.ddlEReleaseLate2.Enabled)
                {
                    this.ddlEReleaseLate2.Enabled = currentBO.UCPTswitchEvents_ReleaseLate2_FunctionEntity.AccessEnabled;
                    if (this.ddlEReleaseLate2.Enabled && !string.IsNullOrWhiteSpace(this.ddlInputFunction.SelectedValue))
                    {
                        this.ddlEReleaseLate2.Enabled = false;
                    }
                }


                // Enables or disables tabs t2 and t3 through their internal dependencies, by exact
                // string match of the input function. The first two listed values turn both tabs
                // off, the third turns off t2 and on t3, blank turns both on, and any other value
                // turns t2 on and t3 off.
                switch (this.ddlInputFunction.SelectedValue)
                {
                    case "14,14,14,14,14,14,14,14":
                    case "4,14,11,14,14,14,14,14":
                        WebUtilities.InitTabsByInternalDependencies(this.t2, false);
                        WebUtilities.InitTabsByInternalDependencies(this.t3, false);
                        break;
                    case "8,14,6,14,7,14,5,14":
                        WebUtilities.InitTabsByInternalDependencies(this.t2, false);
                        WebUtilities.InitTabsByInternalDependencies(this.t3, true);
                        break;
                    case "":
                        WebUtilities.InitTabsByInternalDependencies(this.t2, true);
                        WebUtilities.InitTabsByInternalDependencies(this.t3, true);
                        break;
                    default:
                        WebUtilities.InitTabsByInternalDependencies(this.t2, true);
                        WebUtilities.InitTabsByInternalDependencies(this.t3, false);
                        break;

                }
            }
        }

        /// <summary>
        /// Legt fest ob auf EingabeFelder der Eingangsfunktion lesend oder schreibend Zugegriffen werden kann 
        /// </summary>
        /// <param name="currentBO">das aktuelle SwitchConfigurationBusinessObjekt</param>
        private void InitFunctionRelatedControlsAccessPermission_SwitchEvents(SwitchConfigurationBusiness currentBO)
        {
            // The group rows show if any of the eight event lists is visible, so hiding a single
            // event keeps the group in place.
            WebUtilities.InitControlAccessPermission(this.ddlEPush1, currentBO.UCPTswitchEvents_Push1_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlERelease1, currentBO.UCPTswitchEvents_Release1_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlEHold1, currentBO.UCPTswitchEvents_Hold1_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlEReleaseLate1, currentBO.UCPTswitchEvents_ReleaseLate1_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlEPush2, currentBO.UCPTswitchEvents_Push2_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlERelease2, currentBO.UCPTswitchEvents_Release2_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlEHold2, currentBO.UCPTswitchEvents_Hold2_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlEReleaseLate2, currentBO.UCPTswitchEvents_ReleaseLate2_AccessPermission);

            bool isVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlEPush1) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlERelease1) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlEHold1) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlEReleaseLate1) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlEPush2) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlERelease2) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlEHold2) ||
                            WebUtilities.IsVisibleByAccessPermission(this.ddlEReleaseLate2);
            WebUtilities.InitControlAccessPermission(this.trGruppeEingangsfunktion1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeEingangsfunktion2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeEingangsfunktion3, isVisible);
        }

        /// <summary>
        /// Befüllt die BenutzerPrioritätsliste
        /// </summary>
        private void BindBinaryCmds(SwitchConfigurationBusiness currentBO)
        {
            // Empty defaults make the two-parameter overload select the object's stored commands.
            this.BindBinaryCmds(currentBO, string.Empty, string.Empty);
        }

        /// <summary>
        /// Befüllt die BenutzerPrioritätsliste
        /// </summary>
        private void BindBinaryCmds(SwitchConfigurationBusiness currentBO, string defaultValueCmdOn, string defaultValueCmdOff)
        {
            // A null object leaves both lists untouched.
            if (currentBO != null)
            {
                // Both lists are filled for the NV type selected at this moment, so ddlNVType has
                // to be bound or changed before this runs.
                string envVarType = this.ddlNVType.SelectedValue;

                if (currentBO.UCPTbinaryCmdOn_IsAvailable)
                {
                    LanguageManager.InitLanguageOfControl(this.ddlBinaryCmdOn, false, true, envVarType);
                    // A non-blank default takes precedence over the object's value. For example,
                    // ddlNVType_SelectedIndexChanged with "SNVT_hvac_mode" selects "3" as on and
                    // "1" as off whatever the object holds.
                    WebUtilities.SelectValue(this.ddlBinaryCmdOn, string.IsNullOrWhiteSpace(defaultValueCmdOn) ? currentBO.UCPTbinaryCmdOn.ToString() : defaultValueCmdOn);
                }
                if (currentBO.UCPTbinaryCmdOff_IsAvailable)
                {
                    LanguageManager.InitLanguageOfControl(this.ddlBinaryCmdOff, false, true, envVarType);
                    WebUtilities.SelectValue(this.ddlBinaryCmdOff, string.IsNullOrWhiteSpace(defaultValueCmdOff) ? currentBO.UCPTbinaryCmdOff.ToString() : defaultValueCmdOff);
                }
            }
        }

        /// <summary>
        /// Aktiviert Benutzerauswahllisten die nur in bestimmten Konstellationen zugänglich sind
        /// </summary>
        private void InitControlsFunctionRelatedAccess_BinaryCmds(SwitchConfigurationBusiness currentBO)
        {
            // Only available, still enabled lists are narrowed. A missing function entity leaves
            // the permission result alone, and a list whose selected value is blank is disabled.
            if (currentBO.UCPTbinaryCmdOn_IsAvailable && this.ddlBinaryCmdOn.Enabled)
            {
                if (currentBO.UCPTbinaryCmdOn_FunctionEntity != null)
                {
                    this.ddlBinaryCmdOn.Enabled = currentBO.UCPTbinaryCmdOn_FunctionEntity.AccessEnabled;
                }
                if (this.ddlBinaryCmdOn.Enabled && string.IsNullOrWhiteSpace(this.ddlBinaryCmdOn.SelectedValue))
                {
                    this.ddlBinaryCmdOn.Enabled = false;
                }
            }
            if (currentBO.UCPTbinaryCmdOff_IsAvailable && this.ddlBinaryCmdOff.Enabled)
            {
                if (currentBO.UCPTbinaryCmdOff_FunctionEntity != null)
                {
                    this.ddlBinaryCmdOff.Enabled = currentBO.UCPTbinaryCmdOff_FunctionEntity.AccessEnabled;
                }
                if (this.ddlBinaryCmdOff.Enabled && string.IsNullOrWhiteSpace(this.ddlBinaryCmdOff.SelectedValue))
                {
                    this.ddlBinaryCmdOff.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Legt fest ob auf BenutzerAuswahlLstenElemente lesend oder schreibend Zugegriffen werden kann 
        /// </summary>
        /// <param name="currentBO">das aktuelle SwitchConfigurationBusinessObjekt</param>
        private void InitFunctionRelatedControlsAccessPermission_BinaryCmds(SwitchConfigurationBusiness currentBO)
        {
            // Both command lists share one block of four rows, which show if either list is
            // visible.
            WebUtilities.InitControlAccessPermission(this.ddlBinaryCmdOn, currentBO.UCPTbinaryCmdOn_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlBinaryCmdOff, currentBO.UCPTbinaryCmdOff_AccessPermission);
            bool isVisible = WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryCmdOn) || WebUtilities.IsVisibleByAccessPermission(this.ddlBinaryCmdOff);
            WebUtilities.InitControlAccessPermission(this.trGruppeBinaryCmds1, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeBinaryCmds2, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeBinaryCmds3, isVisible);
            WebUtilities.InitControlAccessPermission(this.trGruppeBinaryCmds4, isVisible);
        }

        /// <summary>
        /// Sichert die im UserControl enthaltenen Eingabefelder in den Status
        /// </summary>
        private void SaveState()
        {
            // Copies each control back into the object only when that field's permission is Save;
            // other fields keep their loaded values. Numbers are parsed by Convert with the
            // current culture, the same one Convert.ToString used when binding. Blank or
            // non-numeric text throws FormatException, which leaves Save before validation.
            SwitchConfigurationBusiness currentBO = (SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The selected function text is turned back into the byte that BindData later
                // shows again through UCPTconfigState.
                currentBO.UCPTconfigState = BusinessEnums.ToSwitchFunction(this.ucValteVelFunction.SelectedValue);
            }

            if (currentBO.UCPTmemory_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Stores true exactly when the radio value is the lower-case "true" written by
                // BindFunctionRelatedData.
                currentBO.UCPTmemory = this.rblLichtWert.SelectedValue.Equals(true.ToString().ToLower());
            }
            if (currentBO.UCPTswitchOnVal_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchOnVal = Convert.ToSingle(this.txtLichtEinschaltwert.Text);
            }

            if (currentBO.UCPTdimCycle_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTdimCycle = Convert.ToSingle(this.txtLichtZykluszeit.Text);
            }
            if (currentBO.SCPTstepValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTstepValue = Convert.ToSingle(this.txtLichtDimmschrittweite.Text);
            }

            if (currentBO.UCPTminOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTminOut = Convert.ToSingle(this.txtLichtMinDimmwert.Text);
            }
            if (currentBO.SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTmaxOut = Convert.ToSingle(this.txtLichtMaxDimmwert.Text);
            }

            if (currentBO.UCPTslatAngleStep_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Convert.ToByte accepts 0 to 255 and throws OverflowException beyond that.
                currentBO.UCPTslatAngleStep = Convert.ToByte(this.txtLamellenschrittweite.Text);
            }

            if (currentBO.SwSwitch__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The NV type is changed through a method that also receives the plug-in resource
                // scopes, not through a plain setter.
                currentBO.ChangeSwSwitch__SCPTnvType(this.ddlNVType.SelectedValue, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
            }
            // A blank command selection, which also leaves the list disabled, skips the write so
            // the object keeps its current value.
            if (currentBO.UCPTbinaryCmdOn_AccessPermission.Equals(BusinessEnums.DataAccess.Save) && !string.IsNullOrWhiteSpace(this.ddlBinaryCmdOn.SelectedValue))
            {
                currentBO.UCPTbinaryCmdOn = Convert.ToByte(this.ddlBinaryCmdOn.SelectedValue);
            }
            if (currentBO.UCPTbinaryCmdOff_AccessPermission.Equals(BusinessEnums.DataAccess.Save) && !string.IsNullOrWhiteSpace(this.ddlBinaryCmdOff.SelectedValue))
            {
                currentBO.UCPTbinaryCmdOff = Convert.ToByte(this.ddlBinaryCmdOff.SelectedValue);
            }
            if (currentBO.NvoSwSwitch__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Unchecked stores the property's null value, which BindFunctionRelatedData later
                // reads back as unchecked. Checked parses the text as an int, so "60" stores 60.
                currentBO.NvoSwSwitch__SCPTmaxSendTime = this.cbNVSendenNach.Checked ? Convert.ToInt32(this.txtNVSendenNach.Text) : currentBO.NvoSwSwitch__SCPTmaxSendTime_NullValue;
            }
            if (currentBO.UCPTrelativeDimming_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTrelativeDimming = this.cbRelativesDimmen.Checked;
            }

            // Each of the eight event selections is converted by BaseLNSEnums.ToPush_Event_T,
            // mirroring the ToString used by BindSwitchEvents.
            if (currentBO.UCPTswitchEvents_Push1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Push1 = BaseLNSEnums.ToPush_Event_T(this.ddlEPush1.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_Release1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Release1 = BaseLNSEnums.ToPush_Event_T(this.ddlERelease1.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_Hold1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Hold1 = BaseLNSEnums.ToPush_Event_T(this.ddlEHold1.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_ReleaseLate1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_ReleaseLate1 = BaseLNSEnums.ToPush_Event_T(this.ddlEReleaseLate1.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_Push2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Push2 = BaseLNSEnums.ToPush_Event_T(this.ddlEPush2.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_Release2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Release2 = BaseLNSEnums.ToPush_Event_T(this.ddlERelease2.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_Hold2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_Hold2 = BaseLNSEnums.ToPush_Event_T(this.ddlEHold2.SelectedValue);
            }
            if (currentBO.UCPTswitchEvents_ReleaseLate2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTswitchEvents_ReleaseLate2 = BaseLNSEnums.ToPush_Event_T(this.ddlEReleaseLate2.SelectedValue);
            }

            if (currentBO.UCPTshrtHldTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPTshrtHldTime = Convert.ToSingle(this.txtKurztastzeit.Text);
            }

            if (currentBO.SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.SCPTholdTime = Convert.ToSingle(this.txtHaltezeit.Text);
            }
        }

        /// <summary>
        /// Speichert  die im UserControl enthaltenen Eingabefelder
        /// </summary>
        internal void Save()
        {
            // Writes the controls into the object, stops with a ValtevelFachException carrying the
            // processed broken rules if the object is invalid, and otherwise saves through the
            // technical session, logs the written entities and rebinds.
            this.SaveState();

            if (!((SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try
                {
                    // Rebinds from the object, which now holds the entered values, before the
                    // validation message is thrown. Any error from this rebind is swallowed so the
                    // broken-rules exception is the one the caller gets.
                    this.BindData(false);
                }
                catch { }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            this.ucProtocol.BindData();

            try
            {
                // Copied to a local because Save takes it by ref, and written back afterwards in
                // case Save replaced it.
                object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

                ((SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);

                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            }
            catch (Exception ex)
            {
                // The failure is logged and shown in the protocol before the exception is passed
                // on to the caller.
                LanguageManager.UpdateProtocol(ex);
                this.ucProtocol.BindData();
                throw ex;
            }

            // After a successful write, the protocol lists the entities the object reports as
            // written.
            LanguageManager.UpdateProtocol(((SwitchConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            this.ucProtocol.BindData();

            // False rebinds the controls from the saved object without evaluating broken rules
            // again.
            this.BindData(false);
        }

        #endregion

        #region privateHandlers

        /// <summary>
        /// PageLoad Event - Hinzufügen der Nullwerterdefinition hinzu
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load while a SwitchConfigurationBusiness is in the session, and
            // registers scripts for each numeric text box. The string passed with each box is the
            // name of the business property that box binds to, and only the send-after box passes
            // true as the third argument. Errors are shown in an info box instead of stopping the
            // page.
            try
            {
                SwitchConfigurationBusiness eventSourceBO = EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness;

                if (eventSourceBO != null)  
                {
                    WebUtilities.GenerateScriptsTextBox(this.txtLichtEinschaltwert, "UCPTswitchOnVal", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtLichtZykluszeit, "UCPTdimCycle", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtLichtDimmschrittweite, "SCPTstepValue", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtLichtMinDimmwert, "UCPTminOut", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtLichtMaxDimmwert, "SCPTmaxOut", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtLamellenschrittweite, "UCPTslatAngleStep", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtNVSendenNach, "NvoSwSwitch__SCPTmaxSendTime", true, this.Page, eventSourceBO);
                                                                                
                    WebUtilities.GenerateScriptsTextBox(this.txtKurztastzeit, "UCPTshrtHldTime", false, this.Page, eventSourceBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtHaltezeit, "SCPTholdTime", false, this.Page, eventSourceBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Behandelt TabÄnderung
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            // On the first change in a request, remembers the tab found by the active tab's ID and
            // then sets that tab as active.
            try
            {
                if (this._activeTab == null)
                {
                    int tabIndex = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);

                    if (tabIndex > -1)
                    {
                        this._activeTab = tcMain.Tabs[tabIndex];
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
        /// Behandelt FunktionsÄnderung
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            // Reacts to a new function selection by applying the function-related permissions
            // again and fetching the function entities for the selected function, which
            // BusinessUtilities.ChangeToNVTypes applies to the object. When the selection converts
            // to 255, values are not rebound; access is only narrowed and the event lists are
            // refilled without restriction. Any other function rebinds all function-related data.
            try
            {
                SwitchConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness;

                if (currentBO != null)
                {
                    this.InitFunctionRelatedControlsAccessPermission(currentBO);

                    byte eventSourceSelectedValue = BusinessEnums.ToSwitchFunction(this.ucValteVelFunction.SelectedValue);
                    BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(eventSourceSelectedValue, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter), currentBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    if (eventSourceSelectedValue.Equals((byte)255))
                    {
                        this.InitControlsFunctionRelatedAccess(currentBO);

                        this.InitSwitchEvents(this.ucValteVelFunction.SelectedValue);
                    }
                    else
                    {
                        this.BindFunctionRelatedData(this.ucValteVelFunction.SelectedValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Behandelt Änderungen des Zustandes vom LichtWert
        /// </summary>
        protected void rblLichtWert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected light value decides whether the switch-on value is editable, so the
            // field is rebound on each change.
            try
            {
                this.BindLichtWert();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary> 
        /// Behandelt Änderungen des AbsendenNach Zustandes
        /// </summary>
        protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes "60" instead of the current text, so checking the box fills 60 and
                // unchecking empties it.
                this.BindNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Behandelt Änderungen der InputFunction
        /// </summary>
        protected void ddlInputFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the selected input function in the object before the events are selected
                // from it. Permissions are reapplied before the access pass because that pass can
                // only disable. A missing object fails on the next line, and that error ends up in
                // the info box.
                SwitchConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness;

                currentBO.InputFunction = this.ddlInputFunction.SelectedValue;

                this.BindSwitchEvents(currentBO);

                this.InitFunctionRelatedControlsAccessPermission_SwitchEvents(currentBO);
                this.InitControlsFunctionRelatedAccess_SwitchEvents(currentBO);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Behandelt Änderungen des NV-Typs
        /// </summary>
        protected void ddlNVType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SwitchConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as SwitchConfigurationBusiness;

                // Three NV types get fixed default on and off commands, and any other type selects
                // the object's stored commands. The lists are refilled for the new type in each
                // case, then their permissions and narrowing are applied again.
                switch (this.ddlNVType.SelectedValue)
                {
                    case "SNVT_occupancy":
                        this.BindBinaryCmds(currentBO, "0", "1");
                        break;
                    case "SNVT_hvac_mode":
                        this.BindBinaryCmds(currentBO, "3", "1");
                        break;
                    case "SNVT_hvac_emerg":
                        this.BindBinaryCmds(currentBO, "5", "0");
                        break;
                    default:
                        this.BindBinaryCmds(currentBO);
                        break;
                }

                this.InitFunctionRelatedControlsAccessPermission_BinaryCmds(currentBO);
                this.InitControlsFunctionRelatedAccess_BinaryCmds(currentBO);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion
    }
}
