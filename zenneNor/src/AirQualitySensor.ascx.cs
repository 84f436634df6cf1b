/*
 * Hosts the air quality sensor plug-in page: it switches child user controls in and out of view
 * and routes menu and bottom-bar events to them. BindData sets up the configuration panel, menu,
 * bottom bar and header, then calls SwitchView, which hides every child, stops monitoring polling
 * and shows the view for the chosen action. For the three main panels the choice rests on the
 * session's CurrentCommandID, which the menu handlers set before switching; Get and Save dispatch
 * on that same value. The child-control handlers catch any exception and show its message in an
 * info box instead of letting it reach the page.
 */
using System;
using System.Web.UI;
using System.Configuration;

using zenneNor.Business;

namespace zenneNor
{
    public partial class AirQualitySensor : System.Web.UI.UserControl
    {
        #region Private Methods

        /// <summary>
        /// Stores the chosen language in the session before the menu is rebound and text is
        /// re-initialized, so those calls run after the session holds the new value; only the
        /// bottom bar and the three main panels get InitLanguage here, and the visible view does
        /// not change.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;//Set language of user.
            // Same menu binding as in BindData, repeated so the menu is rebuilt after the language
            // change; it gets the bottom bar's status, client and loader IDs plus the plug-in type
            // and current mode.
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.AirQualitySensor, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));//Init main menu of curent language.

            ucBottomActionBar.InitLanguage();
            ucAirQualitySensorConfiguration.InitLanguage(true);
            ucAirQualitySensorCalibration.InitLanguage();
            ucMonitoring.InitLanguage();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Initial binding: the configuration panel loads its data first, then the menu, bottom bar
        /// and header are bound, and SwitchView(None) picks the starting view from the session's
        /// current command ID.
        /// </summary>
        internal void BindData()
        {
            ucAirQualitySensorConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.AirQualitySensor, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the view for an action: everything is hidden first, so each branch only turns on
        /// its own control. For DeviceInfo, Import, CopyParameters and About the menu and bottom
        /// bar stay hidden; the default branch handles Configuration, Calibration and Monitoring by
        /// the session command ID.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            ucMenu.Visible = false;
            ucBottomActionBar.Visible = false;
            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;

            ucAirQualitySensorConfiguration.Visible = false;
            ucAirQualitySensorCalibration.Visible = false;
            ucMonitoring.Visible = false;

            // Called on every switch before the branch runs, so polling is stopped even when the
            // monitoring view is about to be shown again; in that case it is rebound below with
            // BindData(true).
            ucMonitoring.StopPolling();

            switch (action)
            {
                case BusinessEnums.MainMenuAction.DeviceInfo:

                    ucDeviceInformation.Visible = true;
                    ucDeviceInformation.BindData();
                    break;

                case BusinessEnums.MainMenuAction.Import:

                    ucImportFile.Visible = true;
                    ucImportFile.BindData();
                    break;

                case BusinessEnums.MainMenuAction.CopyParameters:

                    ucCopyData.Visible = true;
                    // The copy dialog gets its data groups from the configuration panel, the same
                    // panel that receives CompleteCopy when the copy finishes.
                    ucCopyData.BindData(ucAirQualitySensorConfiguration.CopyDataGroups);
                    break;

                case BusinessEnums.MainMenuAction.About:

                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;

                default:

                    // Each call pairs a command ID with its menu action and panel, and also gets
                    // the access-denied panel, menu and bottom bar. Because of && with == false,
                    // the first call returning true ends the chain; for example, with the
                    // calibrate command the configure call runs first and, if it returns false,
                    // the calibrate call runs. When all three return false, access is denied
                    // below.
                    if (WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, ucAirQualitySensorConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) == false
                        && WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdCalibrate, BusinessEnums.MainMenuAction.Calibration, ucAirQualitySensorCalibration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) == false
                        && WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) == false)
                    {
                        // No command matched, so the access-denied panel is shown with
                        // NotSupportedCommandId as the reason.
                        ucAccessDeniedInfo.Visible = true;
                        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Data binding is separate from visibility and again keyed on the session
                    // command ID; the configure command has no case here, so the configuration
                    // panel is not rebound by this step.
                    switch (EnvironmentHelper.Session.CurrentCommandID)
                    {
                        case ConstCommandIds.lcaCommandIdCalibrate:

                            // Calibration receives the bottom bar's status IDs, which it stores
                            // and uses to build its calibrate button's client script.
                            ucAirQualitySensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                            break;

                        case ConstCommandIds.lcaCommandIdMonitor:

                            // Bound only when the helper above actually left the monitoring panel
                            // visible, so a denied monitor command does not bind monitoring behind
                            // the access-denied view.
                            if (ucMonitoring.Visible)
                                ucMonitoring.BindData(true);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-reads parameters for the active command: calibration and monitoring are rebound as in
        /// SwitchView, and any other command, configure included, refreshes the configuration
        /// panel. Unlike SwitchView, monitoring is bound here without a visibility check.
        /// </summary>
        private void Get()
        {
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdCalibrate:

                    ucAirQualitySensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                    break;

                case ConstCommandIds.lcaCommandIdMonitor:

                    ucMonitoring.BindData(true);
                    break;

                default:

                    ucAirQualitySensorConfiguration.BindDataRefresh();
                    break;
            }
        }

        /// <summary>
        /// Only the configuration panel has a save path; with the calibrate or monitor command
        /// active Save does nothing, so Apply has no effect and OK just closes the plug-in.
        /// </summary>
        private void Save()
        {
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdCalibrate:

                    //Calibration

                    break;

                case ConstCommandIds.lcaCommandIdMonitor:

                    //Monitoring

                    break;

                default:

                    ucAirQualitySensorConfiguration.Save();
                    break;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Empty: all binding is driven by BindData and the event handlers, not by page load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK saves then closes, Cancel closes without saving, Apply saves and stays. If Save
        /// throws during OK, ClosePlugIn is skipped and the message is shown, so the plug-in stays
        /// open.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:

                        Save();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;

                    case BusinessEnums.BottomBarAction.Cancel:

                        WebUtilities.ClosePlugIn(this.Page);
                        break;

                    case BusinessEnums.BottomBarAction.Apply:

                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Routes main-menu actions: view actions go through SwitchView, language actions through
        /// SwitchToLanguage, and the three panel actions change the session command ID before
        /// switching.
        /// </summary>
        protected void ucMenu_Action(object sender, MainMenuEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.MainMenuAction.Import:

                        SwitchView(BusinessEnums.MainMenuAction.Import);
                        break;

                    case BusinessEnums.MainMenuAction.Export:

                        // Writes the session's business object as XML straight to the page
                        // response, without changing the view.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
                        break;

                    case BusinessEnums.MainMenuAction.ReadParameters:

                        Get();
                        break;

                    case BusinessEnums.MainMenuAction.CopyParameters:

                        SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageEnglish:

                        SwitchToLanguage(Enums.Language.English);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageGerman:

                        SwitchToLanguage(Enums.Language.German);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageFrench:

                        SwitchToLanguage(Enums.Language.French);
                        break;

                    case BusinessEnums.MainMenuAction.DeviceInfo:

                        SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
                        break;

                    case BusinessEnums.MainMenuAction.About:

                        SwitchView(BusinessEnums.MainMenuAction.About);
                        break;

                    case BusinessEnums.MainMenuAction.Configuration:

                        // The command ID must be set before SwitchView, because its default branch
                        // chooses and binds the panel from this session value; the same holds for
                        // the two cases below.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;

                    case BusinessEnums.MainMenuAction.Calibration:

                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdCalibrate;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;

                    case BusinessEnums.MainMenuAction.Monitoring:

                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                // Returns to the main view first, then loads the imported parameters from the
                // event args into the configuration panel.
                SwitchView(BusinessEnums.MainMenuAction.None);


                ucAirQualitySensorConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);


                // The entities chosen in the copy dialog are handed to the configuration panel
                // after the view is restored.
                ucAirQualitySensorConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucCopyData_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucAirQualitySensorConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                // Forwards the configuration panel's event to the bottom bar so it updates its
                // save permission.
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucAbout_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion
    }
}
