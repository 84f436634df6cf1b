/*
 * Edits the occupancy sensor settings, laid out in tabs: a function selection, the on and off
 * presence commands, a hold time, an optional maximum send interval and a protocol tab.
 * BindDataMain sets the texts and calls BindDataRefresh. BindDataRefresh reads the business object
 * through OccupancySensorConfigurationBusiness.Get and stores it, with the updated application and
 * session objects, in EnvironmentHelper. BindData then applies control permissions, values, tab
 * visibility and broken rules. Save copies the values of fields the user may save back into that
 * business object, validates it, writes it and logs each stage to the protocol. Every method works
 * on the one business object kept in the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;


using zenneNor.Business;

namespace zenneNor
{
    public class OccupancySensorConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set only by tcMain_ActiveTabChanged while it is still null. After that, every tab change
        /// in the same request is forced back to this tab. As a plain field it is not kept across
        /// postbacks.
        /// </summary>
        private TabPanel _activeTab;

        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        protected TabContainer tcMain;
        protected TabPanel tValteVelFunction;
        protected ValteVelFunction ucValteVelFunction;
        protected TabPanel t2;
        protected HtmlTable tbl2;
        protected HtmlTableRow trGruppePraesenzbefehl1;
        protected Label lGruppePraesenzbefehl;
        protected HtmlTableRow trGruppePraesenzbefehl2;
        protected Label lPraesenzbefehlEinschalten;
        protected DropDownList ddlPraesenzbefehlEinschalten;
        protected HtmlTableRow trGruppePraesenzbefehl3;
        protected Label lPraesenzbefehlAusschalten;
        protected DropDownList ddlPraesenzbefehlAusschalten;
        protected HtmlTableRow trGruppePraesenzbefehl4;
        protected HtmlTableRow trGruppeHaltezeit1;
        protected Label lGruppeHaltezeit;
        protected HtmlTableRow trGruppeHaltezeit2;
        protected Label lHaltezeit;
        protected TextBox txtHaltezeit;
        protected Label lHaltezeitSufix;
        protected TabPanel t3;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeNVSendeintervall1;
        protected Label lGruppeNVSendeintervall;
        protected HtmlTableRow trGruppeNVSendeintervall2;
        protected CheckBox cbNVSendenNach;
        protected TextBox txtNVSendenNach;
        protected Label lNVSendenNachSufix;
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;

        /// <summary>
        /// Raised by BindDataRefresh after each reload, once the state bar is bound, and only when
        /// a handler is attached.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        /// <summary>
        /// Built lazily from tcMain.Tabs by ConvertTabsToDictionary on the first read, then cached
        /// in ViewState under a fixed key. Setting null removes the key so the next read rebuilds
        /// it. InitTabsAccessPermission overwrites it with the result of HideTabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                string key = "OccupancySensorConfiguration_CopyDataGroups";
                Dictionary<string, string> copyDataGroups = this.ViewState[key] as Dictionary<string, string>;
                if (copyDataGroups == null)
                {
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(this.tcMain.Tabs);
                    this.ViewState[key] = copyDataGroups;
                }
                return copyDataGroups;
            }
            set
            {
                string key = "OccupancySensorConfiguration_CopyDataGroups";
                if (value == null)
                {
                    this.ViewState.Remove(key);
                    return;
                }
                this.ViewState[key] = value;
            }
        }


        #region Interne Subs

        internal void InitLanguage(bool initItemsFilter)
        {
            // Clearing the cache makes the next read rebuild the groups from the tabs rather than
            // return the ViewState copy.
            CopyDataGroups = null;

            // BindDataMain passes false because BindDataRefresh binds the state bar itself right
            // afterwards.
            if (initItemsFilter)
                this.ucStateBar.Visible = this.ucStateBar.BindData();

            // Protocol
            this.ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            // Function
            this.ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);


            // The three group labels get two non-breaking spaces appended. Both time suffix labels
            // use message key "47" with the flag set.
            this.lGruppePraesenzbefehl.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "") + "&nbsp;&nbsp;";
            this.lPraesenzbefehlEinschalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), "");
            this.lPraesenzbefehlAusschalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), "");
            LanguageManager.InitLanguageOfControl(this.ddlPraesenzbefehlEinschalten, false);
            LanguageManager.InitLanguageOfControl(this.ddlPraesenzbefehlAusschalten, false);

            this.lGruppeHaltezeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), "") + "&nbsp;&nbsp;";
            this.lHaltezeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            this.lHaltezeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            this.lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "") + "&nbsp;&nbsp;";
            this.cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
            this.lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
        }


        /// <summary>
        /// Logs that the plug-in started, sets all texts without the state bar, then performs the
        /// first read.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            
            // Protocol
            this.ucProtocol.BindData();

            // Language
            this.InitLanguage(false);

            this.BindDataRefresh();
        }

        /// <summary>
        /// Between each protocol entry the protocol control is rebound so it shows the latest
        /// entry. The four ref values are written back to application and session state, so later
        /// calls (menu mode, header info, Save) use what Get returned.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            
            // Protocol
            this.ucProtocol.BindData();

            Object appSessionObj = EnvironmentHelper.Application.CurrentBaseTechApplication;
            Object sessionObj = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            string filter = string.Empty; 

            // Every other method casts this session value back to
            // OccupancySensorConfigurationBusiness.
            EnvironmentHelper.Session.CurrentBusinessObject = OccupancySensorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref appSessionObj, ref sessionObj, ref entitiesDiscrepanciesState, ref filter, EnvironmentHelper.Session.LoggedUser);

            //Handle (Effektive) Applications- und Session-Variablen
            EnvironmentHelper.Application.CurrentBaseTechApplication = appSessionObj;
            EnvironmentHelper.Session.CurrentBaseTechSession = sessionObj;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = filter;

            #region Control Visibility based

            WebUtilities.InitControlsVisibility(this.tcMain.Controls);
                  
            #endregion

            // StateBar
            this.ucStateBar.Visible = this.ucStateBar.BindData();

            if (this.UpdateSavePermission != null)
            {
                this.UpdateSavePermission(this, new EventArgs());
            }

            this.BindData(true);
            
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);

            // Protocol
            this.ucProtocol.BindData();
        }

        /// <summary>
        /// Permissions are applied before values, because InitControlsFunctionRelatedAccess can
        /// only narrow the Enabled state of controls left enabled here. Broken rules are shown only
        /// when processBrokenRules is true; Save passes false. The function control is bound last,
        /// and only when the config state is available.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {

            OccupancySensorConfigurationBusiness currentBO = (OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            #region Function Controls based

            // Permissions for UCPT[.]Config and Related Setting    
            this.InitFunctionRelatedControlsAccessPermission(currentBO);

            // Values for UCPT[.]Config and Setting    
            this.BindFunctionRelatedData();

            #endregion

            #region All other Tabs

            this.InitTabsAccessPermission();

            #endregion


            #region BrokenRules
            if (processBrokenRules)
                WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, this.ucProtocol);

            #endregion

            if (currentBO.UCPTconfigState_IsAvailable)
                ucValteVelFunction.BindData(System.Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
        }
        #endregion

        #region interne Binding-Methoden der Datenverwaltung

        /// <summary>
        /// Each control is written only when its value is available; otherwise it keeps what it
        /// held before. The send time starts as "60". When the value is available, its text
        /// replaces that default, and the checkbox is cleared exactly when the value equals
        /// NullValue. If the value is not available, the checkbox keeps its state and a checked box
        /// shows 60.
        /// </summary>
        private void BindFunctionRelatedData()
        {

            OccupancySensorConfigurationBusiness currentBO = (OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            string nvSendenNach = string.Empty;


            if (currentBO.UCPToccCmds_CmdOn_IsAvailable)
                    WebUtilities.SelectValue(this.ddlPraesenzbefehlEinschalten, Convert.ToString(currentBO.UCPToccCmds_CmdOn));

            if (currentBO.UCPToccCmds_CmdOff_IsAvailable)
                    WebUtilities.SelectValue(this.ddlPraesenzbefehlAusschalten, Convert.ToString(currentBO.UCPToccCmds_CmdOff));

            if (currentBO.SCPTholdTime_IsAvailable)
                this.txtHaltezeit.Text = Convert.ToString(currentBO.SCPTholdTime);

            nvSendenNach = "60";

            if (currentBO.NvoOsOccSensor__SCPTmaxSendTime_IsAvailable)
            {
                nvSendenNach = Convert.ToString(currentBO.NvoOsOccSensor__SCPTmaxSendTime);
                this.cbNVSendenNach.Checked = !nvSendenNach.Equals(currentBO.NvoOsOccSensor__SCPTmaxSendTime_NullValue.ToString());
            }

            this.BindNVSendenNach(nvSendenNach);



            this.InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Only ever disables: an enabled control takes its function entity's AccessEnabled, and a
        /// disabled one stays disabled. The send-time text box is then rebound with its own current
        /// text, so its state follows the checkbox.
        /// </summary>
        private void InitControlsFunctionRelatedAccess(OccupancySensorConfigurationBusiness currentBO)
        {


                if (this.ddlPraesenzbefehlEinschalten.Enabled)
                    this.ddlPraesenzbefehlEinschalten.Enabled = currentBO.UCPToccCmds_CmdOn_FunctionEntity.AccessEnabled;

                if (this.ddlPraesenzbefehlAusschalten.Enabled)
                    this.ddlPraesenzbefehlAusschalten.Enabled = currentBO.UCPToccCmds_CmdOff_FunctionEntity.AccessEnabled;

            if (this.txtHaltezeit.Enabled)
                this.txtHaltezeit.Enabled = currentBO.SCPTholdTime_FunctionEntity.AccessEnabled;

            if (this.cbNVSendenNach.Enabled)
            {
                this.cbNVSendenNach.Enabled = currentBO.NvoOsOccSensor__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                this.BindNVSendenNach(this.txtNVSendenNach.Text);
            }
        }

        /// <summary>
        /// Both presence-command group rows become visible when either dropdown is visible. The
        /// hold-time rows follow the hold-time text box, and the send-interval rows follow the
        /// checkbox.
        /// </summary>
        private void InitFunctionRelatedControlsAccessPermission(OccupancySensorConfigurationBusiness currentBO)
        {
            WebUtilities.InitControlAccessPermission(this.ddlPraesenzbefehlEinschalten, currentBO.UCPToccCmds_CmdOn_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.ddlPraesenzbefehlAusschalten, currentBO.UCPToccCmds_CmdOff_AccessPermission);
            Boolean visible4dllsBefehl = WebUtilities.IsVisibleByAccessPermission(this.ddlPraesenzbefehlEinschalten) || WebUtilities.IsVisibleByAccessPermission(this.ddlPraesenzbefehlAusschalten);
            WebUtilities.InitControlAccessPermission(this.trGruppePraesenzbefehl1, visible4dllsBefehl);
            WebUtilities.InitControlAccessPermission(this.trGruppePraesenzbefehl2, visible4dllsBefehl);
            WebUtilities.InitControlAccessPermission(this.trGruppePraesenzbefehl3, visible4dllsBefehl);
            WebUtilities.InitControlAccessPermission(this.trGruppePraesenzbefehl4, visible4dllsBefehl);

            WebUtilities.InitControlAccessPermission(this.txtHaltezeit, currentBO.SCPTholdTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit1, this.txtHaltezeit);
            WebUtilities.InitControlAccessPermission(this.trGruppeHaltezeit2, this.txtHaltezeit);

            WebUtilities.InitControlAccessPermission(this.cbNVSendenNach, currentBO.NvoOsOccSensor__SCPTmaxSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(this.trGruppeNVSendeintervall1, this.cbNVSendenNach);
            WebUtilities.InitControlAccessPermission(this.trGruppeNVSendeintervall2, this.cbNVSendenNach);            

        }
        
        /// <summary>
        /// Clears the session's list of hidden tabs before re-evaluating it. The two fixed tabs
        /// share an empty ignore list, while the function tab uses its control's own rows. The
        /// first visible tab is made active, and the HideTabs result becomes the copy groups that
        /// the copy view reads.
        /// </summary>
        private void InitTabsAccessPermission()
        {

            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
            List<string> ignoreRows = new List<string>();

            // Tabs für:
            WebUtilities.InitTabsAccessPermission(this.tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            WebUtilities.InitTabsAccessPermission(this.t2, this.tbl2, ignoreRows);
            WebUtilities.InitTabsAccessPermission(this.t3, this.tbl3, ignoreRows);


            WebUtilities.SetFirstVisibleTabAsActive(this.tcMain);

            this.CopyDataGroups = WebUtilities.HideTabs(this.tcMain);
        }
        #endregion

        #region interne Binding-Methoden für die Provider-Funktionen


        /// <summary>
        /// Null or empty input leaves everything unchanged. Imported values only reach the business
        /// object and the controls; nothing is written until Save.
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            if (!(importParams != null && importParams.Any()))
                return;

            OccupancySensorConfigurationBusiness currentBO = ((OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject);

            // ImportXMLValues()
            XmlUtilities.ImportXMLValues(currentBO, importParams);

            // ValteVelFunction Entities
            ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

            this.BindData(true);
        }

        /// <summary>
        /// Uses message key "34" by default. If the copied list contains errors, key "35" is used
        /// and the protocol tab is activated first.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);

            // Protocol
            this.ucProtocol.BindData();

            string messageKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(this.tcMain);

                messageKey = "35";
            }

            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageKey, true), ""));

        }

        /// <summary>
        /// The text box takes its permission from the checkbox and stays enabled only if it is
        /// still enabled and the box is checked. It shows the value when checked and is empty
        /// otherwise. For example, the checkbox handler passes "60": checking fills in 60, and
        /// unchecking clears the text.
        /// </summary>
        private void BindNVSendenNach(string value)
        {
            WebUtilities.InitControlAccessPermission(this.txtNVSendenNach, this.cbNVSendenNach);

            if (this.txtNVSendenNach.Enabled)
                this.txtNVSendenNach.Enabled = this.cbNVSendenNach.Checked;

            this.txtNVSendenNach.Text = this.cbNVSendenNach.Checked ? value : String.Empty;
        }

        #endregion

        #region Methoden für das Speichern

        /// <summary>
        /// Writes only the fields whose permission is Save. Both text boxes are parsed with
        /// Convert.ToInt32, which throws FormatException on empty or non-numeric text; that
        /// exception reaches the caller before anything is validated or written. An unchecked
        /// send-interval box stores NullValue.
        /// </summary>
        private void SaveState()
        {
            OccupancySensorConfigurationBusiness currentBO = (OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTconfigState = BusinessEnums.ToOccupancySensorFunction(this.ucValteVelFunction.SelectedValue);

            if (currentBO.UCPToccCmds_CmdOn_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPToccCmds_CmdOn = (byte)(int)BaseLNSEnums.ToOccup_T(this.ddlPraesenzbefehlEinschalten.SelectedValue);

            if (currentBO.UCPToccCmds_CmdOff_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPToccCmds_CmdOff = (byte)(int)BaseLNSEnums.ToOccup_T(this.ddlPraesenzbefehlAusschalten.SelectedValue);

            if (currentBO.SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.SCPTholdTime = Convert.ToInt32(this.txtHaltezeit.Text);

            if (currentBO.NvoOsOccSensor__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoOsOccSensor__SCPTmaxSendTime = this.cbNVSendenNach.Checked ? Convert.ToInt32(this.txtNVSendenNach.Text) : currentBO.NvoOsOccSensor__SCPTmaxSendTime_NullValue;

        }

        /// <summary>
        /// SaveState must run first so validation sees the edited values. When the business object
        /// is invalid, the controls are rebound without broken rules, any error from that rebind is
        /// ignored, and a ValtevelFachException carrying the broken-rule messages is thrown, so
        /// nothing is written. A failed write is logged to the protocol and rethrown. After a
        /// successful write, the written entities are logged and the controls rebound.
        /// </summary>
        internal void Save()
        {
            this.SaveState();

            if (!((OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try { BindData(false); }
                catch { }

                throw new ValtevelFachException(LanguageManager.ProcessMessage(((OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            // Protocol
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);

            this.ucProtocol.BindData();

            try
            {
                Object sessionObj = EnvironmentHelper.Session.CurrentBaseTechSession;

                ((OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref sessionObj);

                // The session object may be replaced by the write, so it is stored back like after
                // a read.
                EnvironmentHelper.Session.CurrentBaseTechSession = sessionObj;
            }
            catch(Exception ex)
            {
                // Protocol
                LanguageManager.UpdateProtocol(ex);
                
                this.ucProtocol.BindData();
                
                throw ex;
            }

            // Protocol
            LanguageManager.UpdateProtocol(((OccupancySensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            
            this.ucProtocol.BindData();


            this.BindData(false);
        }

        #endregion

        #region Events der UserControls

        /// <summary>
        /// Runs on every request. When the session holds a configuration business object, it
        /// registers numeric entry scripts for both text boxes under their field names; only the
        /// send-time box passes true.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {

                OccupancySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as OccupancySensorConfigurationBusiness;
                if (currentBO != null)
                {

                    

                    // NumericEntry

                    WebUtilities.GenerateScriptsTextBox(this.txtHaltezeit, "SCPTholdTime", false, this.Page, currentBO);
                    WebUtilities.GenerateScriptsTextBox(this.txtNVSendenNach, "NvoOsOccSensor__SCPTmaxSendTime", true, this.Page, currentBO);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }

        }

        protected void tcMain_ActiveTabChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (this._activeTab == null)
                {
                    int index = WebUtilities.GetTabIndex(this.tcMain, this.tcMain.ActiveTab.ID);
                    if (index > -1)
                    {
                        this._activeTab = this.tcMain.Tabs[index];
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
        /// Reapplies permissions, then converts the selected function to a state byte and fetches
        /// its entities with the flag set. For state 255 only the access states are reapplied; for
        /// any other state the values are rebound too.
        /// </summary>
        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, System.EventArgs e)
        {
            try
            {

                OccupancySensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as OccupancySensorConfigurationBusiness;
                if (currentBO != null)
                {
                    
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    byte state = BusinessEnums.ToOccupancySensorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(state, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
                    if (state.Equals((byte)255))
                    {
                        this.InitControlsFunctionRelatedAccess(currentBO);
                    }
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
        /// Passes "60", so checking the box starts the interval at 60 instead of the stored value.
        /// </summary>
        protected void cbNVSendenNach_CheckedChanged(object sender, System.EventArgs e)
        {

            try
            {

                this.BindNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }

        }
        #endregion

    }


}
