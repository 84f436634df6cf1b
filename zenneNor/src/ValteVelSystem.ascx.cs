namespace zenneNor {
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using zenneNor.Business;

    ///<summary>
    /// Tabelle in ECP zur Auswahl des ValteVel-Systems.
    ///</summary>
    public class ValteVelSystem : UserControl {

        #region public event delegates

        /// <summary>
        /// Erzeugt, wenn das Control auf das neue System umgestellt wird, aber noch als Werte vorhanden sind.
        /// </summary>
        public event EventHandler SelectedSystemChanging;

        /// <summary>
        /// Erzeugt, wenn das Control auf ein neues System umgestellt wurde.
        /// </summary>
        public event EventHandler SelectedSystemChanged;

        /// <summary>
        /// Erzeugt, wenn das Control auf die IsSummerCompensation-Eigenschaft umgestellt wird.
        /// </summary>
        public event EventHandler SummerCompensationUsedChanged;

            /// <summary>
            /// Erzeugt, wenn das Control auf die IsWinterCompensation-Eigenschaft umgestellt wird.
            /// </summary>
        public event EventHandler WinterCompensationUsedChanged;

            /// <summary>
            /// Erzeugt, wenn das Control auf die IsNightPurge-Eigenschaft umgestellt wird.
            /// </summary>
        public event EventHandler NightPurgeUsedChanged;

            /// <summary>
            /// Erzeugt, wenn das Control auf die neue IsAirQualityUsed-Eigenschaft umgestellt wird.
            /// </summary>
        public event EventHandler AirQualityUsedChanged;

        #endregion public event delegates

        #region controls

            /// <summary>
            /// Zentrale Tabelle
            /// </summary>
        protected HtmlTable tblValteVelSystem;

            /// <summary>
            /// Gruppenlabel System
            /// </summary>
        protected Label lGruppeSystem;

            /// <summary>
            /// Infolabel
            /// </summary>
        protected Label lInfo;

            /// <summary>
            /// TR-Row System 1
            /// </summary>
        protected HtmlTableRow trGruppeSystem1;

            /// <summary>
            /// Label System Heating
            /// </summary>
        protected Label lSystemHeating;

            /// <summary>
            /// Label System Cooling
            /// </summary>
        protected Label lSystemCooling;

            /// <summary>
            /// TR-Row System 2
            /// </summary>
        protected HtmlTableRow trGruppeSystem2;

             /// <summary>
             /// Label Primäres System
             /// </summary>
        protected Label lPrimSystem;
      
            /// <summary>
            /// DDL primäres Heizsystem
            /// </summary>
        protected DropDownList ddlValteVelSystemPrimHeating;

            /// <summary>
            /// DDL primäres Kuehlsystem
            /// </summary>
        protected DropDownList ddlValteVelSystemPrimCooling;

             /// <summary>
             /// TR-Row System 3
             /// </summary>
        protected HtmlTableRow trGruppeSystem3;

             /// <summary>
             /// Label Sekundäres System
             /// </summary>
        protected Label lSecSystem;

             /// <summary>
             /// DDL sekundäres Heizsystem
             /// </summary>
        protected DropDownList ddlValteVelSystemSecHeating;

             /// <summary>
             /// DDL sekundäres Kuehlsystem
             /// </summary>
        protected DropDownList ddlValteVelSystemSecCooling;

             /// <summary>
             /// TR-Row "Summer compensation"
             /// </summary>
        protected HtmlTableRow trSommerkompensation;

             /// <summary>
             /// cbSommerkompensation
             /// </summary>
        protected CheckBox cbSommerkompensation;

             /// <summary>
             /// TR-Row "Winter compensation"
             /// </summary>
        protected HtmlTableRow trWinterkompensation;

             /// <summary>
             /// cbWinterkompensation
             /// </summary>
        protected CheckBox cbWinterkompensation;

             /// <summary>
             /// TR-Row "Night Purge"
             /// </summary>
        protected HtmlTableRow trNachtkuehlung;

             /// <summary>
             /// cbNachtkuehlung
             /// </summary>
        protected CheckBox cbNachtkuehlung;

             /// <summary>
             /// TR-Row "Air Quality"
             /// </summary>
        protected HtmlTableRow trLuftqualitaet;

             /// <summary>
             /// cbLuftqualitaet
             /// </summary>
        protected CheckBox cbLuftqualitaet;

             /// <summary>
             /// Checkbox von Economizer
             /// </summary>
        protected CheckBox cbEconomizer;
      
        #endregion controls

        #region properties

        #region business properties

            /// <summary>
            /// Selected Space Comfort Controller value of the current control.
            /// </summary>
        internal byte SelectedValue {
            // The value is computed from all four current dropdown selections on every read, so it
            // reflects the latest changes in the same request.
            get {
                return BusinessEnums.ToSpaceComfortControllerFunction(EnvironmentHelper.Application.SCCFunctionsFile, EnvironmentHelper.Session.CurrentFilter, this.ddlValteVelSystemPrimHeating.SelectedValue, this.ddlValteVelSystemPrimCooling.SelectedValue, this.ddlValteVelSystemSecHeating.SelectedValue, this.ddlValteVelSystemSecCooling.SelectedValue);
            }
        }

        #endregion business properties

        #region control properties

            /// <summary>
            /// Addresses the control itself.
            /// </summary>
        internal HtmlTable TblValteVelSystem {
            get {
                return this.tblValteVelSystem;
            }
        }

        #endregion control properties

        #region plugin properties

            /// <summary>
            /// List with row IDs to ignore.
            /// </summary>
        internal List<string> IgnoreRows {
            get {
                // A new empty list is returned on every access, so anything added to it is lost.
                return new List<string>();
            }
        }

        #endregion plugin properties

        #region private properties

            /// <summary>
            /// This flag is kept in ViewState so it survives postbacks. Later dropdown changes that
            /// rebind the data therefore still apply the preconfiguration lock. It defaults to
            /// false when the flag is missing or not a bool.
            /// </summary>
            private bool CallFromSpaceComfortController {
                get {
                    bool returnValue = false;
                    object objectValue = this.ViewState["ValteVelSystem_CallFromSpaceComfortController"];
                    if (objectValue != null && objectValue is bool) {
                        returnValue = (bool)objectValue;
                    }
                    return returnValue;
                }
                set {
                    this.ViewState["ValteVelSystem_CallFromSpaceComfortController"] = value;
                }
            }

        #endregion private properties

        #region public properties

            /// <summary>
            /// Getter only access to checked state of cbSommerkompensation.
            /// </summary>
        public bool IsSummerCompensationUsed {
            get {
                return this.cbSommerkompensation.Checked;
            }
        }

            /// <summary>
            /// Getter only access to checked state of cbWinterkompensation.
            /// </summary>
        public bool IsWinterCompensationUsed {
            get {
                return this.cbWinterkompensation.Checked;
            }
        }

            /// <summary>
            /// Getter only access to checked state of cbNachtkuehlung.
            /// </summary>
        public bool IsNightPurgeUsed {
            get {
                return this.cbNachtkuehlung.Checked;
            }
        }

            /// <summary>
            /// Getter only access to checked state of cbLuftqualitaet.
            /// </summary>
        public bool IsAirQualityUsed {
            get {
                return this.cbLuftqualitaet.Checked;
            }
        }

            /// <summary>
            /// Getter only access to checked state of cbEconomizer.
            /// </summary>
        public bool IsEconomizerUsed {
            get {
                return this.cbEconomizer.Checked;
            }
        }

        #endregion public properties

        #endregion properties
        
        #region public and internal methods

            /// <summary>
            /// Language initialization of the control
            /// </summary>
            /// <param name="headerCaption">Caption of header</param>
            /// <param name="infoCaption">Caption of info</param>
        internal void InitLanguage(string headerCaption, string infoCaption) {
            this.lGruppeSystem.Text = headerCaption;
            // Two non-breaking spaces separate the header from the info label. Text is not
            // HTML-encoded by Label, so the entity renders as spaces.
            this.lGruppeSystem.Text += "&nbsp;&nbsp;";
            this.lInfo.Text = infoCaption;
            this.lSystemHeating.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
            this.lSystemCooling.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
            this.lPrimSystem.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("162", true), "");
            this.lSecSystem.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("163", true), "");
            LanguageManager.InitLanguageOfControl(this.ddlValteVelSystemPrimHeating, BusinessEnums.PlugInType.SpaceComfortController);
            // Only the primary heating list gets the general plug-in initialization. The other
            // three lists are filtered by the current primary selections, so they must be built in
            // this order: primary cooling, then secondary heating, then secondary cooling.
            this.InitSystemDDL(this.ddlValteVelSystemPrimCooling, true);
            this.InitSystemDDL(this.ddlValteVelSystemSecHeating, false);
            this.InitSystemDDL(this.ddlValteVelSystemSecCooling, false);
            this.cbSommerkompensation.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("75", true), "");
            this.cbWinterkompensation.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("74", true), "");
            this.cbNachtkuehlung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("169", true), "");
            this.cbLuftqualitaet.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("170", true), "");
            this.cbEconomizer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("171", true), "");
        }

            /// <summary>
            /// Initializes the DDL of System with binding data.
            /// </summary>
            /// <param name="ddl">DDL control to bind data</param>
            /// <param name="onlyPrimHeating">Binding for only primHeating.</param>
        private void InitSystemDDL(DropDownList ddl, bool onlyPrimHeating) {
            BusinessEnums.PlugInType currentPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
            // The session plug-in type is switched for the lookup and restored in finally, so
            // later code in the same request still sees the caller's type even if initialization
            // throws.
            EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.SpaceComfortController;
            try {
                if (onlyPrimHeating) {
                    // Primary cooling entries depend only on the primary heating value, for
                    // example "6".
                    LanguageManager.InitLanguageOfControl(ddl, false, "dependencyFromPrimHeating", this.ddlValteVelSystemPrimHeating.SelectedValue);
                } else {
                    // Secondary entries depend on both primary values joined with a dot, for
                    // example "6" and "106" give the key "6.106".
                    LanguageManager.InitLanguageOfControl(ddl, false, "dependencyFromHeatingCooling", this.ddlValteVelSystemPrimHeating.SelectedValue + "." + this.ddlValteVelSystemPrimCooling.SelectedValue);
                }
            } finally {
                EnvironmentHelper.Session.CurrentPlugInType = currentPlugInType;
            }
        }

            /// <summary>
            /// Binding of the data of the control to current values.
            /// </summary>
            /// <param name="value">Value of binding</param>
            /// <param name="bindAfterDeviceSave">True, wenn per Neu-Einlesung auf dem Gerät per PlugIn gerufen wird. Dann bitte SCC-Businsess frisch lesen.</param>
        internal void BindData(string value, bool bindAfterDeviceSave) {
            List<string> systems = BusinessEnums.ToSpaceComfortControllerSystem(EnvironmentHelper.Application.SCCFunctionsFile, EnvironmentHelper.Session.CurrentFilter, value);
            // If the value maps to no systems, nothing is selected and the additional data is not
            // bound, so the checkboxes keep whatever state they had before.
            if (systems.Count > 0) {
                WebUtilities.SelectValue(this.ddlValteVelSystemPrimHeating, systems[0]);
                // Each dependent list is rebuilt before its value is selected, because its items
                // depend on the lists above it. Selecting before rebuilding would look up the
                // value in the old item set.
                this.InitSystemDDL(this.ddlValteVelSystemPrimCooling, true);
                // BindData indexes systems[1] to systems[3] once the list is not empty, so
                // ToSpaceComfortControllerSystem must return either no entries or at least four. A
                // shorter, non-empty list throws here.
                WebUtilities.SelectValue(this.ddlValteVelSystemPrimCooling, systems[1]);
                this.InitSystemDDL(this.ddlValteVelSystemSecHeating, false);
                WebUtilities.SelectValue(this.ddlValteVelSystemSecHeating, systems[2]);
                this.InitSystemDDL(this.ddlValteVelSystemSecCooling, false);
                WebUtilities.SelectValue(this.ddlValteVelSystemSecCooling, systems[3]);

                this.BindAdditionalData(false, bindAfterDeviceSave);
            }
        }

            /// <summary>
            /// Binding of the data of the control to valid values.
            /// </summary>
            /// <param name="value">Value of binding</param>
        internal void BindData(string value, BusinessEnums.DataAccess accessPermission) {
            // The flag must be set before binding, because BindAdditionalData reads it.
            this.CallFromSpaceComfortController = true;
            this.BindData(value, false);
            // Access permissions are applied after binding, so they override the enabled state
            // that binding set on the dropdowns.
            this.InitControlAccessPermission(accessPermission);
        }

        #endregion public and internal methods

        #region private methods

        #region events

            /// <summary>
            /// creates all subsequent events, which are connected with SelectedSystem control.
            /// </summary>
        private void DoSystemSelectedIndexChanged() {
            // Listeners to SelectedSystemChanging still see the old checkbox states. Those states
            // are rebound afterwards, and then SelectedSystemChanged fires.
            if (this.SelectedSystemChanging != null) {
                this.SelectedSystemChanging(this, new EventArgs());
            }
            // doFetchECFEntities is true here, so the function entities for the newly selected
            // system are loaded before permissions are evaluated.
            this.BindAdditionalData(true, false);
            if (this.SelectedSystemChanged != null) {
                this.SelectedSystemChanged(this, new EventArgs());
            }
        }

        #endregion events

            /// <summary>
            /// Binding additional data of the control dependend from system.
            /// </summary>
        private void BindAdditionalData(bool doFetchECFEntities, bool bindAfterDeviceSave) {
            // For TechOEM, all four function checkboxes are cleared and locked, and the business
            // object is never read. The economizer checkbox is left as it was.
            if (BusinessEnums.IsEqualTo(this.SelectedValue, BusinessEnums.SpaceComfortControllerFunction.UserDefined)) {
                // The chained assignment sets Checked to false first, and then Enabled takes that
                // same false value.
                this.cbSommerkompensation.Enabled = this.cbSommerkompensation.Checked = false;
                this.cbWinterkompensation.Enabled = this.cbWinterkompensation.Checked = false;
                this.cbNachtkuehlung.Enabled = this.cbNachtkuehlung.Checked = false;
                this.cbLuftqualitaet.Enabled = this.cbLuftqualitaet.Checked = false;
            } else {
                SpaceComfortControllerConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as SpaceComfortControllerConfigurationBusiness;
                // If the session's current business object is not a space comfort controller
                // configuration, the code falls back to a cached controller. It uses the cache
                // only after a system change or a device reload. Otherwise, or if nothing is
                // cached, it fetches a fresh one and caches it.
                if (currentBO == null) {
                    if (doFetchECFEntities || bindAfterDeviceSave) {
                        currentBO = EnvironmentHelper.Session.CurrentSpaceComfortController;
                    }
                    if (currentBO == null) {
                        currentBO = EnvironmentHelper.GetSpaceComfortController();
                        EnvironmentHelper.Session.CurrentSpaceComfortController = currentBO;
                    }
                }
                // If no business object can be obtained, the checkboxes keep their previous
                // enabled and checked state.
                if (currentBO != null) {
                    if (doFetchECFEntities) {
                        this.FetchValteVelFunctionEntitiesNVs(currentBO);
                    }
                    // The checkboxes are re-enabled before the access permissions are applied, so
                    // a previous TechOEM lock does not persist. The later steps can only narrow
                    // this state.
                    this.cbSommerkompensation.Enabled = true;
                    this.cbWinterkompensation.Enabled = true;
                    this.cbNachtkuehlung.Enabled = true;
                    this.cbLuftqualitaet.Enabled = true;
                    this.InitFunctionRelatedControlsAccessPermission(currentBO);
                    // A checked state is taken from the business object only when the matching
                    // value is available. Otherwise the checkbox keeps the state it had from the
                    // postback.
                    if (currentBO.UCPTsummerComp_Max_Offset_IsAvailable) {
                        this.cbSommerkompensation.Checked = currentBO.IsSummerCompensationUsed;
                    }
                    if (currentBO.UCPTwinterComp_Max_Offset_IsAvailable) {
                        this.cbWinterkompensation.Checked = currentBO.IsWinterCompensationUsed;
                    }
                    if (currentBO.UCPTnightPrgMode_IsAvailable) {
                        this.cbNachtkuehlung.Checked = currentBO.IsNightPurgeUsed;
                    }
                    if (currentBO.UCPTairQualMode_IsAvailable) {
                        this.cbLuftqualitaet.Checked = currentBO.IsAirQualityUsed;
                    }
                    this.cbEconomizer.Checked = currentBO.IsEconomizerEnabled;
                    // The economizer checkbox is shown only when it is enabled on the business
                    // object, so it works as a read-only indicator.
                    this.cbEconomizer.Visible = this.cbEconomizer.Checked;
                    // Preconfigured functions lock the four checkboxes, but only when binding came
                    // from the space comfort controller path, which sets the ViewState flag.
                    // Otherwise the function entities decide.
                    if (this.CallFromSpaceComfortController && BusinessUtilities.IsValteVelFunctionPreconfigured(EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Session.CurrentPlugInType)) {
                        this.cbSommerkompensation.Enabled = false;
                        this.cbWinterkompensation.Enabled = false;
                        this.cbNachtkuehlung.Enabled = false;
                        this.cbLuftqualitaet.Enabled = false;
                    } else {
                        this.InitControlsFunctionRelatedAccess(currentBO);
                    }
                }
            }
        }

            /// <summary>
            /// Loads ValteVelFunctionEntities from application section and assignes them to business object.
            /// So the access controls of the business object are initialized.
            /// </summary>
            /// <param name="currentBO">Current business object of plug-in.</param>
        private void FetchValteVelFunctionEntitiesNVs(SpaceComfortControllerConfigurationBusiness currentBO) {
            // As in InitSystemDDL, the session plug-in type is swapped only while the function
            // entities are fetched and is always restored afterwards.
            BusinessEnums.PlugInType storedPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
            try {
                // Load for this control especially the correct PlugIn section
                EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.SpaceComfortController;

                // Transfer current ECFE Nvs to ECFE Entities and there to NVs
                BusinessUtilities.ChangeToNVTypes(
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(this.SelectedValue, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter),
                    currentBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

            } finally {
                EnvironmentHelper.Session.CurrentPlugInType = storedPlugInType;
            }
        }

            /// <summary>
            /// Setting the access permissions of all controls of the control.
            /// </summary>
            /// <param name="accessPermission">general access permission</param>
        private void InitControlAccessPermission(BusinessEnums.DataAccess accessPermission) {
            WebUtilities.InitControlAccessPermission(this.ddlValteVelSystemPrimHeating, accessPermission);
            // The table rows follow the visibility of the primary heating list, which has just
            // received its permission.
            WebUtilities.InitControlAccessPermission(this.trGruppeSystem1, this.ddlValteVelSystemPrimHeating);
            WebUtilities.InitControlAccessPermission(this.trGruppeSystem2, this.ddlValteVelSystemPrimHeating);
            WebUtilities.InitControlAccessPermission(this.trGruppeSystem3, this.ddlValteVelSystemPrimHeating);
            WebUtilities.InitControlAccessPermission(this.ddlValteVelSystemPrimCooling, accessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlValteVelSystemSecHeating, accessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlValteVelSystemSecCooling, accessPermission);
            // Preconfiguration can only disable the lists further. If the permission already
            // disabled them, they stay disabled.
            if (this.ddlValteVelSystemPrimHeating.Enabled) {
                bool enabled = !BusinessUtilities.IsValteVelFunctionPreconfigured(EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Session.CurrentPlugInType);
                this.ddlValteVelSystemPrimHeating.Enabled = this.ddlValteVelSystemPrimCooling.Enabled = this.ddlValteVelSystemSecHeating.Enabled = this.ddlValteVelSystemSecCooling.Enabled = enabled;
            }
        }

         /// <summary>
         /// Sets the access rights of function related controls
         /// </summary>
         /// <param name="currentBO">BusinessObject to get access priviledges of function related controls</param>
        private void InitFunctionRelatedControlsAccessPermission(SpaceComfortControllerConfigurationBusiness currentBO) {
            WebUtilities.InitControlAccessPermission(this.cbSommerkompensation, currentBO.UCPTsummerComp_Max_Offset_AccessPermission);
            // Each row is hidden or shown according to its checkbox, so this runs after the
            // checkbox's own permission is set.
            WebUtilities.InitControlAccessPermission(this.trSommerkompensation, WebUtilities.IsVisibleByAccessPermission(this.cbSommerkompensation));
            WebUtilities.InitControlAccessPermission(this.cbWinterkompensation, currentBO.UCPTwinterComp_Max_Offset_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.trWinterkompensation, WebUtilities.IsVisibleByAccessPermission(this.cbWinterkompensation));
            WebUtilities.InitControlAccessPermission(this.cbNachtkuehlung, currentBO.UCPTnightPrgMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.trNachtkuehlung, WebUtilities.IsVisibleByAccessPermission(this.cbNachtkuehlung));
            WebUtilities.InitControlAccessPermission(this.cbLuftqualitaet, currentBO.UCPTairQualMode_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.trLuftqualitaet, WebUtilities.IsVisibleByAccessPermission(this.cbLuftqualitaet));

        }

          /// <summary>
          /// Sets the access rights of further controls
          /// </summary>
          /// <param name="currentBO">BusinessObject to get access priviledges of function related controls</param>
        private void InitControlsFunctionRelatedAccess(SpaceComfortControllerConfigurationBusiness currentBO) {
            // Each step can only keep or remove the enabled state. Summer compensation also
            // requires a cooling system, and winter compensation requires a heating system.
            if (this.cbSommerkompensation.Enabled) {
                this.cbSommerkompensation.Enabled = currentBO.UCPTsummerComp_Max_Offset_FunctionEntity.AccessEnabled;
                if (this.cbSommerkompensation.Enabled) {
                    this.cbSommerkompensation.Enabled = currentBO.IsCoolingSystem;
                }
            }
            if (this.cbWinterkompensation.Enabled) {
                this.cbWinterkompensation.Enabled = currentBO.UCPTwinterComp_Max_Offset_FunctionEntity.AccessEnabled;
                if (this.cbWinterkompensation.Enabled) {
                    this.cbWinterkompensation.Enabled = currentBO.IsHeatingSystem;
                }
            }
            if (this.cbNachtkuehlung.Enabled) {
                this.cbNachtkuehlung.Enabled = currentBO.UCPTnightPrgMode_FunctionEntity.AccessEnabled;
            }
            if (this.cbLuftqualitaet.Enabled) {
                this.cbLuftqualitaet.Enabled = currentBO.UCPTairQualMode_FunctionEntity.AccessEnabled;
            }
        }

        #endregion private methods

        #region eventhandler

            /// <summary>
            /// Handles the page_load event of the control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
        protected void Page_Load(object sender, EventArgs e) {
        }

            /// <summary>
            /// Handles the SelectedIndexChanged-event of the ddlValteVelSystemPrimHeating control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
        protected void ddlValteVelSystemPrimHeating_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Changing primary heating rebuilds all three dependent lists. Changing primary
                // cooling rebuilds only the two secondary lists.
                this.InitSystemDDL(this.ddlValteVelSystemPrimCooling, true);
                this.InitSystemDDL(this.ddlValteVelSystemSecHeating, false);
                this.InitSystemDDL(this.ddlValteVelSystemSecCooling, false);
                this.DoSystemSelectedIndexChanged();
            } catch (Exception ex) {
                // Errors are shown to the user in a dialog and are not rethrown, so the postback
                // completes with whatever state had been reached before the error.
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

            /// <summary>
            /// Handles the SelectedIndexChanged-event of the ddlValteVelSystemPrimCooling control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
        protected void ddlValteVelSystemPrimCooling_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                this.InitSystemDDL(this.ddlValteVelSystemSecHeating, false);
                this.InitSystemDDL(this.ddlValteVelSystemSecCooling, false);
                this.DoSystemSelectedIndexChanged();
            } catch (Exception ex) {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

            /// <summary>
            /// Handles the SelectedIndexChanged-event of the ddlValteVelSystemSecHeating control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
        protected void ddlValteVelSystemSecHeating_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // For these primary pairs, the secondary cooling value follows the secondary
                // heating value. "255" stays "255", and any other value becomes "105".
                if (BusinessUtilities.In(this.ddlValteVelSystemPrimHeating.SelectedValue, "6", "7", "8", "9") && BusinessUtilities.In(this.ddlValteVelSystemPrimCooling.SelectedValue, "106", "107", "108", "109")) {
                    WebUtilities.SelectValue(this.ddlValteVelSystemSecCooling, this.ddlValteVelSystemSecHeating.SelectedValue.Equals("255") ? "255" : "105");
                }
                this.DoSystemSelectedIndexChanged();
            } catch (Exception ex) {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

            /// <summary>
            /// Handles the SelectedIndexChanged-event of the ddlValteVelSystemSecCooling control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
         protected void ddlValteVelSystemSecCooling_SelectedIndexChanged(object sender, EventArgs e) {
             try {
                 // For certain primary pairs and secondary cooling values, secondary heating is
                 // forced to "255". For the other listed pairs, secondary heating mirrors
                 // secondary cooling: "255" stays, and any other value becomes "5".
                 if (this.ddlValteVelSystemPrimHeating.SelectedValue.Equals("6") && this.ddlValteVelSystemPrimCooling.SelectedValue.Equals("106") && !this.ddlValteVelSystemSecCooling.SelectedValue.Equals("105") ||
                    this.ddlValteVelSystemPrimHeating.SelectedValue.Equals("9") && this.ddlValteVelSystemPrimCooling.SelectedValue.Equals("109") && this.ddlValteVelSystemSecCooling.SelectedValue.Equals("101")) {
                     WebUtilities.SelectValue(this.ddlValteVelSystemSecHeating, "255");
                 } else if (BusinessUtilities.In(this.ddlValteVelSystemPrimHeating.SelectedValue, "6", "7", "8", "9") && BusinessUtilities.In(this.ddlValteVelSystemPrimCooling.SelectedValue, "106", "107", "108", "109")) {
                     WebUtilities.SelectValue(this.ddlValteVelSystemSecHeating, this.ddlValteVelSystemSecCooling.SelectedValue.Equals("255") ? "255" : "5");
                 }
                 this.DoSystemSelectedIndexChanged();
             } catch (Exception ex) {
                 Dialog.InfoBox(this.Page, ex.Message);
             }
         }

            /// <summary>
            /// Handles the CheckedChanged-event of the cbSommerkompensation control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
         protected void cbSommerkompensation_CheckedChanged(object sender, EventArgs e) {
             try {
                 if (this.SummerCompensationUsedChanged != null) {
                     this.SummerCompensationUsedChanged(this, new EventArgs());
                 }
             } catch (Exception ex) {
                 Dialog.InfoBox(this.Page, ex.Message);
             }
         }

            /// <summary>
            /// Handles the CheckedChanged-event of the cbWinterkompensation control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
         protected void cbWinterkompensation_CheckedChanged(object sender, EventArgs e) {
             try {
                if (this.WinterCompensationUsedChanged != null) {
                    this.WinterCompensationUsedChanged(this, new EventArgs());
                }
             } catch (Exception ex) {
                Dialog.InfoBox(this.Page, ex.Message);
            }
         }

            /// <summary>
            /// Handles the CheckedChanged-event of the cbNachtkuehlung control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
         protected void cbNachtkuehlung_CheckedChanged(object sender, EventArgs e) {
             try {
                 if (this.NightPurgeUsedChanged != null) {
                     this.NightPurgeUsedChanged(this, new EventArgs());
                 }
             } catch (Exception ex) {
                 Dialog.InfoBox(this.Page, ex.Message);
             }
         }

            /// <summary>
            /// Handles the CheckedChanged-event of the cbLuftqualitaet control
            /// </summary>
            /// <param name="sender">The sender</param>
            /// <param name="e">Eventargs</param>
         protected void cbLuftqualitaet_CheckedChanged(object sender, EventArgs e) {
             try {
                 if (this.AirQualityUsedChanged != null) {
                     this.AirQualityUsedChanged(this, new EventArgs());
                 }
             } catch (Exception ex) {
                 Dialog.InfoBox(this.Page, ex.Message);
             }
         }

        #endregion eventhandler
    }
}
