/*
 * Binds a light-sensor business object held in session state to a tabbed form, and writes the
 * user's edits back to it. BindDataMain localizes the texts and then calls BindDataRefresh.
 * BindDataRefresh loads the object through LightSensorConfigurationBusiness.Get, stores what Get
 * returns in EnvironmentHelper, and calls BindData, which applies access permissions, fills the
 * controls and hides tabs. Save copies the control values into the object with SaveState,
 * validates it, writes it and logs every step to ucProtocol. BindData, SaveState and Save cast
 * EnvironmentHelper.Session.CurrentBusinessObject directly, so they expect BindDataRefresh to have
 * stored an object of the right type first; the event handlers use "as" and do nothing when it is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{
    public partial class LightSensorConfiguration : UserControl
    {
        #region Fields

        /// <summary>
        /// Set by the first ActiveTabChanged call on this instance; later calls reapply it instead
        /// of reading tcMain.ActiveTab again. ASP.NET builds a new control instance for each
        /// request, so it starts null on every postback.
        /// </summary>
        AjaxControlToolkit.TabPanel _activeTab;

        #endregion

        #region Events

        /// <summary>
        /// Raised by BindDataRefresh after the business object has been reloaded, with this control
        /// as sender.
        /// </summary>
        public event EventHandler UpdateSavePermission;

        #endregion

        #region Properties

        /// <summary>
        /// Kept in ViewState so it survives postbacks. A read with nothing stored builds the
        /// dictionary from tcMain.Tabs and caches it. Assigning null removes the entry, so the next
        /// read rebuilds it. InitTabsAccessPermission replaces it with the result of
        /// WebUtilities.HideTabs.
        /// </summary>
        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                string cSessionKey = "LightSensorConfiguration_CopyDataGroups";

                Dictionary<string, string> copyDataGroups;

                // The type test is false both for a missing entry (null) and for a value of
                // another type, and either case rebuilds the dictionary from the current tabs.
                if (ViewState[cSessionKey] is Dictionary<string, string>)
                    copyDataGroups = (Dictionary<string, string>)ViewState[cSessionKey];
                else
                {
                    copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    ViewState[cSessionKey] = copyDataGroups;
                }

                return copyDataGroups;
            }
            set
            {
                // Must match the getter's key, or reads and writes would go to different ViewState
                // entries.
                string cSessionKey = "LightSensorConfiguration_CopyDataGroups";
                if (value == null)
                    ViewState.Remove(cSessionKey);
                else
                    ViewState[cSessionKey] = value;
            }
        }

        #endregion

        #region Member

        /// <summary>
        /// With initItemsFilter true, the state bar is also rebound and shown only if its BindData
        /// returns true. BindDataMain passes false because BindDataRefresh rebinds the state bar
        /// itself.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {
            // Drops the cached groups so the next read of CopyDataGroups rebuilds them from
            // tcMain.Tabs instead of returning an older dictionary.
            CopyDataGroups = null;

            if (initItemsFilter)
                ucStateBar.Visible = ucStateBar.BindData();

            // The protocol control receives the result of localizing tcMain, so the tab container
            // is localized before the protocol is.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

            // The function control is localized with the header text of its own tab.
            ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

            #region Gruppe NV - Senden nur
            lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
            // The spaces are appended after the assignment above; swapping the two lines would
            // lose them, because assigning Text overwrites it.
            lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";

            cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
            lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true), "");
            lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
            #endregion

            #region Gruppe Wertaenderung, wann senden
            lGruppeWertaenderungSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
            lGruppeWertaenderungSenden.Text += "&nbsp;&nbsp;";

            lHelligkeitsdifferenz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
            lHelligkeitsdifferenzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("48", true), "");
            #endregion
        }

        /// <summary>
        /// First-load entry point: logs PlugInStarted, localizes without rebinding the state bar,
        /// then reloads all data.
        /// </summary>
        internal void BindDataMain()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
            ucProtocol.BindData();

            InitLanguage(false);
            BindDataRefresh();
        }

        /// <summary>
        /// The protocol is logged as StartReading before the load and ReadingCompleted after it.
        /// Each UpdateProtocol is followed by ucProtocol.BindData so that the displayed log
        /// includes the new entry.
        /// </summary>
        internal void BindDataRefresh()
        {
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
            ucProtocol.BindData();

            // The application and session tech objects go into Get by ref. The lines after the
            // call store whatever Get leaves in them, along with the discrepancy state and the
            // filter, back into EnvironmentHelper, so later calls start from those values.
            object baseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
            object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
            String currentFilter = String.Empty;

            EnvironmentHelper.Session.CurrentBusinessObject = LightSensorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData,
                ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref currentFilter, EnvironmentHelper.Session.LoggedUser);

            EnvironmentHelper.Application.CurrentBaseTechApplication = baseTechApplication;
            EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = currentFilter;

            // Runs over tcMain's controls before BindData sets visibility on individual rows and
            // tabs from the access permissions.
            WebUtilities.InitControlsVisibility(tcMain.Controls);

            ucStateBar.Visible = ucStateBar.BindData();

            // The null check skips raising the event when no handler is attached.
            if (UpdateSavePermission != null)
                UpdateSavePermission(this, new EventArgs());

            BindData(true);

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
            ucProtocol.BindData();
        }

        /// <summary>
        /// Used for reload and import with processBrokenRules true, and by Save with false. Control
        /// permissions are set before values because BindFunctionRelatedData and its helpers read
        /// the Enabled states that step produces. The function control is bound only when the
        /// object reports UCPTconfigState as available.
        /// </summary>
        void BindData(bool processBrokenRules)
        {
            LightSensorConfigurationBusiness currentBO = (LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            InitFunctionRelatedControlsAccessPermission(currentBO);
            BindFunctionRelatedData();

            InitTabsAccessPermission();

            if (processBrokenRules)
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);

            if (currentBO.UCPTconfigState_IsAvailable)
                ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
        }

        void BindFunctionRelatedData()
        {
            LightSensorConfigurationBusiness currentBO = (LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            #region Gruppe NV - Senden nur
            // Defaults of 60 and 10 apply when the property is not available; in that case the
            // checkbox's Checked state is left as it was.
            String value = "60";
            if (currentBO.NvoLsLuxLevel__SCPTmaxSendTime_IsAvailable)
            {
                value = Convert.ToString(currentBO.NvoLsLuxLevel__SCPTmaxSendTime);
                // Compares the two values as strings. If the stored value equals its NullValue,
                // the box is unchecked and BindNVSendenNach empties the textbox; any other value,
                // such as 120, checks the box and shows "120".
                cbNVSendenNach.Checked = !value.Equals(currentBO.NvoLsLuxLevel__SCPTmaxSendTime_NullValue.ToString());
            }
            BindNVSendenNach(value);

            value = "10";
            if (currentBO.NvoLsLuxLevel__SCPTminSendTime_IsAvailable)
            {
                value = Convert.ToString(currentBO.NvoLsLuxLevel__SCPTminSendTime);
                cbNVNichtOefterSenden.Checked = !value.Equals(currentBO.NvoLsLuxLevel__SCPTminSendTime_NullValue.ToString());
            }
            BindNVNichtOefterSenden(value);
            #endregion

            #region Gruppe Wertaenderung, wann senden
            // The textbox keeps its current text when the property is not available.
            if (currentBO.NvoLsLuxLevel__UCPTminDeltaLux_IsAvailable)
                txtHelligkeitsdifferenz.Text = Convert.ToString(currentBO.NvoLsLuxLevel__UCPTminDeltaLux);
            #endregion

            // Called last, so it narrows the Enabled states after the values have been written.
            InitControlsFunctionRelatedAccess(currentBO);
        }

        /// <summary>
        /// Only narrows access: each control is tested only while it is enabled, so one disabled by
        /// its permission stays disabled, and an enabled one is turned off when its function
        /// entity's AccessEnabled is false.
        /// </summary>
        void InitControlsFunctionRelatedAccess(LightSensorConfigurationBusiness currentBO)
        {
            #region Gruppe NV - Senden nur
            if (cbNVSendenNach.Enabled)
            {
                cbNVSendenNach.Enabled = currentBO.NvoLsLuxLevel__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
                // Rebinding with the textbox's own text keeps the entered value while recomputing
                // the textbox's state from the checkbox that was just changed.
                BindNVSendenNach(txtNVSendenNach.Text);
            }

            if (cbNVNichtOefterSenden.Enabled)
            {
                cbNVNichtOefterSenden.Enabled = currentBO.NvoLsLuxLevel__SCPTminSendTime_FunctionEntity.AccessEnabled;
                BindNVNichtOefterSenden(txtNVNichtOefterSenden.Text);
            }
            #endregion

            #region Gruppe Wertaenderung, wann senden
            if (txtHelligkeitsdifferenz.Enabled)
                txtHelligkeitsdifferenz.Enabled = currentBO.NvoLsLuxLevel__UCPTminDeltaLux_FunctionEntity.AccessEnabled;
            #endregion
        }

        /// <summary>
        /// Each value control gets its permission from the business object, and each table row then
        /// follows the control it holds.
        /// </summary>
        void InitFunctionRelatedControlsAccessPermission(LightSensorConfigurationBusiness currentBO)
        {
            #region Gruppe NV - Senden nur
            WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoLsLuxLevel__SCPTmaxSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, cbNVSendenNach);

            WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoLsLuxLevel__SCPTminSendTime_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, cbNVNichtOefterSenden);

            // The heading rows 1 and 4 stay visible if either checkbox is visible, for example
            // when only cbNVNichtOefterSenden is allowed.
            bool visible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach) || WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, visible);
            WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall4, visible);
            #endregion

            #region Gruppe Wertaenderung, wann senden
            WebUtilities.InitControlAccessPermission(txtHelligkeitsdifferenz, currentBO.NvoLsLuxLevel__UCPTminDeltaLux_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden1, txtHelligkeitsdifferenz);
            WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden2, txtHelligkeitsdifferenz);
            #endregion
        }

        void InitTabsAccessPermission()
        {
            // Clearing first means the session's hidden-tab list starts empty for this pass
            // instead of carrying tabs over from an earlier bind.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            #region Tab Allgemein/General
            // The function tab passes the function control's table and its IgnoreRows; tab 2 below
            // passes an empty ignore list.
            WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);
            #endregion

            #region Tab 2
            WebUtilities.InitTabsAccessPermission(t2, tbl2, new List<String>());
            #endregion

            // The first visible tab is made active before the tabs are hidden, and the result of
            // HideTabs becomes the new CopyDataGroups.
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Importiert die Werte, die in einem "parameter" stehen.
        /// XmlParameterImportDlg :  Tag "parameter"
        /// XmlParameterImportDlg :    Attribute "name" -> Name des Feldes (zB. "Binary")
        /// XmlParameterImportDlg :    Attribute "type" -> der Namespace (zB. "System.Int32")
        /// XmlParameterImportDlg :    Inhalt des Tags -> der Wert des Feldes (zB. "1")
        /// </summary>
        internal void BindData(IEnumerable<XElement> importParams)
        {
            // A null or empty sequence does nothing. Otherwise the values are imported into the
            // object, and its function entities are fetched again for the imported
            // UCPTconfigState, passing false where the selection handler passes true. The form is
            // then rebound with broken rules shown.
            if (importParams != null && importParams.Any())
            {
                LightSensorConfigurationBusiness currentBO = (LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

                XmlUtilities.ImportXMLValues(currentBO, importParams);

                ValteVelFunctionEntity.FetchValteVelFunctionEntities(currentBO.UCPTconfigState, false, currentBO,
                                        EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                BindData(true);
            }
        }

        /// <summary>
        /// Logs the copy result, then shows message key "34", or "35" if any entry failed. In the
        /// error case the protocol tab is activated as well.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            String message = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                message = "35";
            }

            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(message, true), ""));
        }

        /// <summary>
        /// The textbox takes its permission from the checkbox. An enabled textbox stays enabled
        /// only while the box is checked. An unchecked box always empties the text, whatever value
        /// is passed.
        /// </summary>
        void BindNVSendenNach(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);

            if (txtNVSendenNach.Enabled)
                txtNVSendenNach.Enabled = cbNVSendenNach.Checked;

            txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : String.Empty;
        }

        void BindNVNichtOefterSenden(String value)
        {
            WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, cbNVNichtOefterSenden);

            if (txtNVNichtOefterSenden.Enabled)
                txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked;

            txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : String.Empty;
        }

        /// <summary>
        /// Writes only the properties whose permission is Save. An unchecked box writes the
        /// property's NullValue. Convert.ToSingle and Convert.ToInt32 throw a FormatException for
        /// non-numeric text, and the exception reaches Save's caller.
        /// </summary>
        void SaveState()
        {
            LightSensorConfigurationBusiness currentBO = (LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // The selected value is converted with ToLightSensorFunction, the same conversion the
            // selection-change handler uses.
            if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTconfigState = BusinessEnums.ToLightSensorFunction(ucValteVelFunction.SelectedValue);

            #region Gruppe NV - Senden nur
            if (currentBO.NvoLsLuxLevel__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoLsLuxLevel__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToSingle(txtNVSendenNach.Text) : currentBO.NvoLsLuxLevel__SCPTmaxSendTime_NullValue;

            if (currentBO.NvoLsLuxLevel__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoLsLuxLevel__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToSingle(txtNVNichtOefterSenden.Text) : currentBO.NvoLsLuxLevel__SCPTminSendTime_NullValue;
            #endregion

            #region Gruppe Wertaenderung, wann senden
            if (currentBO.NvoLsLuxLevel__UCPTminDeltaLux_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.NvoLsLuxLevel__UCPTminDeltaLux = Convert.ToInt32(txtHelligkeitsdifferenz.Text);
            #endregion
        }

        /// <summary>
        /// Order: copy the values, validate, log StartWriting, write, log the written entities,
        /// then rebind without broken rules. When validation fails, nothing is written and
        /// StartWriting is never logged.
        /// </summary>
        internal void Save()
        {
            SaveState();

            if (!((LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                try
                {
                    // A failure in this rebind is ignored, so the validation exception below is
                    // the one the caller receives.
                    BindData(false);
                }
                catch { }

                throw new ValtevelFachException(
                               LanguageManager.ProcessMessage(((LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            try
            {
                // The session tech object is passed by ref, and whatever Save leaves in it is
                // stored back in the session.
                object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
                ((LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref baseTechSession);
                EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            }
            catch (Exception ex)
            {
                // The failure is logged and shown in the protocol before being rethrown. The
                // entity log and the final rebind are then skipped.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();

                throw ex;
            }

            LanguageManager.UpdateProtocol(((LightSensorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            BindData(false);
        }
        #endregion

        #region Eventhandler

        /// <summary>
        /// Runs on each request but only when the session holds this business type. It attaches
        /// scripts to the three textboxes by property name. The two send-time boxes also receive
        /// their Changed buttons, whose Click handlers below keep the two values apart. Errors are
        /// shown in an info box instead of propagating.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LightSensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LightSensorConfigurationBusiness;
                if (currentBO != null)
                {
                    #region Gruppe NV - Senden nur
                    WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoLsLuxLevel__SCPTmaxSendTime", true, Page, currentBO, false, bNVSendenNachChanged);
                    WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoLsLuxLevel__SCPTminSendTime", true, Page, currentBO, false, bNVNichtOefterSendenChanged);
                    #endregion

                    #region Gruppe Wertaenderung, wann senden
                    WebUtilities.GenerateScriptsTextBox(txtHelligkeitsdifferenz, "NvoLsLuxLevel__UCPTminDeltaLux", false, Page, currentBO);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        /// <summary>
        /// Event das die Sichtbarkeit der Registerkarten beim Aufrufen setzt.
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the first call on this instance reads tcMain.ActiveTab. If its ID is not
                // found (index -1), _activeTab stays null.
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
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
        {
            try
            {
                // Reapplies the permissions, then fetches the function entities for the newly
                // selected function.
                LightSensorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as LightSensorConfigurationBusiness;

                if (currentBO != null)
                {
                    InitFunctionRelatedControlsAccessPermission(currentBO);

                    Byte function = BusinessEnums.ToLightSensorFunction(ucValteVelFunction.SelectedValue);
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(function, true, currentBO,
                                            EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

                    // For function 255, only access is narrowed and the entered texts are kept;
                    // any other function reloads the values from the business object.
                    if (function.Equals((Byte)255))
                        InitControlsFunctionRelatedAccess(currentBO);
                    else
                        BindFunctionRelatedData();
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion

        #region Gruppe NV - Senden nur
        protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box fills in 60, the same default BindFunctionRelatedData uses;
                // unchecking empties the text.
                BindNVSendenNach("60");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbNVNichtOefterSenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box fills in 10, matching BindFunctionRelatedData's default.
                BindNVNichtOefterSenden("10");
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bNVNichtOefterSendenChanged_Click(object sender, EventArgs e)
        {
            try
            {
                // When both boxes are checked and the min value is not below the max value, min is
                // lowered to max minus 1. For example, min 60 with max 60 becomes 59. Non-numeric
                // text ends in the info box.
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked &&
                    Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1f);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bNVSendenNachChanged_Click(object sender, EventArgs e)
        {
            try
            {
                // The counterpart to the handler above: max is raised to min plus 1, so min 70
                // with max 60 sets max to 71.
                if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked &&
                    Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text))
                {
                    txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1f);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
    }
}
