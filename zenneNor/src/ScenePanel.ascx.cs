/*
 * Hosts the scene panel plug-in page: it holds the menu, the bottom action bar and the panels that
 * take turns in the main area, and it routes their events. BindData binds the configuration panel
 * first, because that step reads the device and stores the business object and base session in the
 * session store, and only then binds the menu and header, which read that session. Every view
 * change goes through SwitchView, which hides all panels and stops monitoring polling before
 * showing one of them. The command ID in the session decides between the configuration view and
 * the monitoring view. Event handlers catch exceptions and show them in an info box.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class ScenePanel : System.Web.UI.UserControl
    {
        protected UpdatePanel upMainContent;
        protected Label lHeader;
        protected Menu ucMenu;
        protected KeepSessionAlive ucKeepSessionAlive;
        protected DeviceInformation ucDeviceInformation;
        protected ImportFile ucImportFile;
        protected CopyData ucCopyData;
        protected About ucAbout;
        protected AccessDeniedInfo ucAccessDeniedInfo;
        protected ScenePanelConfiguration ucScenePanelConfiguration;
        protected Monitoring ucMonitoring;
        protected BottomActionBar ucBottomActionBar;

        /// <summary>
        /// The language is stored in the session before anything is rebound, so the menu, action
        /// bar, configuration and monitoring texts are all rebuilt in the new language. The
        /// configuration gets true so that its state bar is rebound too.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ScenePanel, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            ucScenePanelConfiguration.InitLanguage(true);
            ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// First bind of the page. The order matters: BindDataMain reads the device and writes
        /// CurrentBaseTechSession, and the menu mode and the header below both come from that
        /// session. Binding them first would use a missing or stale session. The last step selects
        /// the default view.
        /// </summary>
        internal void BindData()
        {
            ucScenePanelConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ScenePanel, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Shows exactly one content view for the given action. Every panel is hidden first, the
        /// menu and action bar included, and monitoring polling is stopped, so leaving the
        /// monitoring view ends its polling. For device info, import, copy and about, the menu and
        /// bar stay hidden; only the default branch passes them to the visibility helper.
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
            ucScenePanelConfiguration.Visible = false;
            ucMonitoring.Visible = false;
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
                    // The copy view gets the tab groups that the configuration panel keeps in its
                    // view state.
                    ucCopyData.BindData(ucScenePanelConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;
                default:
                    // None and any action not listed above land here. The helper is tried with the
                    // configure command first and the monitor command second. When neither call
                    // returns true, the access denied panel reports that the current command ID is
                    // not supported.
                    if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, ucScenePanelConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        {
                            ucAccessDeniedInfo.Visible = true;
                            ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                        }
                    // Monitoring data is bound only when the monitor command is active and the
                    // helper left the monitoring panel visible. When access was denied, nothing is
                    // read.
                    if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor && ucMonitoring.Visible)
                    {
                        ucMonitoring.BindData(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-reads values for the mode that the session command ID selects. In monitoring mode the
        /// monitoring data is rebound; in any other mode the configuration is refreshed from the
        /// device.
        /// </summary>
        private void Get()
        {
            if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor)
            {
                ucMonitoring.BindData(true);
            }
            else
            {
                ucScenePanelConfiguration.BindDataRefresh();
            }
        }

        /// <summary>
        /// In monitoring mode nothing is written, so OK only closes the plug-in and Apply does
        /// nothing.
        /// </summary>
        private void Save()
        {
            if (EnvironmentHelper.Session.CurrentCommandID != ConstCommandIds.lcaCommandIdMonitor)
                ucScenePanelConfiguration.Save();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// If Save throws, the catch shows the message and ClosePlugIn is never reached, so OK with
        /// invalid values leaves the plug-in open. Cancel closes without saving.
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
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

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
                        // Export writes the current business object as XML straight into the page
                        // response and leaves the view unchanged.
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
                        // The command ID is set before the switch so that the default branch of
                        // SwitchView picks the matching panel. For example, Monitoring sets the
                        // monitor command, and SwitchView(None) then shows the monitoring panel.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    case BusinessEnums.MainMenuAction.Monitoring:
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing device info returns to the main view, and so do the other close and cancel
        /// handlers below.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Returns to the main view first, then hands the imported parameter elements to the
        /// configuration panel to apply.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucScenePanelConfiguration.BindData(e.ImportParams);
            }
            catch (System.Exception ex)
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
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Returns to the main view, then lets the configuration panel log the copy result and
        /// report it.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucScenePanelConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (System.Exception ex)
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
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Passes on the configuration panel's event, raised after each device read, so the action
        /// bar can update its save permission.
        /// </summary>
        protected void ucScenePanelConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (System.Exception ex)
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
            catch (System.Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
