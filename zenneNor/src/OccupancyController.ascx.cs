/*
 * Hosts an occupancy-controller plug-in and decides which child control is shown and bound.
 * BindData binds the configuration, menu, bottom bar and header, then calls SwitchView with None.
 * Menu, bottom-bar and child-control events come back through SwitchView, Get, Save or
 * SwitchToLanguage. The session's CurrentCommandID is the shared state: SwitchView's default
 * branch, Get and Save all branch on it, and the menu's Configuration and Monitoring actions set
 * it before switching. Each event handler catches any exception and shows its message in an info
 * box, so no handler lets an exception escape.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public partial class OccupancyController : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Stores the new language in the session and re-initializes the menu, bottom bar,
        /// configuration and monitoring controls. No visibility is changed, so the user stays on
        /// the current view.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;

            // The menu is rebound with the same arguments BindData uses, rather than given a
            // separate language call.
            this.ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, 
                ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.OccupancyController, 
                BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            
            this.ucBottomActionBar.InitLanguage();
            ucOccupancyControllerConfiguration.InitLanguage(true);
            this.ucMonitoring.InitLanguage();

        }
        #endregion
        #region Public Methods

        /// <summary>
        /// The configuration control is bound before the view switch at the end, so SwitchView
        /// works with a configuration control that already holds data. This includes the
        /// CopyDataGroups it reads for the copy view. The menu is passed the bottom bar's status
        /// and loader ids.
        /// </summary>
        internal void BindData()
        {
            this.ucOccupancyControllerConfiguration.BindDataMain();
            this.ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.OccupancyController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.ucBottomActionBar.BindData();
            WebUtilities.InitHeader(this.lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            // None falls through to SwitchView's default branch, which picks configuration or
            // monitoring from the session command id.
            this.SwitchView(BusinessEnums.MainMenuAction.None);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Every content control is hidden and monitoring polling is stopped before the requested
        /// one is shown and bound. Leaving the monitoring view for any other view therefore also
        /// ends polling.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            //hide everything
            this.ucMenu.Visible = false;
            this.ucBottomActionBar.Visible = false;
            this.ucDeviceInformation.Visible = false;
            this.ucImportFile.Visible = false;
            this.ucCopyData.Visible = false;
            this.ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;

            ucOccupancyControllerConfiguration.Visible = false;
            ucMonitoring.Visible = false;
            // StopPolling runs on every switch, even one that returns to monitoring; in that case
            // BindData(true) further down runs after it.
            ucMonitoring.StopPolling();

            switch (action)
            {
                case BusinessEnums.MainMenuAction.DeviceInfo:
                    this.ucDeviceInformation.Visible = true;
                    this.ucDeviceInformation.BindData();
                    break;
                case BusinessEnums.MainMenuAction.Import:
                    this.ucImportFile.Visible = true;
                    this.ucImportFile.BindData();
                    break;
                case BusinessEnums.MainMenuAction.CopyParameters:
                    this.ucCopyData.Visible = true;
                    // The copy view is bound with the groups taken from the configuration control,
                    // so the two share that data.
                    ucCopyData.BindData(this.ucOccupancyControllerConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    this.ucAbout.Visible = true;
                    this.ucAbout.BindData();
                    break;

                // Reached for None and for any action without its own case. The configure command
                // is tried first. The monitor command is tried only if that call returns false. If
                // both return false, the access-denied info is shown with NotSupportedCommandId.
                default:
                    bool isSet = WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, 
                        ucOccupancyControllerConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar);
                    
                    if (!isSet) 
                        isSet = WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, 
                            ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar);
                    
                    if (!isSet)
                    {
                        this.ucAccessDeniedInfo.Visible = true;
                        this.ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Monitoring data is bound here only when the monitor command is current and
                    // the monitoring control ended up visible. No other command id has a case.
                    switch ((ConstCommandIds)EnvironmentHelper.Session.CurrentCommandID)
                    {
                        case ConstCommandIds.lcaCommandIdMonitor:
                            if (this.ucMonitoring.Visible)
                                this.ucMonitoring.BindData(true);
                            break;
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Re-reads data for the active command. The monitor id refreshes monitoring, and any other
        /// id, including configure, refreshes the configuration control.
        /// </summary>
        private void Get()
        {
            switch ((ConstCommandIds)EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdMonitor:
                    this.ucMonitoring.BindData(true);
                    break;

                default:
                    this.ucOccupancyControllerConfiguration.BindDataRefresh();
                    break;
            }
        }

        /// <summary>
        /// The monitor command has nothing to save. Every other command id saves the configuration
        /// control.
        /// </summary>
        private void Save()
        {
            switch ((ConstCommandIds)EnvironmentHelper.Session.CurrentCommandID)
            {
                case ConstCommandIds.lcaCommandIdMonitor:
                    break;
                default:
                    this.ucOccupancyControllerConfiguration.Save();
                    break;
            }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Page Load Event 
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Empty event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK saves and then closes the plug-in. If Save throws, the catch shows the message and
        /// ClosePlugIn is never reached, so the plug-in stays open with the user's edits. Cancel
        /// closes without saving, and Apply saves but stays open. Any other bottom-bar action is
        /// ignored.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:
                        this.Save();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    case BusinessEnums.BottomBarAction.Cancel:
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    case BusinessEnums.BottomBarAction.Apply:
                        this.Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucMenu_Action(Object sender, MainMenuEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.MainMenuAction.Import:
                        this.SwitchView(BusinessEnums.MainMenuAction.Import);
                        break;
                    case BusinessEnums.MainMenuAction.Export:
                        // Export writes the session's business object as XML to the page response
                        // and leaves the current view unchanged.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject,this.Page.Response);
                        break;
                    case BusinessEnums.MainMenuAction.ReadParameters:
                        // ReadParameters re-reads data for whichever command is current, without
                        // switching the view.
                        this.Get();
                        break;
                    case BusinessEnums.MainMenuAction.CopyParameters:
                        this.SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
                        break;
                    case BusinessEnums.MainMenuAction.LanguageEnglish:
                        this.SwitchToLanguage(Enums.Language.English);
                        break;
                    case BusinessEnums.MainMenuAction.LanguageGerman:
                        this.SwitchToLanguage(Enums.Language.German);
                        break;
                    case BusinessEnums.MainMenuAction.LanguageFrench:
                        this.SwitchToLanguage(Enums.Language.French);
                        break;
                    case BusinessEnums.MainMenuAction.DeviceInfo:
                        this.SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
                        break;
                    case BusinessEnums.MainMenuAction.About:
                        this.SwitchView(BusinessEnums.MainMenuAction.About);
                        break;
                    case BusinessEnums.MainMenuAction.Configuration:
                        // The command id must be set before SwitchView(None), because the default
                        // branch and the monitoring bind both read it. In the other order, the
                        // previous view would be shown again.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    case BusinessEnums.MainMenuAction.Monitoring:
                        // Same ordering as Configuration, but for the monitor command, so
                        // SwitchView also binds monitoring data.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
       
        /// <summary>
        /// Closing device information returns to the main view chosen by the current command id.
        /// </summary>
        protected void ucDeviceInformation_Close(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }

        }

        /// <summary>
        /// The view is switched back to the main view before the imported parameters are handed to
        /// the configuration control.
        /// </summary>
        protected void ucImportFile_Import(Object sender, ImportEventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucOccupancyControllerConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling an import discards nothing else and only returns to the main view.
        /// </summary>
        protected void ucImportFile_Cancel(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// After switching back, the configuration control completes the copy with the entities
        /// chosen in the copy dialog.
        /// </summary>
        protected void ucCopyData_Copy(System.Object sender, CopyDataEventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucOccupancyControllerConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling a copy leaves configuration data as it was and only restores the main view.
        /// </summary>
        protected void ucCopyData_Cancel(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Relays the configuration control's event to the bottom bar so that its save permission
        /// is updated.
        /// </summary>
        protected void ucOccupancyControllerConfiguration_UpdateSavePermission(Object sender, EventArgs e)
        {
            try
            {
                this.ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing the About view returns to the main view selected by the current command id.
        /// </summary>
        protected void ucAbout_Close(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion
    }
}
