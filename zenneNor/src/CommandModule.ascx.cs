/*
 * Hosts the command-module plug-in page: a menu, a bottom action bar and several child panels
 * (configuration, calibration, monitoring, device info, import, copy, about, access denied), of
 * which one panel is shown at a time. BindData binds the configuration, menu and action bar, sets
 * the header and then calls SwitchView with None, so the panel is chosen from the session's
 * current command ID. Menu and child-control events return through SwitchView, which hides
 * everything and stops monitoring polling before it shows the requested view. Get and Save branch
 * on the same session command ID, and only the configuration path writes values back. Every
 * handler except the empty Page_Load catches exceptions and shows the message in an info box.
 */
using System;
using System.Web.Configuration;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Control to display Module command
    /// </summary>
    public partial class CommandModule : System.Web.UI.UserControl
    {
        #region Methode: "SwitchToLanguage"
        /// <summary>
        /// Stores the new language in the session before any control is refreshed, so every refresh
        /// call below runs after the value has changed. The menu is rebound with the same arguments
        /// BindData uses, and the language is then reapplied to the action bar and to the
        /// configuration, calibration and monitoring panels.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            // The menu receives the action bar's status and loader IDs, the plug-in type and the
            // mode taken from the current base tech session.
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID,
                BusinessEnums.PlugInType.CommandModule, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            ucCommandModuleConfiguration.InitLanguage(true);
            ucCommandModuleCalibration.InitLanguage();
            ucMonitoring.InitLanguage();
        }
        #endregion

        #region Methode: "BindData"
        /// <summary>
        /// Binding order matters: the configuration is bound first, because the copy view later
        /// reads its CopyDataGroups. The menu and action bar come next, then the header. SwitchView
        /// runs last, so the visible panel is picked only after every control has been bound.
        /// </summary>
        internal void BindData()
        {
            ucCommandModuleConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID,
                BusinessEnums.PlugInType.CommandModule, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();

            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            SwitchView(BusinessEnums.MainMenuAction.None);
        }
        #endregion

        #region Methode: "SwitchView"
        /// <summary>
        /// Hides all ten controls, including the menu and action bar. The named cases then show
        /// only their own panel, so device info, import, copy and about appear without menu or
        /// action bar. Only the default branch passes the menu and action bar along, and it is the
        /// only path that can bring them back.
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
            ucCommandModuleConfiguration.Visible = false;
            ucCommandModuleCalibration.Visible = false;
            ucMonitoring.Visible = false;

            // stop async monitoring, if it's running
            ucMonitoring.StopPolling();

            // Any action without its own case, including None, goes to the default branch, which
            // picks the panel from the session's command ID.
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
                    // The copy panel is fed the configuration control's copy groups, so the
                    // configuration must already have been bound through BindData.
                    ucCopyData.BindData(ucCommandModuleConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;
                default:
                    // Tries the configure, calibrate and monitor command IDs in that order and
                    // stops at the first call that returns true. If all three return false, the
                    // access-denied panel is shown with the not-supported reason.
                    if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration,
                        ucCommandModuleConfiguration,
                        ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                    {
                        if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdCalibrate, BusinessEnums.MainMenuAction.Calibration,
                            ucCommandModuleCalibration,
                            ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        {
                            if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring,
                                ucMonitoring,
                                ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                            {
                                ucAccessDeniedInfo.Visible = true;
                                ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                            }
                        }
                    }
                    // After visibility is settled, calibration and monitoring still need their
                    // data. Configuration gets no extra binding here.
                    switch (EnvironmentHelper.Session.CurrentCommandID)
                    {
                        case ConstCommandIds.lcaCommandIdCalibrate:
                            // Calibration is bound whether or not the call above made it visible,
                            // and it is handed the action bar's IDs for its client-side status
                            // display.
                            ucCommandModuleCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                            break;
                        case ConstCommandIds.lcaCommandIdMonitor:
                            // Monitoring is bound only if the visibility step left it shown, so
                            // polling is not restarted for a hidden panel.
                            if (ucMonitoring.Visible)
                                ucMonitoring.BindData(true);
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Methode: "Get"
        /// <summary>
        /// read values from current business object and init user controls
        /// </summary>
        private void Get()
        {
            // Reloads the panel for the current command ID. Any ID other than calibrate or
            // monitor, including configure, refreshes the configuration panel.
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdCalibrate:
                    ucCommandModuleCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                    break;
                case ConstCommandIds.lcaCommandIdMonitor:
                    ucMonitoring.BindData(true);
                    break;
                default:
                    ucCommandModuleConfiguration.BindDataRefresh();
                    break;
            }
        }
        #endregion

        #region Methode: "Save"
        /// <summary>
        /// write values of user controls to current business object
        /// </summary>
        private void Save()
        {
            // Only the configuration path writes anything. Calibration and monitoring have no
            // editable values to save here.
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdCalibrate:
                    // do nothing on command calibration
                    break;
                case ConstCommandIds.lcaCommandIdMonitor:
                    // do nothing on module monitoring
                    break;
                default:
                    ucCommandModuleConfiguration.Save();
                    break;
            }
        }
        #endregion

        #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Event: "ucBottomActionBar_Action"
        /// <summary>
        /// OK saves and then closes. If Save throws, ClosePlugIn is never reached, the message is
        /// shown and the plug-in stays open. Apply saves but keeps the plug-in open, Cancel closes
        /// without saving, and any other action is ignored.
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
            catch (Exception except)
            {
                Dialog.InfoBox(this.Page, except.Message);
            }
        }
        #endregion

        #region Event: "ucMenu_Action"
        /// <summary>
        /// Menu actions without a case here, such as None, are ignored. Export writes the current
        /// business object as XML to the page response without changing the view.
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
                        // Setting the command ID before calling SwitchView with None lets the
                        // default branch choose the configuration panel. The calibration and
                        // monitoring cases below work the same way.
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
        #endregion

        #region Event: "ucDeviceInformation_Close"
        /// <summary>
        /// Leaving device info returns to the panel for the current command ID, which also brings
        /// back the menu and action bar.
        /// </summary>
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
        #endregion

        #region Event: "ucImportFile_Import"
        /// <summary>
        /// The view is switched back to the command panel first, and the imported parameters are
        /// then bound into the configuration control.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucCommandModuleConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion

        #region Event: "ucImportFile_Cancel"
        /// <summary>
        /// Cancelling the import only returns to the command view. No parameters are applied.
        /// </summary>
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
        #endregion

        #region Event: "ucCopyData_Copy"
        /// <summary>
        /// Switches back to the command view, then lets the configuration control finish the copy
        /// with the entities the user chose.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucCommandModuleConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion

        #region Event: "ucCopyData_Cancel"
        /// <summary>
        /// Cancelling the copy returns to the command view and leaves the configuration unchanged.
        /// </summary>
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
        #endregion

        #region Event: "ucCommandModuleConfiguration_UpdateSavePermission"
        /// <summary>
        /// Passes the configuration control's save-permission change on to the action bar, which
        /// updates its save-related state.
        /// </summary>
        protected void ucCommandModuleConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion

        #region Event: "ucAbout_Close"
        /// <summary>
        /// Closing the about view returns to the panel for the current command ID.
        /// </summary>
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
